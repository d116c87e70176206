/*
 * Names the request code for ArenaBattleStart. Unlike BattleStartCmd it has no guard against
 * overlapping sends, so every call to the inherited Send posts a new request.
 */
using GameWebApi.Core;
using ArenaBattleStartRequest = Game.Request.ArenaBattleStartRequest;
using ArenaBattleStartRespone = Game.Respone.ArenaBattleStartRespone;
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
public class ArenaBattleStartCmd : CmdBase<ArenaBattleStartRequest,ArenaBattleStartRespone>
{
protected override RequestCode Code => RequestCode.ArenaBattleStart;}
}
