/*
 * Pairs a request code with a JSON payload and decodes that payload into a type the caller picks.
 */
using System;
using Game.Enum;
using HotFix_Project;
using UnityEngine;

namespace Game.Core
{
    /// <summary>
    /// 模拟客户端的请求
    /// </summary>
    public class ClientRequest
    {
        public RequestCode Code;
        public string Json;

        public T GetRequest<T>()
        {
	        try
	        {
		        return GameHelper.Deserialize<T>(Json);
	        }
	        catch (Exception e)
	        {
		        // If Deserialize throws, the exception is logged and default(T) comes back (null
		        // for reference types), so callers must check the result.
		        Debug.LogException(e);
		        return default(T);
	        }
        }
    }
}
