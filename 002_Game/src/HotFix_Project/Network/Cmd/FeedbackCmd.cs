/*
 * Declares a CmdBase command pairing FeedbackRequest with FeedbackRespone under
 * RequestCode.Feedback.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FeedbackCmd : CmdBase<FeedbackRequest, FeedbackRespone> 
    {
        protected override RequestCode Code => RequestCode.Feedback;
    }
}
