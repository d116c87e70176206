/*
 * Binds RequestCode.AdventureReturn to its typed request and reply. The base Send posts it under
 * that code and delivers the deserialized reply payload to the caller's success callback.
 */
using GameWebApi.Core;
using AdventureReturnRequest = Game.Request.AdventureReturnRequest;
using AdventureReturnRespone = Game.Respone.AdventureReturnRespone;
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
public class AdventureReturnCmd : CmdBase<AdventureReturnRequest,AdventureReturnRespone>
{
protected override RequestCode Code => RequestCode.AdventureReturn;}
}
