/*
 * The aliases give the BattleAdvertisementFinished request and response types the same spelling as
 * this class's own name. The class then sets only the request code and inherits the whole CmdBase
 * send path.
 */
using GameWebApi.Core;
using BattleAdvertissmentFinishedRequest = Game.Request.BattleAdvertisementFinishedRequest;
using BattleAdvertissmentFinishedRespone = Game.Respone.BattleAdvertisementFinishedRespone;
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
public class BattleAdvertissmentFinishedCmd : CmdBase<BattleAdvertissmentFinishedRequest,BattleAdvertissmentFinishedRespone>
{
protected override RequestCode Code => RequestCode.BattleAdvertisementFinished;}
}
