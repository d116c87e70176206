/*
 * Defers a hero training update. Send only stores the request and callbacks and enqueues the
 * command in NetMgr.TrainingCmdPool, so nothing reaches base.Send until Excute is called.
 */
using System;
using Game.Respone;
using GameWebApi.Core;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroTrainingUpdateCmd : CmdBase<HeroTrainingUpdateRequest, HeroTrainingUpdateRespone> 
    {
        private HeroTrainingUpdateRequest _request;
        private Action<HeroTrainingUpdateRespone> _onSucceed;
        private Action<ServerRespone> _onFail;

        protected override Game.Enum.RequestCode Code => Game.Enum.RequestCode.HeroTrainingUpdate;

        public override void Send(HeroTrainingUpdateRequest request, Action<HeroTrainingUpdateRespone> onSucceed, Action<ServerRespone> onFail)
        {
            _request = request;
            _onSucceed = onSucceed;
            _onFail = onFail;
            NetMgr.TrainingCmdPool.Enqueue(this);
        }
        
        public void Excute(Action onSucceed, Action onFail)
        {
            // The callbacks passed to Excute run first, followed by the matching callback stored
            // by Send.
            base.Send(_request, respone => { onSucceed(); _onSucceed(respone); }, respone => { onFail(); _onFail(respone); });
        }
    }
}
