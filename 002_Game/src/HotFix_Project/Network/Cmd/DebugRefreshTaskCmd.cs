/*
 * Gives DebugRefreshTask its request code. Sending, clock offset estimation and data updates all
 * come from the inherited Send.
 */
using GameWebApi.Core;
using DebugRefreshTaskRequest = Game.Request.DebugRefreshTaskRequest;
using DebugRefreshTaskRespone = Game.Respone.DebugRefreshTaskRespone;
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
public class DebugRefreshTaskCmd : CmdBase<DebugRefreshTaskRequest,DebugRefreshTaskRespone>
{
protected override RequestCode Code => RequestCode.DebugRefreshTask;}
}
