/*
 * Binds CheckFatigue to its request and response types. UpdateFatigue sends a CheckFatigueRequest
 * through NetMgr.CheckFatigueCmd when the role's fatigue timer reaches zero.
 */
using GameWebApi.Core;
using CheckFatigueRequest = Game.Request.CheckFatigueRequest;
using CheckFatigueRespone = Game.Respone.CheckFatigueRespone;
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
public class CheckFatigueCmd : CmdBase<CheckFatigueRequest,CheckFatigueRespone>
{
protected override RequestCode Code => RequestCode.CheckFatigue;}
}
