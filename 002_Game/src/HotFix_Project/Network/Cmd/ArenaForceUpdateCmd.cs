/*
 * Provides the ArenaForceUpdate request code for its typed request and reply. The inherited Send
 * posts under that code and runs the data updates before the caller sees the payload.
 */
using GameWebApi.Core;
using ArenaForceUpdateRequest = Game.Request.ArenaForceUpdateRequest;
using ArenaForceUpdateRespone = Game.Respone.ArenaForceUpdateRespone;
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
public class ArenaForceUpdateCmd : CmdBase<ArenaForceUpdateRequest,ArenaForceUpdateRespone>
{
protected override RequestCode Code => RequestCode.ArenaForceUpdate;}
}
