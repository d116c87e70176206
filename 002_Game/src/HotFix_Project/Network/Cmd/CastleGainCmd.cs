/*
 * Binds the CastleGain request code to its typed request and response. CmdBase handles the post,
 * the clock offset estimate and the data updates.
 */
using GameWebApi.Core;
using CastleGainRequest = Game.Request.CastleGainRequest;
using CastleGainRespone = Game.Respone.CastleGainRespone;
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
public class CastleGainCmd : CmdBase<CastleGainRequest,CastleGainRespone>
{
protected override RequestCode Code => RequestCode.CastleGain;}
}
