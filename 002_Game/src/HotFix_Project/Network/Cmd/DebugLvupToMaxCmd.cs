/*
 * Supplies the DebugLvupToMax request code. CmdBase fills in the role id, posts the request and
 * passes the reply's data updates on before calling back.
 */
using GameWebApi.Core;
using DebugLvupToMaxRequest = Game.Request.DebugLvupToMaxRequest;
using DebugLvupToMaxRespone = Game.Respone.DebugLvupToMaxRespone;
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
public class DebugLvupToMaxCmd : CmdBase<DebugLvupToMaxRequest,DebugLvupToMaxRespone>
{
protected override RequestCode Code => RequestCode.DebugLvupToMax;}
}
