/*
 * Binds BattleEnd to its request and response types. Only the request code is overridden, so
 * sending and reply handling match the other plain commands derived from CmdBase.
 */
using GameWebApi.Core;
using BattleEndRequest = Game.Request.BattleEndRequest;
using BattleEndRespone = Game.Respone.BattleEndRespone;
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
public class BattleEndCmd : CmdBase<BattleEndRequest,BattleEndRespone>
{
protected override RequestCode Code => RequestCode.BattleEnd;}
}
