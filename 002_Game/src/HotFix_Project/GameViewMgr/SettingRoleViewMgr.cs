/*
 * Manages the role settings panel. It shows the nickname, ID, level, experience bar, hero and
 * honor counts, and a level dial for each race. A second panel lets the player change the nickname
 * and pick an icon. Refresh calls CheckOpenRace first, which sets SelectState and marks the races
 * that can still be unlocked. SelectState then decides whether clicking a race tab offers to
 * unlock it. The icon and race handlers send ChangeRoleInfo or UnlockRace requests, and both call
 * Refresh when they succeed.
 */
using System;
using System.Linq;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;
using Race = Game.Model.Race;

namespace HotFix_Project.GameViewMgr
{
    public class SettingRoleViewMgr : IViewBase
    {
        /// <summary>
        /// Set by CheckOpenRace. It is true only when fewer than four races are owned and enough
        /// bosses have been beaten for the next one.
        /// </summary>
        public bool SelectState;
        /// <summary>
        /// Holds the sprite name of the last unlocked icon clicked. It is sent as the new icon when
        /// the player confirms.
        /// </summary>
        public string CurSelectIcon;
        public SettingRole View { get; set; }


        public SettingRoleViewMgr(SettingRole view)
        {
            View = view;
            ViewHelper.AddClicks(View.BtnOpenRace, OnClickTabBtnRace);
            EventTriggerListener.Get(View.BtnIcon).onClick = OnClickGoSelectPanel;
            EventTriggerListener.Get(View.BtnYes).onClick = OnClickBtnYes;
            EventTriggerListener.Get(View.BtnNo).onClick = OnClickBtnNo;
            foreach (var icon in View.ItemsIcon)
            {
                EventTriggerListener.Get(icon.gameObject).onClick = OnClickIcon;
            }
        }

        /// <summary>
        /// Opens the icon picker. Slot 0 shows the first castle leader's GuidId and slot 1 shows
        /// "country" plus the first castle's race. The slots after those come from the hero configs
        /// of that race, in order. An owned hero is drawn white. An unowned one is drawn black with
        /// its DesCount shown, which OnClickIcon treats as locked. The selection marker is hidden
        /// first and moved only to the slot whose id equals the role's current IconImageId.
        /// </summary>
        private void OnClickGoSelectPanel(GameObject obj)
        {
            AudioController.Play("tap_button");
            if (!string.IsNullOrEmpty(GameGloble.Role.NickName))
                View.InputField.text = GameGloble.Role.NickName;

            GameExtension.SetActiveWhenNeeded(View.ObjPanelInfo,
                false);
            GameExtension.SetActiveWhenNeeded(View.ObjPanelSelectIcon,
                true);
            GameExtension.SetActiveWhenNeeded(View.ObjSelectIcon.gameObject,
                false);

            var currentId = GameGloble.Role.IconImageId;
            // Needs at least one castle and at least two icon slots.
            var firstRace = GameGloble.Role.Castle[0].Race;
            var listIcons = GameGloble.HeroConfigs.Where(p => p.Country == firstRace).ToList();

            var name0 = $"{GameGloble.Role.Castle[0].Leader.GuidId}";
            var name1 = $"country{firstRace}";

            if (currentId == name0)
            {
                View.ObjSelectIcon.transform.position = View.ItemsIcon[0].transform.position;
                GameExtension.SetActiveWhenNeeded(View.ObjSelectIcon.gameObject,
                    true);
            }


            if (currentId == name1)
            {
                View.ObjSelectIcon.transform.position = View.ItemsIcon[1].transform.position;
                GameExtension.SetActiveWhenNeeded(View.ObjSelectIcon.gameObject,
                    true);
            }

            View.ItemsIcon[0].ImageIcon.color = Color.white;
            View.ItemsIcon[1].ImageIcon.color = Color.white;
            ResMgr.Intance.SetSprite(View.ItemsIcon[0].ImageIcon, name0);
            ResMgr.Intance.SetSprite(View.ItemsIcon[1].ImageIcon, name1);
            GameExtension.SetActiveWhenNeeded(View.ItemsIcon[0].DesCount.gameObject,
                false);
            GameExtension.SetActiveWhenNeeded(View.ItemsIcon[1].DesCount.gameObject,
                false);
            var restIcon = View.ItemsIcon.Skip(2).ToList();
            // Fills only as many slots as both lists allow. For example, 6 extra slots and 4
            // heroes fill 4 slots, and the last 2 slots keep whatever they showed before.
            for (int i = 0, length = Mathf.Min(restIcon.Count, listIcons.Count); i < length; i++)
            {
                restIcon[i].DesCount.gameObject.SetActive(true);
                var id = listIcons[i].ImageId;
                ResMgr.Intance.SetSprite(restIcon[i].ImageIcon, id);
                if (GameGloble.Role.Hero.Exists(p => p.GuidId == id))
                {
                    restIcon[i].ImageIcon.color = Color.white;
                    GameExtension.SetActiveWhenNeeded(restIcon[i].DesCount.gameObject,
                        false);

                    if (currentId == id)
                    {
                        View.ObjSelectIcon.transform.position =
                            restIcon[i].transform.position;
                        GameExtension.SetActiveWhenNeeded(View.ObjSelectIcon.gameObject,
                            true);
                    }
                }
                else
                {
                    restIcon[i].ImageIcon.color = Color.black;
                    GameExtension.SetActiveWhenNeeded(restIcon[i].DesCount.gameObject,
                        true);
                }
            }
        }

        /// <summary>
        /// Uses the typed nickname if there is one and the current nickname if not. If both are
        /// empty, it pulses the input tip and sends nothing. On success the panel refreshes. On
        /// error a float tip is shown.
        /// </summary>
        private void OnClickBtnYes(GameObject obj)
        {
            AudioController.Play("tap_button");
            var nickName = GameGloble.Role.NickName;
            if (!string.IsNullOrEmpty(View.InputField.text))
            {
                nickName = View.InputField.text;
            }

            if (string.IsNullOrEmpty(nickName))
            {
                PanelAnimationMgr.DoPuch(View.DesInputTip.gameObject, 1.4f, 0.6f);
                AudioController.Play("提示不足");
                return;
            }

            var request = new ChangeRoleInfoRequest
            {
                NickName = nickName,
                Icon = CurSelectIcon
            };

            NetMgr.ChangeRoleInfoCmd.Send(request, delegate(ChangeRoleInfoRespone respone)
            {
                Refresh();
                AudioController.Play("设置成功");
            }, delegate(ServerRespone error)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("昵称有重复或者无效");
            });
        }

        private void OnClickBtnNo(GameObject obj)
        {
            AudioController.Play("tap_button");
            GameExtension.SetActiveWhenNeeded(View.ObjPanelSelectIcon,
                false);
            GameExtension.SetActiveWhenNeeded(View.ObjPanelInfo,
                true);
        }

        /// <summary>
        /// A slot whose DesCount is visible was marked locked by OnClickGoSelectPanel. Clicking it
        /// only plays the warning sound.
        /// </summary>
        private void OnClickIcon(GameObject obj)
        {
            var uiSlot = obj.GetComponent<UiSlot>();
            if (uiSlot.DesCount.gameObject.activeSelf)
            {
                AudioController.Play("提示不足");
                return;
            }
            AudioController.Play("tap_button");
            View.ObjSelectIcon.transform.position = obj.transform.position;
            GameExtension.SetActiveWhenNeeded(View.ObjSelectIcon.gameObject,
                true);
            CurSelectIcon = uiSlot.ImageIcon.sprite.name;
        }

        /// <summary>
        /// The tab index is cast straight to Race, so the tabs must follow the enum order. Nothing
        /// happens unless SelectState is true. The player then confirms in a dialog, an unlock
        /// request is sent, and on success the panel refreshes and a sound for that race plays.
        /// </summary>
        private void OnClickTabBtnRace(int obj)
        {
            var selectRace = (Race) obj;
            if (!SelectState) return;
            var str = "人族";
            switch (selectRace)
            {
                case Race.Hum:
                    str = "人族";
                    break;
                case Race.UnDead:
                    str = "不死族";
                    break;
                case Race.Night:
                    str = "精灵族";
                    break;
                case Race.Demon:
                    str = "恶魔族";
                    break;
            }

            TipsViewMgr.Instance.ShowDialogWindow(delegate(bool b)
            {
                if (!b)
                {
                    return;
                }

                var request = new UnlockRaceRequest
                {
                    TargetRace = selectRace
                };
                NetMgr.UnlockRaceCmd.Send(request, delegate(UnlockRaceRespone respone)
                {
                    Refresh();
                    TipsViewMgr.Instance.ShowFloatTips("开启的新的种族!");
                    switch (selectRace)
                    {
                        case Race.Hum:
                            AudioController.Play("人族城堡",
                                0.8f);
                            break;
                        case Race.UnDead:
                            AudioController.Play("不死城堡",
                                0.8f);
                            break;
                        case Race.Night:
                            AudioController.Play("精灵城堡",
                                0.8f);
                            break;
                        case Race.Demon:
                            AudioController.Play("恶魔城堡",
                                0.8f);
                            break;
                    }
                }, delegate(ServerRespone error)
                {
                    Debug.LogError($"UnlockRaceCmd error:{error.Msg}");
                });
            }, "新种族开启", $"您确定要开启新种族 <color=yellow>{str}</color> 吗?", "在考虑下", "是滴");
        }

        /// <summary>
        /// Rebuilds the info panel from GameGloble.Role. It also sets the settings tab's role tip
        /// to the result of CheckTipRolePanel.
        /// </summary>
        public void Refresh()
        {
            CheckOpenRace();

            GameExtension.SetActiveWhenNeeded(View.ObjPanelInfo,
                true);
            GameExtension.SetActiveWhenNeeded(View.ObjPanelSelectIcon,
                false);
            GameExtension.SetActiveWhenNeeded(SettingViewMgr.Instance.View.ObjTipRole,
                SettingViewMgr.Instance.CheckTipRolePanel());
            var userName = GameGloble.Role.NickName;
            var iconId = GameGloble.Role.IconImageId;
            ResMgr.Intance.SetSprite(View.ImageIcon,
                iconId);
            if (string.IsNullOrEmpty(userName))
                userName = "玩家未命名";
            View.DesNick.text = userName;
            View.DesId.text = $"#ID:{GameGloble.Role.UserID}";
            View.DesLv.text = $"Lv.{GameGloble.Role.Lv}";

            var maxExp = 0;
            var restExp = 0;

            if (GameGloble.Role.Lv > 0)
            {
                // Looks up PlayerExp by the role's current level. The bar then runs from 0 to that
                // level's required experience, with the role's experience as its value.
                maxExp = GameGloble.Data.PlayerExp[GameGloble.Role.Lv].PlayerLvupNeedExp;
                restExp = (int) (GameGloble.Role.RoleExp);
                View.DesExp.text = $"{restExp}/{maxExp}";
            }
            else
            {
                maxExp = GameGloble.Data.PlayerExp[GameGloble.Role.Lv].PlayerLvupNeedExp;
                restExp = (int) (GameGloble.Role.RoleExp);
                View.DesExp.text = $"{restExp}/{maxExp}";
            }


            View.SliderExp.minValue = 0;
            View.SliderExp.maxValue = maxExp;
            View.SliderExp.value = restExp;
            var countRaces = GameGloble.Role.Castle.Count;

            // Four castles means every race is owned and there is no hint to show. Otherwise
            // NextRaceOpen[count] gives the boss number shown in the hint. For example, with 2
            // castles it reads entry 2.
            if (countRaces == 4)
            {
                View.DesTip.text = "";
            }
            else
            {
                var nextRaceOpen = GameGloble.Data.GetGame().NextRaceOpen[countRaces];
                View.DesTip.text =
                    $"通关第<color=yellow>{nextRaceOpen}</color>号Boss可以在这里开启下一种族";
            }

            View.DesInfo1.text = "";
            View.DesInfo2.text = "";
            View.DesInfo3.text = "";
            View.DesInfo4.text = GameGloble.Role.Hero.Count.ToString();
            View.DesInfo5.text = GameGloble.Role.HonorTotal.ToString();

            // Every race dial is reset first, so any race without a castle shows the not-open text
            // and an empty dial.
            foreach (var t in View.LvRaces)
            {
                t.text = "未开放";
            }

            foreach (var t in View.ImageRadials)
            {
                t.fillAmount = 0;
            }

            foreach (var race in GameGloble.Role.Castle)
            {
                var lv = race.Lv;
                var index = (int) race.Race;
                View.LvRaces[index].text = $"lv.{lv}";
                // Each level fills a tenth of the dial. For example, level 5 gives 0.5, and level
                // 10 or more fills it.
                View.ImageRadials[index].fillAmount = lv * 0.1f;
            }
        }

        /// <summary>
        /// Hides every unlock marker. If fewer than four races are owned, it compares the number of
        /// beaten bosses with NextRaceOpen for the owned count. Entries keyed "tutorialMan" are not
        /// counted. If the threshold is met, it sets SelectState and shows a marker at the index of
        /// each race not yet owned.
        /// </summary>
        private void CheckOpenRace()
        {
            foreach (var go in View.ObjTipSelect)
            {
                GameExtension.SetActiveWhenNeeded(go, false);
            }

            var countRaces = GameGloble.Role.Castle.Count;
            if (countRaces >= 4) return;

            var curRaceIndex = countRaces;
            curRaceIndex = Mathf.Min(curRaceIndex, 4);
            var nextRaceOpen = GameGloble.Data.GetGame().NextRaceOpen[curRaceIndex];
            if (GameGloble.Role.WinBossCount.Count(p => p.Key != "tutorialMan") >= nextRaceOpen)
            {
                SelectState = true;
                var existRace =
                    GameGloble.Role.Castle.Select(p => p.Race).ToList();
                var raceListHave = new System.Collections.Generic.List<Race>()
                {
                    Race.Hum,
                    Race.UnDead,
                    Race.Night,
                    Race.Demon,
                };
                foreach (var race in existRace)
                {
                    raceListHave.Remove(race);
                }

                foreach (var race in raceListHave)
                {
                    var index = (int) race;
                    GameExtension.SetActiveWhenNeeded(View.ObjTipSelect[index], true);
                }
            }
            else
            {
                SelectState = false;
            }
        }

        public void Open()
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, true);
        }

        public void Close(GameObject go)
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, false);
        }
    }
}
