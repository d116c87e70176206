/*
 * Names the DebugGetObjectItem request code for its typed request and reply. The base class posts
 * it and applies returned data updates before the success callback.
 */
using GameWebApi.Core;
using DebugGetObjectItemRequest = Game.Request.DebugGetObjectItemRequest;
using DebugGetObjectItemRespone = Game.Respone.DebugGetObjectItemRespone;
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
public class DebugGetObjectItemCmd : CmdBase<DebugGetObjectItemRequest,DebugGetObjectItemRespone>
{
protected override RequestCode Code => RequestCode.DebugGetObjectItem;}
}
