/*
 * Names the CastleUpgrade request code for its request and response pair. Sending and reply
 * handling are inherited from CmdBase, and Send is not overridden.
 */
using GameWebApi.Core;
using CastleUpgradeRequest = Game.Request.CastleUpgradeRequest;
using CastleUpgradeRespone = Game.Respone.CastleUpgradeRespone;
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
public class CastleUpgradeCmd : CmdBase<CastleUpgradeRequest,CastleUpgradeRespone>
{
protected override RequestCode Code => RequestCode.CastleUpgrade;}
}
