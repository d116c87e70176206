/*
 * Sets the ArenaGetRank request code. The reply's ResponeData reaches the success callback only
 * after the base class has applied the reply's data updates.
 */
using GameWebApi.Core;
using ArenaGetRankRequest = Game.Request.ArenaGetRankRequest;
using ArenaGetRankRespone = Game.Respone.ArenaGetRankRespone;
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
public class ArenaGetRankCmd : CmdBase<ArenaGetRankRequest,ArenaGetRankRespone>
{
protected override RequestCode Code => RequestCode.ArenaGetRank;}
}
