/*
 * NetworkStart creates one NetLogic and starts six of its updaters in a fixed order: free check,
 * power, fatigue, mail, neutral hero, task. The instance itself is not stored after the method
 * returns.
 */
using GameWebApi.Core;

namespace HotFix_Project.Network
{
    public class NetLogic
    {
        private UpdateFreeCheck _updateFreeCheck = new UpdateFreeCheck();

        private UpdatePower _updatePower = new UpdatePower();

        private UpdateFatigue _updateFatigue = new UpdateFatigue();

        private UpdateMail _updateMail = new UpdateMail();

        private UpdateTask _updateTask = new UpdateTask();

        private UpdateFriend _updateFriend = new UpdateFriend();

        private UpdateNeutralHero _updateNeutralHero = new UpdateNeutralHero();

        public static void NetworkStart()
        {
            NetLogic neLogic = new NetLogic();
            neLogic._updateFreeCheck.Start();
            neLogic._updatePower.Start();
            neLogic._updateFatigue.Start();
            neLogic._updateMail.Start();
            neLogic._updateNeutralHero.Start();
            neLogic._updateTask.Start();
        }
    }
}
