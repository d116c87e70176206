/*
 * Associates the BuyArenaShopItems code with its request and reply types. The base class posts the
 * request and applies the returned data updates before the success callback runs.
 */
using GameWebApi.Core;
using BuyArenaShopItemsRequest = Game.Request.BuyArenaShopItemsRequest;
using BuyArenaShopItemsRespone = Game.Respone.BuyArenaShopItemsRespone;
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
public class BuyArenaShopItemsCmd : CmdBase<BuyArenaShopItemsRequest,BuyArenaShopItemsRespone>
{
protected override RequestCode Code => RequestCode.BuyArenaShopItems;}
}
