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
using UI;
using UI.UI_Battle;
using UI.UI_Battle.BattleController;
using UI.UI_Village;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GameMgr;
namespace HotFix_Project.Network.Cmd
{
/// <summary>
/// Sends the CheckFreeChest command, polled by UpdateFreeCheck once the free-chest timer has
/// expired.
/// </summary>
public class CheckFreeChestCmd : CmdBase<CheckFreeChestRequest,CheckFreeChestRespone>
{
protected override RequestCode Code => RequestCode.CheckFreeChest;}
}
