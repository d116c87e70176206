/*
 * Drives a gift panel where the player picks a rune or an equipment item from their bag and sends
 * it to the friend currently selected in the friend view. Opening resets the tabs and loads tab 0.
 * A tab click stores the mode in CurState, filters the role's runes or equipment into a sorted
 * temp list and shows its first page through BagViewMgr. Picking a slot resolves its data into
 * CurSelectBagItem and fills the detail texts for the current mode, and the page buttons slice the
 * same temp list. Giving sends the selected item's id for that friend and closes back to the
 * friend view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HotFix_Project.GameViewMgr;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;
using GameWebApi.Core;

namespace HotFix_Project.GameViewMgr
{
    public class FriendGiveViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Set only by Init; other code reaches this panel through it.
        /// </summary>
        public static FriendGiveViewMgr Instance;
        public FriendGiveView View { get; set; }
        public BagViewMgr BagViewMgr;

        public static void Init(FriendGiveView view)
        {
            Instance = new FriendGiveViewMgr(view);
        }

        public FriendGiveViewMgr(FriendGiveView view)
        {
            View = view;
            BaseView = view;
            // BagViewMgr fills the slots of View.BagMgr, while the view's callbacks assigned below
            // route slot clicks and page buttons back into this class.
            BagViewMgr=new BagViewMgr(View.BagMgr);
            // The selection marker stays hidden until a list with data is loaded.
            View.BagMgr.ObjSelect.gameObject.SetActive(false);
            View.BagMgr.OnSelectBagItem = SelectBagItem;
            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;

            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnGive).onClick = ObClickGive;
            foreach (var tab in View.TabList)
            {
                EventTriggerListener.Get(tab).onClick = (go) =>
                {
                    // The index is looked up at click time from the captured tab, so it equals the
                    // tab's position in TabList, which OnClickTab stores as CurState (0 runes, 1
                    // equipment).
                    var index = View.TabList.IndexOf(tab);
                    OnClickTab(index);
                };
            }
        }
        private void SelectBagItem(BagItem obj)
        {
            var index = View.BagMgr.Items.IndexOf(obj);
            // An empty first slot hides the marker; any other empty slot is ignored, leaving the
            // previous selection and its details in place.
            if (!obj.HaveData&&index==0)
            {
                View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(false);
                return;
            }
            if (!obj.HaveData)
            {
                return;
            }
            View.BagMgr.ObjSelect.transform.position = obj.transform.position;
            View.BagMgr.ObjSelect.transform.SetParent(obj.transform);
            // After SetParent the marker is the item's last child, so childCount-2 moves it one
            // place up, just before the item's former last child, which then draws over it.
            View.BagMgr.ObjSelect.transform.SetSiblingIndex(obj.transform.childCount-2);
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(true);
            CurSelectBagItem = BagViewMgr.FindItem(obj);
            RefreshCurInfo();
        }
        /// <summary>
        /// Null until a filled slot is picked; Clear resets it on every tab change.
        /// </summary>
        public BagItemData CurSelectBagItem;
        /// <summary>
        /// 0 means runes and 1 means equipment; set only by OnClickTab, it picks the detail
        /// renderer, the page source and which id field ObClickGive sends.
        /// </summary>
        public int CurState;
        private void RefreshCurInfo()
        {
            ClearInfo();
            // Values other than 0 or 1 leave the details cleared.
            if (CurState == 0)
            {
                RefreshRuneInfo();
            }
            if (CurState == 1)
            {
                RefreshEquipInfo();
            }
        }
        private void RefreshRuneInfo()
        {
            var data = CurSelectBagItem.RuneData;
            var define = new RuneDefine(data);
            var name = define.Name;
            var titles = define.Titile;
            var lastGuiId = define.GuidId;
            // TitleIndex as an int indexes Skill, Titile and Property in parallel, so all three
            // need an entry at that position.
            var index = (int)data.TitleIndex;
            var skill = define.Skill[index];
            if (string.IsNullOrEmpty(skill))
            {
                View.EquipInfoItem.DesSkill1.text = "";
                View.EquipInfoItem.DesSkill2.text = "";
            }
            else
            {
                // Skill entries are split on ':'; for example "A:3" shows "A[3]" and "A" shows
                // "A". When no SkillConfigs entry has that name, DesSkill1 keeps what ClearInfo
                // left.
                var skillDef = skill.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                string skillName = skillDef[0];
                if (GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName) != null)
                {
                    if (skillDef.Length>1)
                    {
                        View.EquipInfoItem.DesSkill1.text = $"{skillName}[{skillDef[1]}]";
                    }
                    else
                    {
                        View.EquipInfoItem.DesSkill1.text = $"{skillName}";
                    }
                }
            }

            string fanme = "ffffffff";
            // Types without a case keep the default color.
            switch (define.Type)
            {
                case RuneType.圣痕:
                    fanme = "94FFFFFF";
                    break;
                case RuneType.混沌:
                    fanme = "FE9CFFFF";
                    break;
                case RuneType.英灵:
                    fanme = "83FFA9FF";
                    break;
                case RuneType.黑魂:
                    fanme = "FF9696FF";
                    break;
            }

            View.DesName.text = $"<color=#{fanme}>{name}</color>{define.Code}";
            View.DesInfo.text = $"当前称号:{titles[index]}";
            var property = define.Property[index];
            // The format signs positives and prints zero plainly: 5 gives "+5", -3 gives "-3", 0
            // gives "0".
            View.EquipInfoItem.DesAtk.text = (property[0].ToString("+#;-#;0"));
            View.EquipInfoItem.DesDef.text = (property[1].ToString("+#;-#;0"));
            View.EquipInfoItem.DesSpd.text = (property[2].ToString("+#;-#;0"));
            View.EquipInfoItem.DesMag.text = (property[3].ToString("+#;-#;0"));
        }
         private void RefreshEquipInfo()
        {
            var data = CurSelectBagItem.EquipData;
            var define = new EquipDefine(data);
            View.EquipInfoItem.DesAtk.text = (define.Atk.ToString("+#;-#;0"));
            View.EquipInfoItem.DesDef.text = (define.Def.ToString("+#;-#;0"));
            View.EquipInfoItem.DesSpd.text = (define.Spd.ToString("+#;-#;0"));
            View.EquipInfoItem.DesMag.text = (define.Power.ToString("+#;-#;0"));
            View.EquipInfoItem.DesSkill1.text = "";
            View.EquipInfoItem.DesSkill2.text = "";
            string color = "ffffffff";
            switch (define.Fname)
            {
                case "圣痕":
                    color = "94FFFFFF";
                    break;
                case "混沌":
                    color = "FE9CFFFF";
                    break;
                case "英灵":
                    color = "83FFA9FF";
                    break;
                case "黑魂":
                    color = "FF9696FF";
                    break;
            }
            var extname = define.Fname;
            View.DesName.text = $"<color=#{color}>{extname}{define.Type}-</color>{define.Name}";
            View.DesInfo.text = define.Des;
            if (define.Skill.Count>0)
            {
                // The raw skill string is shown first and replaced by the yellow name only when
                // SkillConfigs knows it, so unknown skills show their text with the colon.
                View.EquipInfoItem.DesSkill1.text=define.Skill[0];

                var skillDef = define.Skill[0].Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                string skillName = skillDef[0];
                if (GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName) != null)
                {
                    if (skillDef.Length>1)
                    {
                        View.EquipInfoItem.DesSkill1.text = $"<color=yellow>{skillName}[{skillDef[1]}]</color>";
                    }
                    else
                    {
                        View.EquipInfoItem.DesSkill1.text = $"<color=yellow>{skillName}</color>";
                    }
                }
            }


            // The second skill follows the same rules into DesSkill2.
            if (define.Skill.Count>1)
            {
                View.EquipInfoItem.DesSkill2.text=define.Skill[1];
                var skillDef = define.Skill[1].Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                string skillName = skillDef[0];
                if (GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName) != null)
                {
                    if (skillDef.Length > 1)
                    {
                        View.EquipInfoItem.DesSkill2.text = $"<color=yellow>{skillName}[{skillDef[1]}]</color>";
                    }
                    else
                    {
                        View.EquipInfoItem.DesSkill2.text = $"<color=yellow>{skillName}</color>";
                    }
                }
            }
        }

        private void ObClickGive(GameObject obj)
        {
            // With nothing selected it plays a clip and stops without sending.
            if (CurSelectBagItem == null)
            {
                AudioController.Play("提示不足");
                return;
            }

            // guid stays empty if CurState is neither 0 nor 1.
            string guid = "";
            if (CurState == 0)
            {
                guid = CurSelectBagItem.RuneData._id;
            }

            if (CurState == 1)
            {
                guid = CurSelectBagItem.EquipData._id;
            }

            AudioController.Play("tap_button");
            AudioController.Play("设置成功");
            var info = FriendViewMgr.Instance.CurFriendViewItem;

            // Without a current friend it returns after the clips, neither sending nor closing.
            if (info == null)
            {
                return;
            }

            // The friend's give button is disabled before the request goes out, whatever its
            // result; both response callbacks are empty.
            FriendViewMgr.Instance.CurFriendViewItem.Item.BtnGive.interactable = false;

            Debug.Log($"选择赠送好友:{info.SimpleRole.Guid}");
            NetMgr.FriendSendGiftCmd.Send(new FriendSendGiftRequest()
            {
                FriendGuid = info.SimpleRole.Guid,
                GiftType = 2,
                Gift2Guid = guid
            },response =>
            {
              
            },response =>
            {
             
            });
            // Closes at once without waiting for the response; Close reopens the friend view.
            Close(null);
        }
        private void GoNextPage()
        {
            // BagCurPage is zero-based; the label adds one to both numbers.
            if (View.BagCurPage >= View.BagMaxPage)
            {
                return;
            }
            int count = View.BagMgr.CountInPage;
            View.BagCurPage++;
            View.BagCurPage = Mathf.Min(View.BagCurPage, View.BagMaxPage);
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";
      
            if (CurState == 0)
            {
                // For example page 2 with 10 per page takes items 20 to 29, fewer on the last
                // page.
                var list = TempRuneDatas.Skip(View.BagCurPage * count).Take(count);
                BagViewMgr.RefreshRune(list);
            }
            else
            {
                var list = TempEquipDatas.Skip(View.BagCurPage * count).Take(count);
                BagViewMgr.RefreshEquip(list);
            }
        }
        private void GoBackPage()
        {
            if (View.BagCurPage <= 0)
            {
                return;
            }
            int count = View.BagMgr.CountInPage;
            View.BagCurPage--;
            View.BagCurPage = Mathf.Max(View.BagCurPage, 0);
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";

            if (CurState == 0)
            {
                var list = TempRuneDatas.Skip(View.BagCurPage * count).Take(count);
                BagViewMgr.RefreshRune(list);
            }
            else
            {
                var list = TempEquipDatas.Skip(View.BagCurPage * count).Take(count);
                BagViewMgr.RefreshEquip(list);
            }
        }
        /// <summary>
        /// Full reset used on each tab change; ClearInfo below clears only the detail texts.
        /// </summary>
        public void Clear()
        {
            CurSelectBagItem = null;
            View.DesName.text = "";
            View.DesInfo.text = "";
            BagViewMgr.Clear();
             View.EquipInfoItem.Clear();
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(false);

        }
        private void ClearInfo()
        {
            View.DesName.text = "";
            View.DesInfo.text = "";
            View.EquipInfoItem.Clear();
        }
        private void OnClickTab(int type )
        {
            // CurState is set before the list loads so paging, selection and giving use the new
            // mode.
            CurState = type;
            AudioController.Play("tap_tab");
            Clear();
            switch (type)
            {
                case 0:
                    // Runes are limited to those at Title1; equipment to level 0 and rarity at
                    // most SR.
                    RefreshRuneData(GameGloble.Role.Rune.Where(p => p.TitleIndex == RuneTitle.Title1).ToList());
                    break;
                case 1:
                    RefreshEquipData(GameGloble.Role.Equip.Where(p => p.Lv == 0&&p.Rare<=Rare.SR).ToList());
                    break;
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            // All toggles are turned off and the first on, so each refresh starts on the rune tab
            // regardless of the last tab used.
            foreach (GameObject tab in View.TabList)
            {
                tab.GetComponent<Toggle>().isOn = false;
            }
            View.TabList[0].GetComponent<Toggle>().isOn = true;
            OnClickTab(0);
        }
        /// <summary>
        /// Hold the filtered, sorted list for the active tab; the page handlers slice them.
        /// </summary>
        public List<RuneData> TempRuneDatas=new List<RuneData>();
        public List<EquipData> TempEquipDatas=new List<EquipData>();
        public void RefreshRuneData(List<RuneData> datas)
        {
            View.DesTips.text = $"只能赠送未重铸过的铭文";
            View.DesTips.gameObject.SetActiveWhenNeeded(true);

            // Every slot frame is reset to this tab's sprite.
            foreach (var item in View.BagMgr.Items)
            {
                ResMgr.Intance.SetSprite(item.Frame, "mingwen0");
            }
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(datas.Count>0);
            // OrderByDescending is stable, so items of equal rarity keep the role's order.
            var sortRune = datas.OrderByDescending(p => p.Rare).ToList();
            TempRuneDatas = sortRune;
            View.BagCurPage = 0;
            // With 25 items and 10 per page, (25-1)/10 = 2, so the label reads "1/3"; an empty
            // list gives -1/10, which truncates to 0 and reads "1/1".
            View.BagMaxPage = (TempRuneDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = $"{View.BagCurPage+1}/{View.BagMaxPage+1}";
            // 获取分页后的数据项
            var currentPageItems = TempRuneDatas.Take(View.BagMgr.CountInPage);
            BagViewMgr.RefreshRune(currentPageItems);
        }
        public void RefreshEquipData(List<EquipData> datas)
        {
            View.DesTips.text = $"只能赠送未强化过的装备,限制SSR以下";
            View.DesTips.gameObject.SetActiveWhenNeeded(true);
            foreach (var item in View.BagMgr.Items)
            {
                ResMgr.Intance.SetSprite(item.Frame, "zhuangbei0");
            }

            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(datas.Count > 0);
            var sortEquip = datas.OrderByDescending(p => p.Rare).ToList();
            TempEquipDatas = sortEquip;
            View.BagCurPage = 0;
            View.BagMaxPage = (TempEquipDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage+1}";
            // 获取分页后的数据项
            var currentPageItems = TempEquipDatas.Take(View.BagMgr.CountInPage);

            BagViewMgr.RefreshEquip(currentPageItems);
        }
        public override void Open()
        {
            base.Open();
            // Each open reloads the lists from the role's current data.
            Refresh();
        }
        public override void Close(GameObject go)
        {
            base.Close(go);
            // Closing always returns to the friend view.
            FriendViewMgr.Instance.Open();
        }
    }
}
