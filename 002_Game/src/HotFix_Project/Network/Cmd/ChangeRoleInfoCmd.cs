/*
 * Connects ChangeRoleInfo with its request and reply types. The base Send posts it and passes the
 * reply's data updates to NetMgr.UpdateData before calling back.
 */
using GameWebApi.Core;
using ChangeRoleInfoRequest = Game.Request.ChangeRoleInfoRequest;
using ChangeRoleInfoRespone = Game.Respone.ChangeRoleInfoRespone;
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
public class ChangeRoleInfoCmd : CmdBase<ChangeRoleInfoRequest,ChangeRoleInfoRespone>
{
protected override RequestCode Code => RequestCode.ChangeRoleInfo;}
}
