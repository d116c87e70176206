/*
 * Supplies only the AdventureStart request code. CmdBase fills in a missing role id, posts the
 * request, passes the reply's data updates on and invokes the callbacks.
 */
using GameWebApi.Core;
using AdventureStartRequest = Game.Request.AdventureStartRequest;
using AdventureStartRespone = Game.Respone.AdventureStartRespone;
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
public class AdventureStartCmd : CmdBase<AdventureStartRequest,AdventureStartRespone>
{
protected override RequestCode Code => RequestCode.AdventureStart;}
}
