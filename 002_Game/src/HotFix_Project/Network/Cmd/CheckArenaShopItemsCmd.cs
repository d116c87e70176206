/*
 * Gives the CheckArenaShopItems request code to the inherited send path. That path posts the typed
 * request and hands the reply payload to the caller after the data updates.
 */
using GameWebApi.Core;
using CheckArenaShopItemsRequest = Game.Request.CheckArenaShopItemsRequest;
using CheckArenaShopItemsRespone = Game.Respone.CheckArenaShopItemsRespone;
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
public class CheckArenaShopItemsCmd : CmdBase<CheckArenaShopItemsRequest,CheckArenaShopItemsRespone>
{
protected override RequestCode Code => RequestCode.CheckArenaShopItems;}
}
