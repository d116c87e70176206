// Stand-in for the Unity engine (a host program, not rebuilt): WWW does real HTTP through
// HttpClient, AssetBundle is a plain file holding one asset, and SceneManager runs the scene
// builders that the start registers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed partial class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }

        internal HttpContent ToContent() { return new FormUrlEncodedContent(m_Fields); }
    }

    /// <summary>A GET, or a POST of a form or of raw bytes; it completes on its own thread, so a
    /// caller may wait on isDone without running frames.</summary>
    public partial class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        volatile bool m_Done;
        byte[] m_Bytes;

        public WWW(string url) { Start(url, null); }

        public WWW(string url, WWWForm form) { Start(url, form.ToContent()); }

        public WWW(string url, byte[] postData) { Start(url, new ByteArrayContent(postData ?? new byte[0])); }

        public string url { get; private set; }
        public bool isDone { get { return m_Done; } }
        public string error { get; private set; }
        public float progress { get { return m_Done ? 1f : 0f; } }
        public float uploadProgress { get { return m_Done ? 1f : 0f; } }
        public byte[] bytes { get { return m_Bytes ?? new byte[0]; } }
        public string text { get { return m_Done ? Encoding.UTF8.GetString(bytes) : null; } }
        public override bool keepWaiting { get { return !m_Done; } }

        void Start(string address, HttpContent content)
        {
            url = address;
            EngineLoop.BeginRequest();
            Task.Run(async () =>
            {
                try
                {
                    var response = content == null ? await s_Client.GetAsync(address) : await s_Client.PostAsync(address, content);
                    m_Bytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e)
                {
                    error = e.GetBaseException().Message;
                }
                finally
                {
                    m_Done = true;
                    EngineLoop.EndRequest();
                }
            });
        }

        public void Dispose() { }
    }

    /// <summary>A bundle here is a plain file that holds one asset.</summary>
    public partial class AssetBundle : Object
    {
        byte[] m_Bytes;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            return new AssetBundle { m_Bytes = File.ReadAllBytes(path), name = Path.GetFileName(path) };
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            if (typeof(T) == typeof(TextAsset)) return new[] { (T)(Object)new TextAsset(m_Bytes) { name = name } };
            return new T[0];
        }

        public void Unload(bool unloadAllLoadedObjects) { m_Bytes = null; }
    }
}

namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        public string name { get; internal set; }
    }

    public static partial class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = EngineLoop.ActiveScene }; }

        /// <summary>As in Unity, the scene changes at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { EngineLoop.RequestSceneLoad(sceneName, null); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            EngineLoop.RequestSceneLoad(sceneName, op);
            return op;
        }
    }
}
