/*
 * Fetches server-stored values by key and turns the login announcement value into a list of
 * LoginAnnouncement objects. GetLoginAnnouncement hands a parsing callback to GetKeyValue.
 * GetKeyValue builds the URL from NetworkConfig.ServerUrl and runs StartGetKv as a coroutine,
 * which posts the key and passes back the response text. An empty response gives an empty list. A
 * network or parse failure calls onError instead of onResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game;
using Newtonsoft.Json;
using UnityEngine;


namespace Game
{
    public class WebApiHelper
    {
        //公告
        public static string LoginAnnouncement => "LoginAnnouncement";

        public static void GetLoginAnnouncement(
            GameObject binding
            , Action<List<LoginAnnouncement>> onResult
            , Action onError)
        {
            WebApiHelper.GetKeyValue(WebApiHelper.LoginAnnouncement, binding
                , (string s) =>
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        onResult?.Invoke(new List<LoginAnnouncement>());
                        return;
                    }

                    // The body comes as a JSON string literal wrapping the array. Every leading
                    // and trailing quote is trimmed, then escaped backslashes and quotes are
                    // undone, so "[{\"Title\":\"a\"}]" becomes [{"Title":"a"}].
                    try
                    {
                        //去掉首尾双引号
                        s = s.Trim('"')
                            //替换\\为\
                            .Replace(@"\\", @"\")
                            //替换\"为"
                            .Replace("\\\"", "\"")
                            //替换\"为"
                            .Replace("\\\"", "\"");

                        var r = JsonConvert.DeserializeObject<List<LoginAnnouncement>>(s);
                        // A body of null deserializes to null, and callers still get an empty
                        // list.
                        if (r == null)
                            r = new List<LoginAnnouncement>();
                        onResult?.Invoke(r);

                    }
                    catch (Exception e)
                    {
                        // Parse errors end up here and become onError, and so does any exception
                        // thrown by onResult inside the try.
                        Debug.LogException(e);
                        onError?.Invoke();
                    }
                }
                , onError);
        }

        private static void GetKeyValue(
            string key,
            GameObject binding,
            Action<string> value,
            Action onError)
        {

            var url = $"{NetworkConfig.ServerUrl}/api/GetKeyValue";


            // The request runs as a coroutine through GameMgr.CoroutineMgr, scheduled with
            // binding.
            GameMgr.CoroutineMgr.Run(binding, StartGetKv(url, key, value, onError));
        }

        private static IEnumerator StartGetKv(string url, string bytes, Action<string> value, Action onError)
        {
            var wwwForm = new WWWForm();
            wwwForm.AddField("key", bytes);
            // The value passed as bytes goes out as the form field key in a POST. The request is
            // disposed when the block exits, on both the error and the success path.
            using (var www = new WWW(url, wwwForm))
            {
                yield return www;
                // Any non-null error calls onError and skips the value callback.
                if (www.error != null)
                {
                    Debug.LogError(www.error);
                    onError?.Invoke();
                    yield break;
                }

                var wwwText = www.text;
                value?.Invoke(wwwText);
            }
        }
    }
}
