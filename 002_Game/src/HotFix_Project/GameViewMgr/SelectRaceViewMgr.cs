/*
 * Runs the race-choice screen. The constructor wires each item's select and go buttons. Selecting
 * an item first resets every item through Clear and then highlights only the chosen one.
 * Submitting sends an unlock request for the race that matches the item's position. When the
 * request succeeds, the screen closes, the main view opens and the tutorial loads. Open and
 * Refresh both call Clear, so the screen always starts with no item chosen.
 */
using System;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class SelectRaceViewMgr : ViewMgrBase
    {
        public static SelectRaceViewMgr Instance;

        public SelectRaceView View;

        /// <summary>
        /// Replaces the static Instance with a new manager, so whichever view is passed last is the
        /// one the rest of the game reaches.
        /// </summary>
        public static void Init(SelectRaceView view)
        {
            Instance = new SelectRaceViewMgr(view);
        }

        public SelectRaceViewMgr(SelectRaceView view)
        {
            View = view;
            BaseView = view;
            foreach (var item in view.Items)
            {
                EventTriggerListener.Get(item.BtnSelect).onClick = delegate { OnSelectItem(item); };
                EventTriggerListener.Get(item.BtnGo).onClick = delegate { OnSubmitItem(item); };
            }
        }

        /// <summary>
        /// Clear runs first so that only one item is ever lit at a time. This item's animation then
        /// resumes, its tint goes back to white, and its go button and map are shown.
        /// </summary>
        private void OnSelectItem(SelectRaceViewItem obj)
        {
            AudioController.Play("tap_bag");
            Clear();
            obj.SkeletonGraphic.timeScale = 1;
            obj.SkeletonGraphic.color = Color.white;
            GameExtension.SetActiveWhenNeeded(obj.BtnGo, true);
            GameExtension.SetActiveWhenNeeded(obj.ObjMap, true);
        }

        private void OnSubmitItem(SelectRaceViewItem obj)
        {
            AudioController.Play("tap_bag");
            // The item's position in View.Items becomes the Race value, so the items must be
            // listed in the same order as the Race enum. For example, the third item becomes
            // (Race)2.
            var index = View.Items.IndexOf(obj);
            var race = (Race) index;
            Debug.Log($"选择index:{index}");
            var request = new UnlockRaceRequest
            {
                TargetRace = race
            };

            // Only the success callback acts; the error callback is empty, so after a failed
            // request the screen stays open with no feedback.
            NetMgr.UnlockRaceCmd.Send(request, delegate(UnlockRaceRespone respone)
            {
                Close(null);
                MainViewMgr.Instance.Open();
                ViewMgr.Instance.LoadTutorial();
            }, delegate(ServerRespone respone) { });
        }

        /// <summary>
        /// Dims every item to gray, freezes its animation by setting timeScale to 0, and hides its
        /// go button and map. It then writes each item's label from the RoleJobConfigs entry whose
        /// Race number equals the item index.
        /// </summary>
        public void Clear()
        {
            for (var i = 0; i < View.Items.Count; i++)
            {
                var item = View.Items[i];
                GameExtension.SetActiveWhenNeeded(item.BtnGo.gameObject, false);
                GameExtension.SetActiveWhenNeeded(item.ObjMap.gameObject, false);
                item.SkeletonGraphic.color = Color.gray;
                item.SkeletonGraphic.timeScale = 0;
                var desName = "";
                var find =
                    GameGloble.RoleJobConfigs.Find(r => (int) r.Race == i);
                var race = find.Race;
                switch (race)
                {
                    case Race.Hum:
                        desName = "人族";
                        break;
                    case Race.UnDead:
                        desName = "不死";
                        break;
                    case Race.Night:
                        desName = "精灵";
                        break;
                    case Race.Demon:
                        desName = "恶魔";
                        break;
                }

                item.DesName.text = $"{desName}  {find.Name}";
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            Clear();
        }

        public override void Open()
        {
            base.Open();
            Clear();
            View.gameObject.SetActive(true);
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
        }
    }
}
