/*
 * Posts JSON to the game server over BestHTTP in two shapes. The string form wraps its text as the
 * Key of a KVRequest, posts it to /api/{apiName} and passes the reply's KVRespone Value to
 * onAction. The typed form puts the serialized request and its code into a ClientRequest, posts it
 * to /api/PgOp, and reads a ServerRespone. It then either reports that response's error or
 * converts it with ToSub for onAction. Both forms disable retries and use 30-second connect and
 * overall timeouts.
 */
using System;
using System.Text;
using BestHTTP;
using Game;
using Game.Core;
using Game.Enum;
using GameWebApi.Core;
using HotFix_Project;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace HotFix_Project.Network
{
    public class WebApi
    {
        public class KVRequest
        {
            public String Key;
        }

        public class KVRespone
        {
            public String Value;
        }

        /// <summary>
        /// onError takes no argument, so callers cannot tell an unfinished request from a missing
        /// or unreadable reply.
        /// </summary>
        public static void SendPost(String apiName, string request, Action<string> onAction, Action onError)
        {
            string url = $"{NetworkConfig.ServerUrl}/api/{apiName}";
            HTTPRequest net = new HTTPRequest(new Uri(url), HTTPMethods.Post, (req, resp) =>
            {
                // Any state other than Finished, such as an error or a timeout, ends here before
                // the body is read.
                if (req.State != HTTPRequestStates.Finished)
                {
                    Debug.LogError("请求没有完成，当前状态: " + req.State);
                    onError?.Invoke();
                    return;
                }
                if (resp == null)
                {
                    Debug.Log("Http/Https 没有响应");
                    onError?.Invoke();
                    return;
                }
                KVRespone res = GameHelper.Deserialize<KVRespone>(resp.DataAsText);
                if (res != null)
                {
                    Debug.Log($"收到消息 <color=orange>{url}</color>\n {res.Value}");
                    onAction?.Invoke(res.Value);
                    return;
                }
                else
                {
                    Debug.LogError("获取消息失败");
                    onError?.Invoke();
                }
            });
            // With retries off, BestHTTP does not resend the post; the callback alone decides what
            // happens after a failure.
            net.DisableRetry = true;
            net.ConnectTimeout = TimeSpan.FromSeconds(30);
            net.Timeout = TimeSpan.FromSeconds(30);
            net.SetHeader("Content-Type", "application/json; charset=UTF-8");
            net.RawData = Encoding.UTF8.GetBytes(ILRuntime.LitJson.JsonMapper.ToJson(new KVRequest
            {
                Key = request,
            }));
            net.Send();
            Debug.Log($"发送请求 <color=yellow>{url}</color> \n {request}");
        }

        /// <summary>
        /// The reply's ResponeCode decides success. Transport and parse failures become a
        /// ServerRespone with a Fail_ code, so onError always receives a non-null value from this
        /// method.
        /// </summary>
        public static void SendPost<TRequest, TRespone>(RequestCode code, TRequest data, Action<ServerRespone<TRespone>> onAction, Action<ServerRespone> onError)
        {
            string url = $"{NetworkConfig.ServerUrl}/api/PgOp";
            HTTPRequest net = new HTTPRequest(new Uri(url), HTTPMethods.Post, (req, resp) =>
            {
                if (req.State != HTTPRequestStates.Finished)
                {
                    Debug.LogWarning("请求没有完成，当前状态: " + req.State);
                    onError?.Invoke(new ServerRespone() { ResponeCode = ResponeCode.Fail_HttpNotConnect });
                    return;
                }
                if (resp == null)
                {
                    Debug.LogWarning("没有响应");
                    onError?.Invoke(new ServerRespone()
                    {
                        ResponeCode = ResponeCode.Fail_Unknow,
                    });
                    return;
                }
                string respString = resp.DataAsText;
                try
                {
                    // If deserialization yields null, the AnyError call throws and the catch
                    // reports Fail_Unknow.
                    ServerRespone baseRespone = GameHelper.Deserialize<ServerRespone>(respString);
                    if (baseRespone.AnyError())
                    {
                        Debug.LogError($"服务器返回 <color=yellow>{code}</color> <color=orange>ResponeCode.{baseRespone.ResponeCode}</color> : <color=orange>{baseRespone.Msg}</color>\n{baseRespone.Error}");
                        onError?.Invoke(baseRespone);
                    }
                    else
                    {
                        // ToSub returns the reply typed as ServerRespone<TRespone>, from which
                        // CmdBase reads LogicCost, LogicEnd, DataUpdates and ResponeData.
                        ServerRespone<TRespone> typedRespone = baseRespone.ToSub<TRespone>();
                        Debug.Log($"收到消息 <color=orange>{code}</color> \n {respString}");
                        onAction?.Invoke(typedRespone);
                    }
                }
                catch (Exception e)
                {
                    // The try also covers onAction. An exception from the success chain, including
                    // CmdBase's handler and the caller's callback, lands here, so onError runs
                    // after onAction has already started.
                    Debug.LogError($"收到消息 <color=orange>{code}</color> \n {respString}");
                    Debug.LogError("接受到消息后发生异常");
                    Debug.LogException(e);
                    onError?.Invoke(new ServerRespone()
                    {
                        ResponeCode = ResponeCode.Fail_Unknow,
                    });
                }
            });
            // The payload is serialized twice: first the data alone into the Json string, then the
            // wrapper around it. Data {"A":1} therefore posts with Json set to the escaped string
            // "{\"A\":1}".
            ClientRequest request = new ClientRequest()
            {
                Code = code,
                Json = ILRuntime.LitJson.JsonMapper.ToJson(data)
            };

            var json = ILRuntime.LitJson.JsonMapper.ToJson(request);
            net.DisableRetry = true;
            net.ConnectTimeout = TimeSpan.FromSeconds(30);
            net.Timeout = TimeSpan.FromSeconds(30);
            net.SetHeader("Content-Type", "application/json; charset=UTF-8");
            net.RawData = Encoding.UTF8.GetBytes(json);
            net.Send();
            // Password change bodies are logged as *** instead of the JSON.
            string logJson = code == RequestCode.ChangePassword ? "***" : json;
            Debug.Log($"发送请求 <color=yellow>{code}</color> \n {logJson}");
        }

        private static void JsonLog(string msg, object data)
        {
            Debug.Log(string.Format("{0}:\n{1}", msg, ILRuntime.LitJson.JsonMapper.ToJson(data)));
        }
    }
}
