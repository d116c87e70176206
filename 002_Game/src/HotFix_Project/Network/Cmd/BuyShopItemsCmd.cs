/*
 * Maps BuyShopItems to its request and response types. Only Code is overridden, so each Send posts
 * once and reports through the base success or failure path.
 */
using GameWebApi.Core;
using BuyShopItemsRequest = Game.Request.BuyShopItemsRequest;
using BuyShopItemsRespone = Game.Respone.BuyShopItemsRespone;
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
public class BuyShopItemsCmd : CmdBase<BuyShopItemsRequest,BuyShopItemsRespone>
{
protected override RequestCode Code => RequestCode.BuyShopItems;}
}
