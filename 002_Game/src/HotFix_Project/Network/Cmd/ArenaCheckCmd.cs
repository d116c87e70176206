/*
 * Associates the ArenaCheck code with its request and reply types. CmdBase.Send posts the call and
 * applies any data updates the reply carries before the success callback runs.
 */
using GameWebApi.Core;
using ArenaCheckRequest = Game.Request.ArenaCheckRequest;
using ArenaCheckRespone = Game.Respone.ArenaCheckRespone;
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
public class ArenaCheckCmd : CmdBase<ArenaCheckRequest,ArenaCheckRespone>
{
protected override RequestCode Code => RequestCode.ArenaCheck;}
}
