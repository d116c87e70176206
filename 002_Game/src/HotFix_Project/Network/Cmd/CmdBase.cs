/*
 * Command classes derive from this base and usually supply only a request code. Send fills in a
 * missing role id from the current role and posts through WebApi.SendPost. On success it estimates
 * the server clock offset, calls the OnBeforeUpdateDate hook, passes the reply's data updates to
 * NetMgr.UpdateData and finally gives the typed payload to the caller. Transport failures go
 * straight to the caller's fail callback.
 */
using System;
using BestHTTP;
using Game;
using Game.Core;
using Game.Enum;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using ILRuntime.LitJson;
using Newtonsoft.Json;

namespace HotFix_Project.Network.Cmd
{
    public abstract class CmdBase<TRequest, TRespone>
    {
        protected abstract RequestCode Code { get; }

        /// <summary>
        /// Empty hook that receives the full reply before its data updates are applied.
        /// </summary>
        public virtual void OnBeforeUpdateDate(ServerRespone<TRespone> update)
        {

        }

        public virtual void Send(TRequest request, Action<TRespone> onSucceed, Action<ServerRespone> onFail = null)
        {
            if (request is RoleRequestBase)
            {
                var roleRequest = request as RoleRequestBase;
                if (string.IsNullOrEmpty(roleRequest.RoleId))
                {
                    if (GameGloble.Role == null)
                    {
                        Debug.LogError("GameGloble.Role == null");
                    }
                    roleRequest.RoleId = GameGloble.Role?._id;

                }
                // If no role id was given and none is available, the request is not sent and
                // onFail receives null instead of a ServerRespone.
                if (string.IsNullOrEmpty(roleRequest.RoleId))
                {
                    Debug.LogError($"{this.GetType().FullName} : 无法获取RoleId,发送错误");
                    onFail?.Invoke(null);
                    return;
                }
            }


            long sendTime = DateTime.UtcNow.Ticks;
            WebApi.SendPost<TRequest, TRespone>(
                Code,
                request,
                (respone) =>
            {
                long now = DateTime.UtcNow.Ticks;
                long fullCost = now - sendTime;
                // One-way delay is the round trip minus the server logic time, halved. For
                // example, 1,000,000 ticks in total with 200,000 ticks of logic gives 400,000
                // ticks, which is 40 ms.
                long networkCost = (fullCost - respone.LogicCost) / 2;
                DateTime logicEnd = new DateTime(respone.LogicEnd);
                DateTime offsetDate = logicEnd.AddTicks(networkCost);
                // Estimated server time at arrival minus local time; the value is positive when
                // the server clock is ahead.
                long offset = (offsetDate - DateTime.UtcNow).Ticks;
                NetMgr.ServerTimeOffset = offset;
                Debug.Log($"Cmd{Code}" +
                          $" <color=orange>cost</color> {fullCost / 10000f:f3}ms" +
                          $" <color=orange>logic</color> {respone.LogicCost / 10000f:f3}ms" +
                          $" <color=orange>network</color> {networkCost / 10000f:f3}ms" +
                          $" <color=orange>offset</color> {offset / 10000f:f3}ms" +
                          $" <color=orange>avg</color> {NetMgr.ServerTimeOffset / 10000f:f3}ms");
                OnBeforeUpdateDate(respone);
                NetMgr.UpdateData(respone.DataUpdates);
                onSucceed?.Invoke(respone.ResponeData);
            },
                onFail
                );
        }
    }
}
