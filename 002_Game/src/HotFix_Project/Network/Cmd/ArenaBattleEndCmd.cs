/*
 * Connects RequestCode.ArenaBattleEnd with its request and response types. The class overrides
 * nothing but Code, so it behaves exactly like the base class post-and-update sequence.
 */
using GameWebApi.Core;
using ArenaBattleEndRequest = Game.Request.ArenaBattleEndRequest;
using ArenaBattleEndRespone = Game.Respone.ArenaBattleEndRespone;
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
public class ArenaBattleEndCmd : CmdBase<ArenaBattleEndRequest,ArenaBattleEndRespone>
{
protected override RequestCode Code => RequestCode.ArenaBattleEnd;}
}
