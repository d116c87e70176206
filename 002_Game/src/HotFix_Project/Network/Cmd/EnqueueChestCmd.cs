/*
 * Associates the EnqueueChest code with its request and reply types. The base class handles
 * posting and applying the reply's data updates.
 */
using GameWebApi.Core;
using EnqueueChestRequest = Game.Request.EnqueueChestRequest;
using EnqueueChestRespone = Game.Respone.EnqueueChestRespone;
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
public class EnqueueChestCmd : CmdBase<EnqueueChestRequest,EnqueueChestRespone>
{
protected override RequestCode Code => RequestCode.EnqueueChest;}
}
