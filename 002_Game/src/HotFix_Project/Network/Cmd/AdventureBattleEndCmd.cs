/*
 * Maps the AdventureBattleEnd code onto its request and response pair and adds nothing else. Each
 * Send runs the base class steps: role id check, post to the server, data updates, then the
 * callback.
 */
using GameWebApi.Core;
using AdventureBattleEndRequest = Game.Request.AdventureBattleEndRequest;
using AdventureBattleEndRespone = Game.Respone.AdventureBattleEndRespone;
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
public class AdventureBattleEndCmd : CmdBase<AdventureBattleEndRequest,AdventureBattleEndRespone>
{
protected override RequestCode Code => RequestCode.AdventureBattleEnd;}
}
