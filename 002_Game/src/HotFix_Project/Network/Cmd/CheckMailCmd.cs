/*
 * Maps CheckMail to its request and response types. UpdateMail sends a CheckMailRequest through
 * NetMgr.CheckMailCmd, with MinMailTime set from the newest mail held.
 */
using GameWebApi.Core;
using CheckMailRequest = Game.Request.CheckMailRequest;
using CheckMailRespone = Game.Respone.CheckMailRespone;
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
public class CheckMailCmd : CmdBase<CheckMailRequest,CheckMailRespone>
{
protected override RequestCode Code => RequestCode.CheckMail;}
}
