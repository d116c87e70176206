/*
 * Binds CheckPower to its request and response types. UpdatePower sends a CheckPowerRequest
 * through NetMgr.CheckPowerCmd when the role's power timer reaches zero.
 */
using GameWebApi.Core;
using CheckPowerRequest = Game.Request.CheckPowerRequest;
using CheckPowerRespone = Game.Respone.CheckPowerRespone;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using BestHTTP;
using Game.Core;
using Game.Enum;
using GameWebApi.Core;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace HotFix_Project.Network.Cmd
{
public class CheckPowerCmd : CmdBase<CheckPowerRequest,CheckPowerRespone>
{
protected override RequestCode Code => RequestCode.CheckPower;}
}
