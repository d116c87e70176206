/*
 * Attaches the ArenaClaimReward code to its request and response types. Posting, role id handling
 * and reply processing all follow the inherited CmdBase path unchanged.
 */
using GameWebApi.Core;
using ArenaClaimRewardRequest = Game.Request.ArenaClaimRewardRequest;
using ArenaClaimRewardRespone = Game.Respone.ArenaClaimRewardRespone;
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
public class ArenaClaimRewardCmd : CmdBase<ArenaClaimRewardRequest,ArenaClaimRewardRespone>
{
protected override RequestCode Code => RequestCode.ArenaClaimReward;}
}
