/*
 * Supplies the BuyChest request code. Everything else, from filling a missing role id to invoking
 * the callbacks, is the inherited CmdBase.Send.
 */
using GameWebApi.Core;
using BuyChestRequest = Game.Request.BuyChestRequest;
using BuyChestRespone = Game.Respone.BuyChestRespone;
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
public class BuyChestCmd : CmdBase<BuyChestRequest,BuyChestRespone>
{
protected override RequestCode Code => RequestCode.BuyChest;}
}
