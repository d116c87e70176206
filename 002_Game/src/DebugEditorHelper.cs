/*
 * Sends a JSON string as UTF-8 bytes to {ServerUrl}/api/{apiName} using Unity's WWW class and logs
 * the URL, the byte count and the server's error and text. In play mode the request runs as a
 * coroutine that is polled every 0.1 seconds. Outside play mode the call blocks until the request
 * finishes.
 */
using Game;
using System.Collections;
using UnityEngine;

static class DebugEditorHelper
{
    public static void Upload(string json, string apiName)
    {
        string url = $"{NetworkConfig.ServerUrl}/api/{apiName}";
        Debug.Log("开始上传数据 : " + url);
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
        Debug.Log("数据大小 : " + bytes.Length);

        if (Application.isPlaying)
        {
            GameMgr.CoroutineMgr.Run(null, UploadCoroutine(url, bytes));
        }
        else
        {
            // This loop never yields, so the calling thread is held until the request completes.
            var www = new WWW(url, bytes);
            while (!www.isDone)
            {
                // do nothing
            }
            if (www.error != null)
                Debug.Log(www.error);
            if (www.text != null)
                Debug.Log(www.text);
            Debug.Log("上传完成");
        }
    }

    static IEnumerator UploadCoroutine(string url, byte[] bytes)
    {
        WWW www = new WWW(url, bytes);
        while (!www.isDone)
        {
            // Each wait is 0.1 seconds, so upload progress is logged about ten times per second
            // until the request is done.
            yield return new WaitForSeconds(0.1f);
            Debug.Log("上传进度 : " + www.uploadProgress);
        }
        if (www.error != null)
            Debug.Log(www.error);
        if (www.text != null)
            Debug.Log(www.text);
    }
}
