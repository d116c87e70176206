/*
 * Supplies the CheckShopItems request code to its typed request and reply. Posting and reply
 * handling come unchanged from CmdBase.Send.
 */
using GameWebApi.Core;
using CheckShopItemsRequest = Game.Request.CheckShopItemsRequest;
using CheckShopItemsRespone = Game.Respone.CheckShopItemsRespone;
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
namespace HotFix_Project.Network.Cmd
{
public class CheckShopItemsCmd : CmdBase<CheckShopItemsRequest,CheckShopItemsRespone>
{
protected override RequestCode Code => RequestCode.CheckShopItems;}
}
