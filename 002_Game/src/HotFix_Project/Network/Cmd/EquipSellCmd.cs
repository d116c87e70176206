/*
 * Binds the EquipSell request code to its typed request and reply. CmdBase posts the request and
 * updates data before the success callback.
 */
using GameWebApi.Core;
using EquipSellRequest = Game.Request.EquipSellRequest;
using EquipSellRespone = Game.Respone.EquipSellRespone;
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
public class EquipSellCmd : CmdBase<EquipSellRequest,EquipSellRespone>
{
protected override RequestCode Code => RequestCode.EquipSell;}
}
