/*
 * Maps EquipMake to its request and response types. Everything beyond the request code is the
 * inherited CmdBase.Send behaviour.
 */
using GameWebApi.Core;
using EquipMakeRequest = Game.Request.EquipMakeRequest;
using EquipMakeRespone = Game.Respone.EquipMakeRespone;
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
public class EquipMakeCmd : CmdBase<EquipMakeRequest,EquipMakeRespone>
{
protected override RequestCode Code => RequestCode.EquipMake;}
}
