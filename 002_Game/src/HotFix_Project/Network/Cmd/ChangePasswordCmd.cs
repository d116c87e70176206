/*
 * Sets the ChangePassword request code. WebApi.SendPost checks for this code and writes asterisks
 * to the log instead of the outgoing JSON body.
 */
using GameWebApi.Core;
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
using ChangePasswordRequest = Game.Request.ChangePasswordRequest;
using ChangePasswordRespone = Game.Respone.ChangePasswordRespone;
namespace HotFix_Project.Network.Cmd
{
public class ChangePasswordCmd : CmdBase<ChangePasswordRequest,ChangePasswordRespone>
{
protected override RequestCode Code => RequestCode.ChangePassword;}
}
