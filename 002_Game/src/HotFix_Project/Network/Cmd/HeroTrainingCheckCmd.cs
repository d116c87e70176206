/*
 * Defers a hero training check. Send only stores the request and callbacks and enqueues the
 * command in NetMgr.TrainingCmdPool, so nothing reaches base.Send until Excute is called.
 */
using System;
using Game.Enum;
using Game.Respone;
using GameWebApi.Core;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroTrainingCheckCmd : CmdBase<HeroTrainingCheckRequest, HeroTrainingCheckRespone>
    {
        private HeroTrainingCheckRequest Request;
        private Action<HeroTrainingCheckRespone> OnSucceed;
        private Action<ServerRespone> OnFail;
        protected override RequestCode Code => RequestCode.HeroTrainingCheck;

        public override void Send(HeroTrainingCheckRequest request, Action<HeroTrainingCheckRespone> onSucceed, Action<ServerRespone> onFail)
        {
            Request = request;
            OnSucceed = onSucceed;
            OnFail = onFail;
            NetMgr.TrainingCmdPool.Enqueue(this);
        }
        
        public void Excute(Action onSucceed, Action onFail)
        {
            // The callbacks passed to Excute run first, followed by the matching callback stored
            // by Send.
            base.Send(Request, respone => { onSucceed(); OnSucceed(respone); }, respone => { onFail(); OnFail(respone); });
        }
    }
}
