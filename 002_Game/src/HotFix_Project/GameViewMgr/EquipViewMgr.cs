/*
 * Drives the equipment screen: it lists the role's equipment in a paged bag sorted by rarity,
 * shows the details of the selected item, and sends upgrade (forge) and sell requests to the
 * server. The constructor wires the bag's page and select callbacks, the buttons, and the coin and
 * stone notifications, so Init must run before Instance is used. Selection state lives in
 * CurBagItem, and the sorted list that paging slices lives in TempEquipDatas. Upgrade and sell
 * first check level, rarity, stones and coin locally, then send a command whose success callback
 * redraws the panels from GameGloble.Role.
 */
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi;
using HotFix_Project.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// 装备界面管理器
    /// </summary>
    public class EquipViewMgr : ViewMgrBase
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static EquipViewMgr Instance;
        /// <summary>
        /// 显示界面
        /// </summary>
        public EquipView View;
        /// <summary>
        /// Rarity-sorted snapshot of the role's equipment that the pages are sliced from.
        /// RefreshData and UpdateCurPage rebuild it; the page buttons only read it.
        /// </summary>
        public List<EquipData> TempEquipDatas;

        /// <summary>
        /// The selected bag slot and its data; null means nothing is selected, and forge and sell
        /// then only play the failure sound.
        /// </summary>
        public BagItemData CurBagItem;
        public BagViewMgr BagViewMgr;
        /// <summary>
        /// Creates the singleton and so performs all of the constructor's wiring; if it is called
        /// twice, the second instance registers its observers again.
        /// </summary>
        public static void Init(EquipView view)
        {
            Instance = new EquipViewMgr(view);
        }

        /// <summary>
        /// Hooks the bag's next, previous and select callbacks to this manager, and registers coin
        /// and stone observers keyed on the view, so those labels update when the notifications
        /// fire.
        /// </summary>
        public EquipViewMgr(EquipView view)
        {
            this.View = view;
            BaseView = view;
            BagViewMgr = new BagViewMgr(View.BagMgr);
            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;
            View.BagMgr.OnSelectBagItem = SelectItem;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnForge).onClick = GoForge;
            EventTriggerListener.Get(View.BtnSell).onClick = GoSell;
            EventTriggerListener.Get(View.BtnGoMake).onClick = GoMakerView;
            GameMgr.NotificationCentre.AddObserver(View, "CoinUpdate", () => { view.DesCoin.text = Game.GameGloble.Role.Coin + ""; });
            // Updates the stone count only for the selected item's rarity, because each rarity has
            // its own stone pool in StoneEquip keyed by the rarity's integer as a string.
            GameMgr.NotificationCentre.AddObserver(View, "EquipStoneUpdate", () =>
            {
                if (CurBagItem == null || CurBagItem.EquipData == null) return;
                int cutype = (int)new EquipDefine(CurBagItem.EquipData).MyRare;
                int allStone = Game.GameGloble.Role.StoneEquip[cutype + ""];
                view.DesStone.text = allStone + "";
            });
        }

        /// <summary>
        /// Making unlocks once any castle reaches level 2; All(p =&gt; p.Lv &lt; 2) is also true
        /// for an empty castle list, so the screen then stays locked.
        /// </summary>
        private void GoMakerView(GameObject obj)
        {
            if (GameGloble.Role.Castle.All(p => p.Lv < 2))
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("城堡需要到达<color=orange>2</color>级才能开启制作功能", 2.4f);
                return;
            }
            View.gameObject.SetActiveWhenNeeded(false);
            EquipMakeViewMgr.Instance.Open();
        }
        /// <summary>
        /// Runs the upgrade only after local checks for a selection, the level cap, stones and
        /// coin.
        /// </summary>
        private void GoForge(GameObject go)
        {
            if (CurBagItem == null)
            {
                AudioController.Play("提示不足");
                return;
            }
            EquipData data = CurBagItem.EquipData;//获取等级过后就不变了
            // Looks the item up again in the role's list by _id so that the current level is used,
            // not the copy held by the bag slot.
            data = GameGloble.Role.Equip.FirstOrDefault(p => p._id == data._id);
            if (data == null)
            {
                AudioController.Play("提示不足");
                return;
            }
            //如果等级大于五级,则提示已经达到最大等级了
            if (data.Lv >= 5)
            {
                AudioController.Play("提示不足");
                View.DesFname.gameObject.DoPuch(1.6f, 0.6f);
                return;
            }

            EquipDefine define = new EquipDefine(data);
            // The coin cost is indexed by rarity and the stone cost by the current level, so a
            // level 2 item pays EquipLvupStoneCost[2] stones of its own rarity's type.
            int needCoin = GameGloble.Data.GetGame().EquipLvupCostCoin[(int)define.MyRare];
            int needStone = GameGloble.Data.GetGame().EquipLvupStoneCost[data.Lv];
            int stoneType = (int)define.MyRare;
            // Stones are checked before coin, and each shortfall pulses the matching label so the
            // player sees which resource is short.
            if (GameGloble.Role.StoneEquip[stoneType + ""] < needStone)
            {
                AudioController.Play("提示不足");
                View.DesStone.gameObject.DoPuch(1.6f, 0.6f);
                return;
            }
            if (GameGloble.Role.Coin < needCoin)
            {
                AudioController.Play("提示不足");
                View.DesCoin.gameObject.DoPuch(1.8f, 0.6f);
                return;
            }
            EquipUpgradeRequest request = new EquipUpgradeRequest()
            {
                EquipId = data._id
            };
            // On success the details, stats and resource labels are redrawn from the role data; a
            // failure is only logged and the view is left unchanged.
            NetMgr.EquipUpgradeCmd.Send(request, (respone) =>
            {
                RefreshCurEquip();
                RefreshInfo();
                RefreshGoods();
                AudioController.Play("rune_change");
                TipsViewMgr.Instance.ShowFloatTips("强化成功", 2.4f);
            }, (error) =>
            {
                Debug.LogError(string.Format("EquipUpgradeCmd:{0}====>ID:{1}", error.Msg, data._id));
            });
        }

        /// <summary>
        /// Writes the role's coin, then the stone count and icon for the selected item's rarity.
        /// </summary>
        private void RefreshGoods()
        {
            int coin = GameGloble.Role.Coin;
            View.DesCoin.text = coin + "";

            // Cleared first so that with no selection the stone label stays blank and no old count
            // remains.
            View.DesStone.text = "";
            if (CurBagItem != null && CurBagItem.EquipData != null)
            {
                EquipDefine define = new EquipDefine(CurBagItem.EquipData);
                int cutype = (int)define.MyRare;
                int allStone = Game.GameGloble.Role.StoneEquip[cutype + ""];
                string stoneImageName = "stone_equip_" + define.MyRare.ToString().ToLower();
                ResMgr.Intance.SetSprite(View.ImageCurStoneType, stoneImageName);
                View.DesStone.text = allStone + "";

            }
        }

        /// <summary>
        /// 卖出物品
        /// </summary>
        /// <param name="go"></param>
        private void GoSell(GameObject go)
        {
            // Needs a selection with equipment data, checked again against the role's current list
            // before any request is sent.
            if (CurBagItem == null || CurBagItem.EquipData == null)
            {
                AudioController.Play("提示不足");

                return;
            }
            EquipData data = CurBagItem.EquipData;//获取等级过后就不变了
            data = GameGloble.Role.Equip.FirstOrDefault(p => p._id == data._id);
            if (data == null)
            {
                AudioController.Play("提示不足");
                return;
            }

            EquipDefine define = new EquipDefine(data);
            //BR的装备不能卖
            if (define.MyRare == Rare.BR)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("无法分解", 2.4f);
                return;
            }
            //如果武器为稀有武器
            if (define.MyRare >= Rare.SSR)
            {
                // Rarities from SSR up in enum order need confirmation; the callback's false means
                // the player cancelled, and nothing is sent.
                TipsViewMgr.Instance.ShowDialogWindow(b =>
                {
                    if (!b) return;
                    SellEquipCmd(data);
                }, "武器分解", "这个武器比较稀有,确定需要进行分解吗?", "取消", "确定");
            }
            else
            {
                SellEquipCmd(data);
            }
        }

        /// <summary>
        /// Sends the sell command for the given _id; on success it shows NetMgr.LastGain as the
        /// reward and redraws the bag and resources.
        /// </summary>
        private void SellEquipCmd(EquipData data)
        {
            EquipSellRequest request = new EquipSellRequest()
            {
                EquipId = data._id
            };
            NetMgr.EquipSellCmd.Send(request, (respone) =>
            {
                TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain, "", "");
                AudioController.Play("sell_goods");
                // Keeps the player on the current page instead of going back to the first page as
                // RefreshData would.
                UpdateCurPage();
                RefreshGoods();
            }, (error) =>
            {
                Debug.LogError(string.Format("EquipSellCmd:{0}====>ID:{1}", error.Msg, data._id));
            });
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            // Clear runs before RefreshData and RefreshGoods, so CurBagItem is null afterward and
            // the stone label comes out blank until an item is picked.
            base.Refresh();
            Clear();
            RefreshData(GameGloble.Role.Equip);
            RefreshGoods();
            // Greys the make button with the same castle level rule that GoMakerView enforces.
            View.BtnGoMake.GetComponent<Image>().color = GameGloble.Role.Castle.All(p => p.Lv < 2) ? Color.gray : Color.white;
        }

        /// <summary>
        /// 刷新装备数据
        /// </summary>
        public void RefreshData(List<EquipData> datas)
        {
            // Shows the selection marker only when the role has any equipment.
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(datas.Count > 0);
            //按照品质降序排列
            List<EquipData> list = datas.OrderByDescending(p => p.Rare).ToList();

            TempEquipDatas = list;//临时装备容器
            View.BagCurPage = 0;//目前的页数，从0开始
            // Gives the zero-based last page index; integer division truncates toward zero, so 0
            // items gives (-1)/8 = 0, 8 items gives 7/8 = 0, and 10 items gives 9/8 = 1, shown as
            // "1/2".
            View.BagMaxPage = ((TempEquipDatas.Count - 1) / View.BagMgr.CountInPage);//每页元素数量,根据TempEquipDatas.Count-1表示从0开始
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);
            // Only the first page's items go to the bag, because RefreshData always resets the
            // view to page 0.
            IEnumerable<EquipData> current = TempEquipDatas.Take(View.BagMgr.CountInPage);
            BagViewMgr.RefreshEquip(current);
        }

        public override void Open()
        {
            base.Open();
            AudioController.Play("openEquipView");
        }

        /// <summary>
        /// Leaving this screen always reopens the main view.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            MainViewMgr.Instance.Open();
        }

        /// <summary>
        /// Empties every detail label and image and drops the selection. ImageIcon and ImageRare
        /// are emptied twice, which makes no difference.
        /// </summary>
        void Clear()
        {
            CurBagItem = null;
            ResMgr.Intance.SetEmpty(View.ImageIcon);
            ResMgr.Intance.SetEmpty(View.ImageRare);
            View.DesName.text = "";
            View.DesCostCoin.text = "";
            View.DesCostStone.text = "";
            View.Item.Clear();
            View.DesName.text = "";
            View.DesFname.text = "";
            View.DesSkillDes1.text = "";
            View.DesSkillDes2.text = "";
            ResMgr.Intance.SetEmpty(View.ImageRare);
            ResMgr.Intance.SetEmpty(View.ImageType);
            ResMgr.Intance.SetEmpty(View.ImageEquipType);
            ResMgr.Intance.SetEmpty(View.ImageIcon);
            ResMgr.Intance.SetEmpty(View.ImageFrame);
        }

        /// <summary>
        /// Rebuilds the sorted list after a sale and keeps the current page, clamping it when the
        /// last page has emptied; with 9 items at 8 per page on page 1, selling one gives max 0, so
        /// the page drops to 0.
        /// </summary>
        void UpdateCurPage()
        {
            List<EquipData> datas = GameGloble.Role.Equip;
            int size = View.BagMgr.CountInPage;
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(datas.Count > 0);
            //按照品质降序排列
            List<EquipData> list = datas.OrderByDescending(p => p.Rare).ToList();

            TempEquipDatas = list;
            //无需赋值,因为currentPage还是原来的
            View.BagMaxPage = ((TempEquipDatas.Count - 1) / View.BagMgr.CountInPage);//每页元素数量,根据TempEquipDatas.Count-1表示从0开始
            if (View.BagCurPage > View.BagMaxPage)//引起当前页数过大,重置为maxpageLevel
            {
                View.BagCurPage = View.BagMaxPage;//目前的页数，从0开始
            }
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);

            // Takes the page's window from the sorted list; page 1 at size 8 covers items 8 to 15.
            IEnumerable<EquipData> current = TempEquipDatas.Skip(View.BagCurPage * size).Take(size);
            BagViewMgr.RefreshEquip(current);
        }

        /// <summary>
        /// Does nothing on the last page; otherwise it drops the selection, so forge and sell act
        /// on nothing until a new slot is picked.
        /// </summary>
        void GoNextPage()
        {
            if (View.BagCurPage >= View.BagMaxPage)
            {
                return;
            }
            CurBagItem = null;
            int size = View.BagMgr.CountInPage;
            View.BagCurPage++;
            View.BagCurPage = Mathf.Min(View.BagCurPage, View.BagMaxPage);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);
            IEnumerable<EquipData> current = TempEquipDatas.Skip(View.BagCurPage * size).Take(size);
            BagViewMgr.RefreshEquip(current);
        }

        /// <summary>
        /// The backward counterpart of GoNextPage; it stops at page 0.
        /// </summary>
        void GoBackPage()
        {
            if (View.BagCurPage <= 0)
            {
                return;
            }
            CurBagItem = null;
            int size = View.BagMgr.CountInPage;
            View.BagCurPage--;
            View.BagCurPage = Mathf.Max(View.BagCurPage, 0);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);
            IEnumerable<EquipData> current = TempEquipDatas.Skip(View.BagCurPage * size).Take(size);
            BagViewMgr.RefreshEquip(current);
        }

        /// <summary>
        /// Ignores empty slots and clicks on the slot that is already selected, so the details are
        /// not rebuilt needlessly.
        /// </summary>
        void SelectItem(BagItem obj)
        {
            if (!obj.HaveData) return;
            if (CurBagItem != null && CurBagItem.Item == obj) return;
            Clear();
            View.BagMgr.ObjSelect.transform.position = obj.transform.position;
            View.BagMgr.ObjSelect.transform.SetParent(obj.transform);
            // After SetParent the marker is the last child, at childCount-1; moving it to
            // childCount-2 places it just below the slot's previous last child, so that child is
            // drawn over it.
            View.BagMgr.ObjSelect.transform.SetSiblingIndex(obj.transform.childCount - 2);
            View.BagMgr.ObjSelect.gameObject.SetActive(true);
            // Maps the clicked slot back to its bag data; the three refreshes after it depend on
            // this being set.
            CurBagItem = BagViewMgr.FindItem(obj);

            RefreshCurEquip();
            RefreshInfo();
            RefreshGoods();
        }

        /// <summary>
        /// 刷新如下信息
        /// </summary>
        public void RefreshInfo()
        {
            // Falls back to the role's first equipment when the selected slot has no id, so the
            // panel still shows an item.
            string _id = CurBagItem.EquipData?._id;
            if (string.IsNullOrEmpty(_id) && GameGloble.Role.Equip != null && GameGloble.Role.Equip.Count > 0)
            {
                _id = GameGloble.Role.Equip[0]._id;
            }
            EquipData data = GameGloble.Role.TryGetEquip(_id);//当前装备的数据
            EquipDefine define = new EquipDefine(data);//生成装备的定义

            //血量和被击
            //如果血量大于0,则显示血量
            if (define.Hp > 0)
            {
                // Items with HP show it in the attack label and switch the visible stat icon. The
                // format "+#;-#;0" gives 5 as "+5", -3 as "-3" and 0 as "0".
                View.Item.DesAtk.text = define.Hp.ToString("+#;-#;0");
                View.ObjProHp.gameObject.SetActiveWhenNeeded(true);
                View.ObjProAtk.gameObject.SetActiveWhenNeeded(false);
            }
            else
            {
                View.Item.DesAtk.text = define.Atk.ToString("+#;-#;0");
                View.ObjProHp.gameObject.SetActiveWhenNeeded(false);
                View.ObjProAtk.gameObject.SetActiveWhenNeeded(true);
            }
            View.Item.DesDef.text = define.Def.ToString("+#;-#;0");
            View.Item.DesSpd.text = define.Spd.ToString("+#;-#;0");
            View.Item.DesMag.text = define.Power.ToString("+#;-#;0");

            View.DesSkillDes1.text = "";
            View.DesSkillDes2.text = "";
            string fname = define.Fname;
            // The title adds "+level" above level 0; for example level 3 gives fname, type and
            // "+3", and level 5 is replaced by "Max" below.
            View.DesFname.text = data.Lv > 0
                ? string.Format("{0}{1}+{2}", fname, define.Type, data.Lv)
                : string.Format("{0}{1}", fname, define.Type);
            //如果为5级.则要显示MAX

            if (data.Lv == 5)
            {
                View.DesFname.text = string.Format("{0}{1}Max", fname, define.Type);
            }

            //如果数量大于0,则进行赋值
            if (define.Skill.Count > 0)
            {
                View.Item.DesSkill1.text = define.Skill[0];
                // A skill entry is "name" or "name:value"; for "X:20", X is looked up in
                // SkillConfigs and 20 replaces {val} in its description. With no matching config
                // only the raw entry is shown.
                string[] skill = define.Skill[0].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                string skillName = skill[0];
                SkillDefine sdef = GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName);
                if (sdef != null)
                {
                    string des = sdef.Des;
                    if (skill.Length > 1)
                    {
                        string repater = des.Replace("{val}", skill[1]);
                        View.DesSkillDes1.text = string.Format("<color=yellow>{0}[{1}]:</color>{2}", skillName, skill[1], repater);
                    }
                    else
                    {
                        View.DesSkillDes1.text = string.Format("<color=yellow>{0}:</color>{1}", skillName, des);
                    }
                }
            }
            //如果数量大于1,则进行赋值
            if (define.Skill.Count > 1)
            {
                // The second skill slot follows the same parsing and lookup as the first.
                View.Item.DesSkill2.text = define.Skill[1];
                string[] skill = define.Skill[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                string skillName = skill[0];
                SkillDefine sdef = GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName);
                if (sdef != null)
                {
                    string des = sdef.Des;
                    if (skill.Length > 1)
                    {
                        string repater = des.Replace("{val}", skill[1]);
                        View.DesSkillDes2.text = string.Format("<color=yellow>{0}[{1}]:</color>{2}", skillName, skill[1], repater);
                    }
                    else
                    {
                        View.DesSkillDes2.text = string.Format("<color=yellow>{0}:</color>{1}", skillName, des);
                    }
                }
            }

        }
        /// <summary>
        /// Returns at once when the role owns no equipment; otherwise it resolves the item the same
        /// way RefreshInfo does.
        /// </summary>
        public void RefreshCurEquip()
        {
            if (GameGloble.Role.Equip.Count == 0) return;
            string _id = CurBagItem.EquipData?._id;
            if (string.IsNullOrEmpty(_id) && GameGloble.Role.Equip != null && GameGloble.Role.Equip.Count>0)
            {
                _id = GameGloble.Role.Equip[0]._id;
            }
            EquipData data = GameGloble.Role.TryGetEquip(_id);//当前装备的数据
            EquipDefine define = new EquipDefine(data);//生成装备的定义

            string name = define.Name;
            string fname = define.Fname;
            var type = define.RuneType;
            string guiId = define.GuidId;
            Rare raerStr = define.MyRare;

            View.DesName.text = string.Format("{0}", name);
            // "∞" marks the max level (5), where no further upgrade cost applies.
            string cost = "∞";
            string stoneCost = "∞";
            if (data.Lv < 5)
            {
                cost = GameGloble.Data.GetGame().EquipLvupCostCoin[(int)define.MyRare] + "";
                // The stone cost uses the current level as its index, the same as in GoForge, so
                // the shown cost matches the checked one.
                stoneCost = GameGloble.Data.GetGame().EquipLvupStoneCost[data.Lv] + "";
            }
            View.DesCostCoin.text = cost;
            View.DesCostStone.text = stoneCost;

            //获取当前的石头类型
            string cutype = "stone_equip_" + define.MyRare.ToString().ToLower();
            ResMgr.Intance.SetSprite(View.ImageCostStoneType, cutype);

            string rareImageName = raerStr.ToString();
            ResMgr.Intance.SetSprite(View.ImageRare, rareImageName);
            ResMgr.Intance.SetSprite(View.ImageType, fname);
            string equiptype = "equiptpye_" + define.Type;

            ResMgr.Intance.SetSprite(View.ImageEquipType, equiptype);
            // Resizes the rarity image to its sprite, because rarity sprites can differ in size.
            View.ImageRare.SetNativeSize();
            ResMgr.Intance.SetSprite(View.ImageIcon, define.ImageId);
            // The frame sprite name ends in the rarity's integer value.
            ResMgr.Intance.SetSprite(View.ImageFrame, "zhuangbei" + (int)raerStr);
        }
    }
}
