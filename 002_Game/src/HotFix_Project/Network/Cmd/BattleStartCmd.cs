/*
 * Sends BattleStart through CmdBase but drops any Send made while an earlier one is still waiting
 * for its reply, so each instance has at most one request in flight.
 */
using System;
using GameWebApi.Core;
using BattleStartRequest = Game.Request.BattleStartRequest;
using BattleStartRespone = Game.Respone.BattleStartRespone;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using BestHTTP;
using Game.Core;
using Game.Enum;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace HotFix_Project.Network.Cmd
{
public class BattleStartCmd : CmdBase<BattleStartRequest,BattleStartRespone>
{
/// <summary>
/// Both wrapped callbacks clear this flag, including the failure the base class raises when no role
/// id can be found, so the next Send works after any outcome.
/// </summary>
private bool _isSending;

protected override RequestCode Code => RequestCode.BattleStart;
        public override void Send(BattleStartRequest request, Action<BattleStartRespone> onSucceed, Action<ServerRespone> onFail = null)
        {
            if (_isSending)
            {
                // A dropped call invokes neither callback.
                return;
            }
            _isSending = true;
            base.Send(request, (respone) =>
            {
                _isSending = false;
                onSucceed?.Invoke(respone);
            }, (respone) =>
            {
                _isSending = false;
                onFail?.Invoke(respone);
            });
        }
}
}
