// Small working replacement for BestHTTP 1.x (HTTP client plug-in): the request runs on a worker
// thread through HttpClient, and its callback is queued to run on the player loop. Retries are
// never made, so DisableRetry is only kept.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public enum HTTPMethods
    {
        Post,
    }

    public enum HTTPRequestStates
    {
        Initial,
        Processing,
        /// <summary>An answer came back, whatever its status code.</summary>
        Finished,
        /// <summary>No answer: the connection failed or the request broke off.</summary>
        Error,
        ConnectionTimedOut,
        TimedOut,
    }

    public class HTTPRequest
    {
        readonly Uri m_Uri;
        readonly HTTPMethods m_Method;
        readonly OnRequestFinishedDelegate m_Callback;
        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            m_Uri = uri;
            m_Method = methodType;
            m_Callback = callback;
        }

        public bool DisableRetry { get; set; }

        public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);

        /// <summary>Time allowed for the whole request.</summary>
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);

        public byte[] RawData { get; set; }

        public HTTPRequestStates State { get; private set; }

        /// <summary>Sets a header, replacing any earlier value of it.</summary>
        public void SetHeader(string name, string value) { m_Headers[name] = value; }

        /// <summary>Starts the request; it counts as in flight until its callback has run.</summary>
        public HTTPRequest Send()
        {
            State = HTTPRequestStates.Processing;
            EngineLoop.BeginRequest();
            Task.Run(Run);
            return this;
        }

        async Task Run()
        {
            HTTPResponse response = null;
            HTTPRequestStates state;
            using (var cts = new CancellationTokenSource(Timeout))
            {
                try
                {
                    using (var handler = new SocketsHttpHandler { ConnectTimeout = ConnectTimeout })
                    using (var client = new HttpClient(handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan })
                    using (var message = new HttpRequestMessage(new HttpMethod(m_Method.ToString().ToUpperInvariant()), m_Uri))
                    {
                        if (RawData != null) message.Content = new ByteArrayContent(RawData);
                        foreach (var h in m_Headers)
                            if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value)) message.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        using (var answer = await client.SendAsync(message, cts.Token))
                            response = new HTTPResponse(await answer.Content.ReadAsByteArrayAsync(cts.Token));
                    }
                    state = HTTPRequestStates.Finished;
                }
                catch (OperationCanceledException)
                {
                    state = cts.IsCancellationRequested ? HTTPRequestStates.TimedOut : HTTPRequestStates.ConnectionTimedOut;
                }
                catch (Exception)
                {
                    state = HTTPRequestStates.Error;
                }
            }
            EngineLoop.Post(() =>
            {
                State = state;
                try { m_Callback?.Invoke(this, response); }
                finally { EngineLoop.EndRequest(); }
            });
        }
    }
}
