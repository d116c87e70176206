/*
 * Binds the DebugBuyDiamond request code to its request and response types. Posting, role id
 * filling and reply handling are all inherited from CmdBase.Send.
 */
using GameWebApi.Core;
using DebugBuyDiamondRequest = Game.Request.DebugBuyDiamondRequest;
using DebugBuyDiamondRespone = Game.Respone.DebugBuyDiamondRespone;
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
public class DebugBuyDiamondCmd : CmdBase<DebugBuyDiamondRequest,DebugBuyDiamondRespone>
{
protected override RequestCode Code => RequestCode.DebugBuyDiamond;}
}
