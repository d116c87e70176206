/*
 * Holds a server reply whose payload and update list arrive as JSON strings. ToSub deserializes
 * both through GameHelper into a typed ServerRespone<T> and copies the raw fields across. AnyError
 * treats any response code of 800 or above as an error.
 */
using Game.Enum;
using HotFix_Project;
using System;
using System.Collections.Generic;

namespace GameWebApi.Core
{
    public class DataUpdate
    {
        public UpdateDataCode Code;
        public UpdateType Type;
        public string DataJson;
    }

    public class ServerRespone
    {
        public RequestCode RequestCode;
        public string Data;
        public string Updates;
        public ResponeCode ResponeCode;
        public string Msg;
        public string Error;
        public long LogicCost;
        public long LogicEnd;

        public bool AnyError()
        {
            // The enum is compared as an int, so 800 counts as an error and 799 does not.
            return (int)ResponeCode >= 800;
        }

        public ServerRespone<T> ToSub<T>()
        {
            T data = GameHelper.Deserialize<T>(Data);
            List<DataUpdate> updates = GameHelper.Deserialize<List<DataUpdate>>(Updates);
            // The raw Data and Updates strings are kept next to their deserialized forms.
            return new ServerRespone<T>()
            {
                RequestCode = RequestCode,
                Data = Data,
                Updates = Updates,
                Error = Error,
                Msg = Msg,
                ResponeCode = ResponeCode,
                ResponeData = data,
                DataUpdates = updates,
                LogicCost = LogicCost,
                LogicEnd = LogicEnd,
            };
        }
    }

    public class ServerRespone<T> : ServerRespone
    {
        public T ResponeData;
        /// <summary>
        /// Starts as an empty list, but ToSub sets it to whatever Deserialize returns.
        /// </summary>
        public List<DataUpdate> DataUpdates = new List<DataUpdate>();
    }
}
