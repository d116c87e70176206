/*
 * Binds CheckFreeChest to its request and reply types. UpdateFreeCheck sends a
 * CheckFreeChestRequest through NetMgr.CheckFreeChestCmd once the role's free chest timer reaches
 * zero.
 */
using GameWebApi.Core;
using CheckFreeChestRequest = Game.Request.CheckFreeChestRequest;
using CheckFreeChestRespone = Game.Respone.CheckFreeChestRespone;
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
public class CheckFreeChestCmd : CmdBase<CheckFreeChestRequest,CheckFreeChestRespone>
{
protected override RequestCode Code => RequestCode.CheckFreeChest;}
}
