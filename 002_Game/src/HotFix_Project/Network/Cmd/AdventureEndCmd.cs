/*
 * Gives the AdventureEnd request and response types their request code. All sending behaviour is
 * inherited from CmdBase, including the role id check and applying the data updates the reply
 * returns.
 */
using GameWebApi.Core;
using AdventureEndRequest = Game.Request.AdventureEndRequest;
using AdventureEndRespone = Game.Respone.AdventureEndRespone;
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
public class AdventureEndCmd : CmdBase<AdventureEndRequest,AdventureEndRespone>
{
protected override RequestCode Code => RequestCode.AdventureEnd;}
}
