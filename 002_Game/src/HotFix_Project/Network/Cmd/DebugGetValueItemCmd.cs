using GameWebApi.Core;
using DebugGetValueItemRequest = Game.Request.DebugGetValueItemRequest;
using DebugGetValueItemRespone = Game.Respone.DebugGetValueItemRespone;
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
/// Sends the DebugGetValueItem debug command; transport and data updates are handled by CmdBase.
/// </summary>
public class DebugGetValueItemCmd : CmdBase<DebugGetValueItemRequest,DebugGetValueItemRespone>
{
protected override RequestCode Code => RequestCode.DebugGetValueItem;}
}
