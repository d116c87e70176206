/*
 * Connects DebugGetValueItem with its request and response types. Only Code is overridden, so the
 * call goes through the shared CmdBase send and update path.
 */
using GameWebApi.Core;
using DebugGetValueItemRequest = Game.Request.DebugGetValueItemRequest;
using DebugGetValueItemRespone = Game.Respone.DebugGetValueItemRespone;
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
public class DebugGetValueItemCmd : CmdBase<DebugGetValueItemRequest,DebugGetValueItemRespone>
{
protected override RequestCode Code => RequestCode.DebugGetValueItem;}
}
