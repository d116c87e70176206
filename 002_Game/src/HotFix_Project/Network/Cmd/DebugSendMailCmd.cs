/*
 * Binds DebugSendMail to its request and response types. Each Send posts once through CmdBase and
 * reports through its success or failure path.
 */
using GameWebApi.Core;
using DebugSendMailRequest = Game.Request.DebugSendMailRequest;
using DebugSendMailRespone = Game.Respone.DebugSendMailRespone;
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
public class DebugSendMailCmd : CmdBase<DebugSendMailRequest,DebugSendMailRespone>
{
protected override RequestCode Code => RequestCode.DebugSendMail;}
}
