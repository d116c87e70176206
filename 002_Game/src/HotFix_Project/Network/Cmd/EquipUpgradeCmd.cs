/*
 * Supplies the EquipUpgrade request code. Posting, role id handling and reply processing follow
 * the inherited CmdBase path unchanged.
 */
using GameWebApi.Core;
using EquipUpgradeRequest = Game.Request.EquipUpgradeRequest;
using EquipUpgradeRespone = Game.Respone.EquipUpgradeRespone;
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
public class EquipUpgradeCmd : CmdBase<EquipUpgradeRequest,EquipUpgradeRespone>
{
protected override RequestCode Code => RequestCode.EquipUpgrade;}
}
