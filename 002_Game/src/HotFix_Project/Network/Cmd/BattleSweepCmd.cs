/*
 * Gives BattleSweep its request code. Like the other plain commands, it relies entirely on the
 * inherited Send for posting, reply parsing and data updates.
 */
using GameWebApi.Core;
using BattleSweepRequest = Game.Request.BattleSweepRequest;
using BattleSweepRespone = Game.Respone.BattleSweepRespone;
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
public class BattleSweepCmd : CmdBase<BattleSweepRequest,BattleSweepRespone>
{
protected override RequestCode Code => RequestCode.BattleSweep;}
}
