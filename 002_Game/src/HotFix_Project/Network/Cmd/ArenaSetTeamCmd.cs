/*
 * Maps ArenaSetTeam onto its request and response types. On each call the shared base Send fills
 * in the role id, posts the request, estimates the clock offset and updates data.
 */
using GameWebApi.Core;
using ArenaSetTeamRequest = Game.Request.ArenaSetTeamRequest;
using ArenaSetTeamRespone = Game.Respone.ArenaSetTeamRespone;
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
public class ArenaSetTeamCmd : CmdBase<ArenaSetTeamRequest,ArenaSetTeamRespone>
{
protected override RequestCode Code => RequestCode.ArenaSetTeam;}
}
