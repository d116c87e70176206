using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Game;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Brings the local resources up to date with the resource server: reads the resource version
/// (Versions.txt) and the file manifest (GameVersions.txt), then downloads each listed file that is
/// missing or older locally.
/// </summary>
public class VersionHelper : MonoBehaviour
{
    private class FileVersion
    {
        public string Name;
        public int Ver;
    }

    public static string ResVersion = "";

    /// <summary>
    /// Reports progress from 0 to 1. On a failed request it calls onError with the HTTP status (0
    /// when there was no answer) and stops.
    /// </summary>
    public IEnumerator Download(string localPath, Action<float> onProgress, Action<int> onError)
    {
        var remote = NetworkConfig.DownloadServerUrl.TrimEnd('/') + "/";
        var www = new WWW(remote + NetworkConfig.ClientVersionFile);
        yield return www;
        if (www.error != null)
        {
            onError(StatusOf(www));
            yield break;
        }
        var resVersion = www.text.Trim();

        www = new WWW(remote + NetworkConfig.VersionsFileName);
        yield return www;
        if (www.error != null)
        {
            onError(StatusOf(www));
            yield break;
        }
        var manifestText = www.text;
        var remoteFiles = JsonConvert.DeserializeObject<List<FileVersion>>(manifestText);

        Directory.CreateDirectory(localPath);
        var localManifest = Path.Combine(localPath, NetworkConfig.VersionsFileName);
        var localFiles = new Dictionary<string, int>();
        if (File.Exists(localManifest))
        {
            foreach (var file in JsonConvert.DeserializeObject<List<FileVersion>>(File.ReadAllText(localManifest)))
            {
                localFiles[file.Name] = file.Ver;
            }
        }

        var toDownload = remoteFiles.FindAll(f =>
            !localFiles.TryGetValue(f.Name, out var ver) || ver < f.Ver || !File.Exists(Path.Combine(localPath, f.Name)));
        for (var i = 0; i < toDownload.Count; i++)
        {
            onProgress(i / (float)toDownload.Count);
            www = new WWW(remote + toDownload[i].Name);
            yield return www;
            if (www.error != null)
            {
                onError(StatusOf(www));
                yield break;
            }
            var target = Path.Combine(localPath, toDownload[i].Name);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            File.WriteAllBytes(target, www.bytes);
        }

        File.WriteAllText(localManifest, manifestText);
        ResVersion = resVersion;
        onProgress(1f);
    }

    private static int StatusOf(WWW www)
    {
        return int.TryParse(www.error.Split(' ')[0], out var code) ? code : 0;
    }
}
