/*
 * Ties RequestCode.ActivityFinish to its request and response types. Sending, filling in the role
 * id, applying data updates and passing on the success payload all come from the shared
 * CmdBase.Send path.
 */
using GameWebApi.Core;
using ActivityFinishRequest = Game.Request.ActivityFinishRequest;
using ActivityFinishRespone = Game.Respone.ActivityFinishRespone;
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
public class ActivityFinishCmd : CmdBase<ActivityFinishRequest,ActivityFinishRespone>
{
protected override RequestCode Code => RequestCode.ActivityFinish;}
}
