/*
 * Runs the rune bag screen: a paged, rarity-sorted list of the player's runes, a detail panel for
 * the selected rune, and reforge, sell and go-to-crafting actions. BagViewMgr draws the pages
 * sliced from TempRuneDatas, while GoNextPage and GoBackPage move View.BagCurPage within 0 to
 * BagMaxPage. Selecting a slot stores CurBagItem, which RefreshCurRune, the row hover handlers,
 * GoForge and GoSell all read; Clear and paging reset it to null. Forge and sell send network
 * commands and, on success, redraw from the role's current rune data.
 */
using Game;
using Game.Model;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project.Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class RuneViewMgr : ViewMgrBase
    {
        public static RuneViewMgr Instance;
        public RuneView View;
        public BagViewMgr BagViewMgr;
        //当前选择背包条目的数据基础
        public BagItemData CurBagItem;
        /// <summary>
        /// 用于拿到分页筛选出来的铭文
        /// </summary>
        public List<RuneData> TempRuneDatas;

        //清空当前选中铭文的显示信息
        private void Clear()
        {
            // With CurBagItem null, hovering, forging and selling all treat the screen as having
            // no selection. The coin and stone totals are redrawn from the role rather than
            // blanked.
            CurBagItem = null;
            ResMgr.Intance.SetEmpty(View.ImageIcon);
            ResMgr.Intance.SetEmpty(View.ImageRare);
            ResMgr.Intance.SetEmpty(View.ImageType);
            View.DesName.text = "";
            View.DesSkill.text = "";
            View.DesCoin.text = $"{GameGloble.Role.Coin}";
            View.DesRuneStone.text = $"{GameGloble.Role.StoneRune}";
            View.DesCostRuneStone.text = "";
            View.DesCostCoin.text = "";
            View.DesTitle.text = "";
            View.ObjSelect.gameObject.SetActiveWhenNeeded(false);
            foreach (var go in View.Items)
            {
                go.Clear();
            }
        }


        public static void Init(RuneView view)
        {
            Instance = new RuneViewMgr(view);
        }

        public RuneViewMgr(RuneView view)
        {
            View = view;
            BaseView = view;
            // The bag sub-manager owns the slot drawing, and its page and selection callbacks come
            // back to this class.
            BagViewMgr = new BagViewMgr(View.BagMgr);
            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;
            View.BagMgr.OnSelectBagItem = SelectItem;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnForge).onClick = this.GoForge;
            EventTriggerListener.Get(View.BtnSell).onClick = this.GoSell;
            EventTriggerListener.Get(View.BtnGoMake).onClick = GoMakerView;
            for (var i = 0; i < View.Items.Count; i++)
            {
                // The index is copied on each pass, so every hover closure keeps its own row
                // number.
                var index = i;
                var item = View.Items[i];
                // Hovering a property row previews that row's skill; leaving it restores the skill
                // of the rune's active title.
                EventTriggerListener.Get(item.gameObject).onEnter = go=> { EnterItem(index); };
                EventTriggerListener.Get(item.gameObject).onExit = go => { EscItem();};
            }
        }

        private void EnterItem(int selectIndex)
        {
            // Hovering is ignored when no rune is selected.
            if (CurBagItem?.RuneData == null)
            {
                return;
            }

            AudioController.Play("select_fighthero", 0.5f);
            var config = new RuneDefine(CurBagItem.RuneData);
            // selectIndex is the row position, used directly as the index into the rune's Skill
            // list.
            var skill = config.Skill[selectIndex];
            ShowCurSkillDes(skill);
        }

        private void EscItem()
        {
            if (CurBagItem?.RuneData == null)
            {
                return;
            }
            var rune = CurBagItem.RuneData;
            var config = new RuneDefine(rune);
            // TitleIndex picks which title and skill the rune currently has.
            var ind = rune.TitleIndex;
            var skill = config.Skill[(int) ind];
            ShowCurSkillDes(skill);
        }

        private void GoMakerView(GameObject obj)
        {
            //所有的城堡等级都小于二，不能进入制作符文界面
            if (GameGloble.Role.Castle.All(p => p.Lv < 2))
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("城堡需要到达<color=orange>2</color>级才能开启制作功能", 2.4f);
                return;
            }

            // This screen is hidden before the crafting screen opens, and the crafting screen
            // reopens this one when it closes.
            View.gameObject.SetActiveWhenNeeded(false);
            RuneMakeViewMgr.Instance.Open();
        }

        public override void Refresh()
        {
            base.Refresh();
            Clear();
            RefreshData(GameGloble.Role.Rune);
            // Uses the same castle-level test as GoMakerView and shows a blocked entry as a grey
            // button.
            View.BtnGoMake.GetComponent<Image>().color = GameGloble.Role.Castle.All(p => p.Lv < 2) ? Color.gray : Color.white;
        }

        public void RefreshData(List<RuneData> datas)
        {
            // The bag's selection marker is hidden when there are no runes.
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(datas.Count > 0);
            var sList = datas.OrderByDescending(p => p.Rare).ToList();
            TempRuneDatas = sList;
            View.BagCurPage = 0;
            // BagMaxPage is the zero-based last page. For example, 13 runes at 6 per page gives
            // 12/6 = 2, shown as 1/3. 0 runes gives -1/6 = 0 by C# truncation, shown as 1/1.
            View.BagMaxPage = (TempRuneDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";
            // A new data set always restarts at the first page.
            var final = TempRuneDatas.Take(View.BagMgr.CountInPage);
            BagViewMgr.RefreshRune(final);
        }


        public override void Open()
        {
            base.Open();
            AudioController.Play("openRuneView");
            View.gameObject.SetActive(true);
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
            // Closing returns to the main screen.
            MainViewMgr.Instance.Open();
        }

        #region 子界面点击事件

        private void GoNextPage()
        {

            // The guard keeps the page in range, and the Min below clamps it again.
            if (View.BagCurPage >= View.BagMaxPage)
            {
                return;
            }

            // The selection is dropped on a page change, because the selected slot now shows
            // another rune.
            CurBagItem = null;
            var countOfPage = View.BagMgr.CountInPage;
            View.BagCurPage++;
            View.BagCurPage = Mathf.Min(View.BagCurPage, View.BagMaxPage);
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";
            // Page p shows the entries starting at p*count; for example, page 2 at 6 per page
            // skips 12.
            var final = TempRuneDatas.Skip(View.BagCurPage * countOfPage).Take(countOfPage);
            BagViewMgr.RefreshRune(final);
        }

        private void GoBackPage()
        {
            if (View.BagCurPage <= 0)
            {
                return;
            }
            CurBagItem = null;
            var countOfPage = View.BagMgr.CountInPage;
            View.BagCurPage--;
            View.BagCurPage = Mathf.Max(View.BagCurPage, 0);
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";
            var final = TempRuneDatas.Skip(View.BagCurPage * countOfPage).Take(countOfPage);
            BagViewMgr.RefreshRune(final);
        }

        private void SelectItem(BagItem obj)
        {
            // Empty slots and the slot already selected are ignored.
            if (!obj.HaveData)
            {
                return;
            }
            if (CurBagItem != null && CurBagItem.Item == obj)
            {
                return;
            }
            //清除数据
            Clear();
            // The bag's highlight is moved onto the slot and reparented, so it follows the slot.
            View.BagMgr.ObjSelect.transform.position = obj.transform.position;
            View.BagMgr.ObjSelect.transform.SetParent(obj.transform);
            //物体在父物体中的位置，-2是背景，和遮罩
            View.BagMgr.ObjSelect.transform.SetSiblingIndex(obj.transform.childCount - 2);
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(true);
            // FindItem maps the slot back to its data. RefreshCurRune relies on CurBagItem being
            // non-null.
            CurBagItem = BagViewMgr.FindItem(obj);

            RefreshCurRune();
        }


        /// <summary>
        /// Redraws the detail panel from the role's current copy of the selected rune, so after a
        /// forge it shows the new title. CurBagItem must be set before calling.
        /// </summary>
        public void RefreshCurRune()
        {
            //当背包为空则退出
            if (GameGloble.Role.Rune.Count == 0)
                return;
            var id = CurBagItem.RuneData?._id;
            // When the selected item has no rune id, the role's first rune is shown instead.
            if (string.IsNullOrEmpty(id) && GameGloble.Role.Rune != null && GameGloble.Role.Rune.Count > 0)
            {
                id = GameGloble.Role.Rune[0]._id;
            }
            var localUser = GameGloble.Role;
            // The rune is looked up again by id and written back into CurBagItem, replacing the
            // copy held there.
            var rune = ModelExtension.TryGetRune(localUser, id); 
            CurBagItem.RuneData = rune;
            var tempRune = CurBagItem.RuneData;
            var card = new RuneDefine(tempRune);
            var nameArr = card.Titile;
            var guidId = card.GuidId;
            var stone = GameGloble.Role.StoneRune;
            var coin = GameGloble.Role.Coin;
            // Reset costs come from per-rarity arrays in the game config, indexed by the Rare enum
            // value.
            var costStone = GameGloble.Data.GetGame().RuneResetCostStoneCount[(int)card.Rare];
            var costCoin = GameGloble.Data.GetGame().RuneResetCostCoin[(int)card.Rare];

            Rare rare = card.Rare;
            // The active title index selects the title shown, the skill text and the row the
            // marker moves to.
            int title = (int)tempRune.TitleIndex;
            string skill = card.Skill[title];
            ShowCurSkillDes(skill);

            View.DesName.text = $"{card.Name}{card.Code} ({card.Index + 1}号)";
            View.DesTitle.text = nameArr[title];
            View.DesCostCoin.text = $"{costCoin}";
            View.DesCostRuneStone.text = $"{costStone}";
            View.DesCoin.text = $"{coin}";
            View.DesRuneStone.text = $"{stone}";
            var id2 = rare.ToString();
            ResMgr.Intance.SetSprite(View.ImageRare, id2);
            View.ImageRare.SetNativeSize();
            ResMgr.Intance.SetSprite(View.ImageIcon, guidId);
            ResMgr.Intance.SetSprite(View.ImageType, card.Type.ToString());
            int rareInt = (int) tempRune.Rare;
            ResMgr.Intance.SetSprite(View.ImageFrame, "mingwen" + rareInt);
            //使用transform.position是以屏幕左下角为原点进行设置位置；使用localPosition是以父物体为原点设置位置
            //只对y轴赋值，而x轴保持不变
            var y = View.Items[title].transform.position.y;
            var cur = View.ObjSelect.transform.position;
            // The marker takes the active row's world y and keeps its own x and z.
            View.ObjSelect.transform.position = new Vector3(cur.x, y, cur.z);
            View.ObjSelect.gameObject.SetActiveWhenNeeded(true);
            // Rows are filled up to the smaller of the property count and the row count.
            for (var i = 0; i < Mathf.Min(card.Property.Count, View.Items.Count); i++)
            {
                var go = View.Items[i];
                go.DesTitle.text = card.Titile[i];
                go.DesSkill.text = card.Skill[i];
                var temp = card.Property[i];
                // A property entry with fewer than four values leaves that row's stats as they
                // were. The format "+#;-#;0" turns 5 into "+5", -3 into "-3" and 0 into "0".
                if ( temp.Count >= 4)
                {
                    go.DesAtk.text = temp[0].ToString("+#;-#;0");
                    go.DesDef.text = temp[1].ToString("+#;-#;0");
                    go.DesSpd.text = temp[2].ToString("+#;-#;0");
                    go.DesMag.text = temp[3].ToString("+#;-#;0");
                }
              
            }
        }


        /// <summary>
        /// A skill string is a name, optionally followed by ':' and a value. The name is looked up
        /// in SkillConfigs and the value replaces {val} in its description; for example, "Name:30"
        /// shows "Name[30]:" followed by the description with 30 in place of {val}. If no config
        /// matches, the text is left unchanged.
        /// </summary>
        private void ShowCurSkillDes(string skillStr)
        {
            if (string.IsNullOrEmpty(skillStr))
            {
                View.DesSkill.text = "";
                return;
            }
            // RemoveEmptyEntries drops empty pieces, so "Name:" yields only the name and takes the
            // no-value branch.
            var strArr = skillStr.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
            var skillName = strArr[0];
            var skill = GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName);
            if (skill != null)
            {
                var desTemp = skill.Des;
                //拥有额外数值
                if (strArr.Length > 1)
                {
                    var skillDes = desTemp.Replace("{val}",strArr[1]);
                    View.DesSkill.text = $"{skillName}[{strArr[1]}]:{skillDes}";
                }
                else
                {
                    View.DesSkill.text = $"{skillName}:{desTemp}";
                }
            }
        }

        private void GoForge(GameObject obj)
        {
            // 条件检查
            if (CurBagItem == null || CurBagItem.RuneData == null)
            {
                AudioController.Play("提示不足");
                return;
            }

            var data = CurBagItem.RuneData;
            // The rune is re-read from the role list by id, so the costs use current data. If it
            // is gone, nothing happens.
            data = GameGloble.Role.Rune.FirstOrDefault(p => p._id == data._id);
            if (data == null)
            {
                return;
            }

            var localConfig = new RuneDefine(data);
            // 所需铭文石
            var stone = GameGloble.Data.GetGame().RuneResetCostStoneCount[(int)localConfig.Rare];
            if (GameGloble.Role.StoneRune < stone)
            {
                // 提示
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(View.DesRuneStone.gameObject,1.8f);
                return;
            }

            var coin = GameGloble.Data.GetGame().RuneResetCostCoin[(int)localConfig.Rare];
            if (GameGloble.Role.Coin < coin)
            {
                // 提示
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(View.DesCoin.gameObject, 1.8f);
                return;
            }

            AudioController.Play("tap_button");
            var runeId = data._id; 

            // 请求数据
            var request = new RuneForgeRequest { RuneId = runeId };
            NetMgr.RuneForgeCmd.Send(request, respone =>
            {
                // 结果检查
                AudioController.Play("rune_change");
                // On success only the detail panel is redrawn, from the updated role data.
                RefreshCurRune();
            }, error =>
            {
                Debug.LogError($"RuneForgeCmd:{error.Msg}====>ID:{data._id}");
            });
        }

        private void GoSell(GameObject obj)
        {
            // 条件检查
            if (CurBagItem?.RuneData == null)
            {
                AudioController.Play("提示不足");
                return;
            }

            var data = CurBagItem.RuneData;
            data = GameGloble.Role.Rune.FirstOrDefault(p => p._id == data._id);
            if (data == null)
            {
                return;
            }
            //获取稀有度
            if ((int)new RuneDefine(data).Rare >= 3)
            {
                TipsViewMgr.Instance.ShowDialogWindow((bool res) => {
                    // The sale proceeds only when the dialog callback receives true.
                    if (!res)
                    {
                        return;
                    }

                    SellRuneCmd(data);
                }, "分解铭文", "这个铭文比较稀有,确定要进行分解吗?", "取消", "确定");
            }
            else
            {
                SellRuneCmd(data);
            }
        }

        private void SellRuneCmd(RuneData data)
        {
            var request = new RuneSellRequest() { RuneId = data._id };
            // The stone count is saved before sending, so the popup can show the gain as the
            // difference at callback time; for example, 40 before and 55 after shows 15.
            var lastStone = GameGloble.Role.StoneRune;
            NetMgr.RuneSellCmd.Send(request, respone =>
            {
                var addStone = GameGloble.Role.StoneRune - lastStone;
                TipsViewMgr.Instance.ShowGetRewards("stone_rune", "铭文石", addStone);
                AudioController.Play("sell_plot");
                // Refresh clears the selection and reloads from page one, since the sold rune no
                // longer exists.
                Refresh();
            }, error =>
            {
                Debug.LogError($"RuneSellCmd:{error.Msg}====>ID:{data._id}");
            });
        }

        #endregion
    }
}
