/*
 * Lets the player drag the current team's heroes onto map slots and save the result as a
 * user-defined ZhenXing formation. RefreshData puts the n-th hero of
 * EditorTeamViewMgr.TempStoreMapHero on the n-th drag item, at the drop item for its MapIndex.
 * StorePosition reads the active drag items back in the same order, stores the formation, switches
 * the local team mode and refreshes the team editor before closing.
 */
using Game;
using Game.Model;
using HotFix_Project.Fight;
using UnityEngine;
using System.Linq;

namespace HotFix_Project.GameViewMgr
{
    public class EditorTeamPositionViewMgr : ViewMgrBase
    {
        public static EditorTeamPositionViewMgr Instance;
        public EditorTeamPositionView View;

        public static void Init(EditorTeamPositionView view)
        {
            Instance = new EditorTeamPositionViewMgr(view);
        }

        public EditorTeamPositionViewMgr(EditorTeamPositionView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnStore).onClick = StorePosition;
        }
        private void StorePosition(GameObject obj)
        {
            var newZhenXing = FightHelp.GetUserDefinedZhenXing();
            var index = -1;
            // The active items are the ones RefreshData enabled from the start of the list, so
            // index 0 is the first stored hero; each writes its CurPosition into that formation
            // slot.
            foreach (var element in View.DragItems.Where(p => p.gameObject.activeInHierarchy))
            {
                index++;
                newZhenXing[index] = element.CurPosition;
            }
            FightHelp.StoreUserDefinedZhenXing(newZhenXing);
            AudioController.Play("tap_button");
            // From now on the local team mode uses the stored formation, and the team editor map
            // is redrawn to match.
            GameGloble.LoacalTeamMode = ZhenXing.自定义阵型;
            EditorTeamViewMgr.Instance.RefreshMapShow();    
            Close(null);
        }

        public void RefreshData()
        {
            foreach (var item in View.DragItems)
                item.gameObject.SetActiveWhenNeeded(false);
            var tempIndex = -1;
            // Drag items are used in order and placed over the drop item at the hero's MapIndex;
            // unused items stay hidden.
            foreach (var element in EditorTeamViewMgr.Instance.TempStoreMapHero)
            {
                tempIndex++;
                var dragUi = View.DragItems[tempIndex];
                var heroDefine = new HeroDefine(element.Id);
                ResMgr.Intance.SetSprite(dragUi.Icon, heroDefine.ImageId);
                dragUi.CurPosition = element.Poxy;
                var dropItem = View.DropItems[element.MapIndex];
                dragUi.transform.position = dropItem.transform.position;
                dragUi.gameObject.SetActiveWhenNeeded(true);
            }
        }
    }
}
