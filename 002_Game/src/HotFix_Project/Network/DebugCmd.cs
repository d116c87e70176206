/*
 * Debug and account commands sent through NetMgr. Each method fills a request object from its
 * arguments and calls Send with a success callback and a ServerRespone failure callback. Most
 * callbacks only log the outcome, and some are empty. SendMailTo is the only one that acts on
 * success, refreshing mail for the current role.
 */
using Game.Model;
using Game.Request;
using Game.Respone;
using UnityEngine;
using GameWebApi.Core;
using System;
using Game;

namespace HotFix_Project.Network
{
    public static class DebugCmd
    {
        /// <summary>
        /// data is passed through unchanged as MailJson. GameGloble.Role must be set, because its
        /// _id becomes the target.
        /// </summary>
        public static void SendMailTo(string data)
        {
            Debug.Log("Send : " + data);
            var request = new DebugSendMailRequest()
            {
                MailJson = data,
                TargetGuid = GameGloble.Role._id
            };
            NetMgr.DebugSendMailCmd
                .Send(request,
                    (DebugSendMailRespone respone) =>
                    {
                        // A fresh UpdateMail instance performs this refresh with false passed,
                        // separate from the updater NetLogic starts.
                        new UpdateMail().MailUpdate(false);
                    },
                    (ServerRespone respone) =>
                    {
                    });
        }
        /// <summary>
        /// count is sent as DiamondCount. Success and failure are only logged.
        /// </summary>
        public static void BuyDiamond(int count)
        {
            Debug.Log($"Debug Buy Diamond : {count}");
            var request = new DebugBuyDiamondRequest()
            {
                DiamondCount = count
            };
            NetMgr.DebugBuyDiamondCmd
                .Send(request,
                    (DebugBuyDiamondRespone respone) =>
                    {
                        Debug.Log("Success");
                    },
                    (ServerRespone respone) =>
                    {
                        Debug.Log("Fail");
                    });
        }
        /// <summary>
        /// ms is copied as-is into the level-up-to-max request's Ms field. Only success or failure
        /// is logged.
        /// </summary>
        public static void GetSomeThing(string ms)
        {
            var request = new DebugLvupToMaxRequest()
            {
                Ms = ms
            };
            NetMgr.DebugLvupToMaxCmd
                .Send(request,
                    (DebugLvupToMaxRespone respone) =>
                    {
                        Debug.Log("Success");
                    },
                    (ServerRespone respone) =>
                    {
                        Debug.Log("Fail");
                    });
        }
        /// <summary>
        /// The three arguments become a single ValueItem. The log shows only count, not the type or
        /// extra.
        /// </summary>
        public static void ValutItem(ValueItemType type,int count,string extra)
        {
            Debug.Log($"Debug ValutItem : {count}");
            var request = new DebugGetValueItemRequest()
            {
                ValueItem = new ValueItem()
                {
                    Type=type,
                    Count =count,
                    Extra = extra
                }
            };
            NetMgr.DebugGetValueItemCmd
                .Send(request,
                    (DebugGetValueItemRespone respone) =>
                    {
                        Debug.Log("Success");
                    },
                    (ServerRespone respone) =>
                    {
                        Debug.Log("Fail");
                    });
        }
        /// <summary>
        /// Both callbacks are empty, so the outcome is not reported anywhere.
        /// </summary>
        public static void ChangeRoleInfo(string nickName, string imageId)
        {
            var request = new ChangeRoleInfoRequest()
            {
                Icon = imageId,
                NickName = nickName
            };
            NetMgr.ChangeRoleInfoCmd
                .Send(request,
                    (ChangeRoleInfoRespone respone) =>
                    {
                    },
                    (ServerRespone respone) =>
                    {
                    });
        }
        /// <summary>
        /// guid and type go straight into the request. Both callbacks are empty.
        /// </summary>
        public static void ObjectItem(ObjectItemType type, string guid)
        {
            Debug.Log($"Debug ObjectItem : {guid}");
            var request = new DebugGetObjectItemRequest()
            {
               Guid = guid,
               Type = type
            };
            NetMgr.DebugGetObjectItemCmd
                .Send(request,
                    (DebugGetObjectItemRespone respone) =>
                    {
                    },
                    (ServerRespone respone) =>
                    {
                    });
        }
    }
}
