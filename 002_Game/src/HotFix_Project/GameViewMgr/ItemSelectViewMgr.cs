/*
 * Runs the hero screen's picker for one equipment or rune slot: it lists the matching owned items
 * a page at a time, compares the selected item with what the hero wears, and sends the equip or
 * unequip request. An empty StrEquipType marks rune mode and a non-empty one marks equipment mode,
 * and Equip, paging and SelectItem all branch on it. The two RefreshData overloads fill the shared
 * state (the filtered lists, the page counters and the slot index) that the other handlers read.
 * Close reloads the hero from the role data before showing the hero screen again.
 */
using Assets.zScripts;
using Game;
using Game.Model;
using Game.Respone;
using Game.Request;

using HotFix_Project.GameViewMgr;
using HotFix_Project.Network;

using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;
namespace HotFix_Project.GameViewMgr
{
    public class ItemSelectViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Singleton that Init replaces on each call; other screens reach this manager through it.
        /// </summary>
        public static ItemSelectViewMgr Instance;
        public ItemSelectView View;
        public EquipType CurEquipType;
        public RuneType CurRuneType;
        /// <summary>
        /// Full filtered and sorted list for the current equipment slot; GoNextPage and GoBackPage
        /// take their pages from it.
        /// </summary>
        public List<EquipData> TempEquipDatas;
        public List<RuneData> TempRuneDatas;
        /// <summary>
        /// The bag entry the player has picked as the replacement. Null means nothing is picked,
        /// and Equip then does nothing. Paging and Clear reset it.
        /// </summary>
        public BagItemData CurBagItem;
        public BagViewMgr BagViewMgr;
        public SelectViewItemMgr CurItem;
        public SelectViewItemMgr ReplaceItem;

        public bool TipRune
        {
            // Only whether the key exists matters, so a stored value of 0 still counts as shown.
            // The key holds the user ID, so each account on a device has its own flag.
            get
            {
                string name = string.Format("{0}-TipRune", Game.GameGloble.Role.UserID);
                if (PlayerPrefs.HasKey(name))
                {
                    return true;
                }
                return false;
            }
            // Any assignment, true or false, writes the key, so the flag can only be turned on.
            set
            {
                string name = string.Format("{0}-TipRune", Game.GameGloble.Role.UserID);
                PlayerPrefs.SetInt(name, 1);
            }
        }
        public static void Init(ItemSelectView view)
        {
            Instance = new ItemSelectViewMgr(view);
        }
        /// <summary>
        /// Wraps the view's bag and both item slots in their own managers, then hooks the paging,
        /// selection and button callbacks to this instance's handlers.
        /// </summary>
        public ItemSelectViewMgr(ItemSelectView view)
        {
            View = view;
            BaseView = view;


            BagViewMgr = new BagViewMgr(View.BagMgr);
            CurItem = new SelectViewItemMgr(View.CurItem);
            ReplaceItem = new SelectViewItemMgr(View.ReplaceItem);

            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;
            View.BagMgr.OnSelectBagItem = SelectItem;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;

            EventTriggerListener.Get(View.BtnEquip).onClick = Equip;
            EventTriggerListener.Get(View.BtnUnEquip).onClick = UnEquip;
        }
        void Equip(GameObject obj)
        {
            if (CurBagItem == null)
            {
                return;
            }

            // Stats are read before the request goes out, so the hero screen can animate from the
            // old values to the new ones once the change is saved. The list order is Atk, Def,
            // Spd, Power, Hp.
            HeroData heroData = HeroViewMgr.Instance.CurBagItem.HeroData;
            HeroDefine oldInfo = new HeroDefine(heroData);
            int oldAtk = oldInfo.Atk;
            int oldDef = oldInfo.Def;
            int oldSpd = oldInfo.Spd;
            int oldPower = oldInfo.Power;
            int oldHp = oldInfo.Hp;
            List<int> oldData = new List<int>() { oldAtk, oldDef, oldSpd, oldPower, oldHp };

            if (!string.IsNullOrEmpty(View.StrEquipType))
            {
                var equipItemData = CurBagItem.EquipData;


                var request = new HeroChangeEquipRequest()
                {
                    EquipId = equipItemData._id,
                    EquipIndex = View.IndexEquip,
                    HeroId = heroData._id
                };

                // On success, Close runs first and reloads the hero from the role data.
                // GoProChangeAni then gets the old stats. Errors are ignored, and the picker stays
                // open.
                NetMgr.HeroChangeEquipCmd.Send(request, respone =>
                {
                    AudioController.Play("equip_weapon");
                    Close(null);
                    HeroViewMgr.Instance.GoProChangeAni(oldData);
                }, error =>
                {
                });
            }
            else
            {
                var itemData = CurBagItem.RuneData;


                var request = new HeroChangeRuneRequest()
                {
                    HeroId = heroData._id,
                    RuneId = itemData._id,
                    RuneIndex = View.IndexRune
                };
                NetMgr.HeroChangeRuneCmd.Send(request, respone =>
                {
                    AudioController.Play("equip_rune");
                    Close(null);
                    HeroViewMgr.Instance.GoProChangeAni(oldData);
                }, onError =>
                {
                });
            }
        }
        void UnEquip(GameObject obj)
        {
            // Runes can't be removed, so the method returns at once in rune mode. The unequip
            // button is also hidden there.
            if (!View.CurItem.HaveData)
            {
                return;
            }
            if (string.IsNullOrEmpty(View.StrEquipType))
            {
                return;
            }

            HeroData heroData = HeroViewMgr.Instance.CurBagItem.HeroData;
            HeroDefine oldInfo = new HeroDefine(heroData);
            int oldAtk = oldInfo.Atk;
            int oldDef = oldInfo.Def;
            int oldSpd = oldInfo.Spd;
            int oldPower = oldInfo.Power;
            int oldHp = oldInfo.Hp;
            List<int> oldData = new List<int>() { oldAtk, oldDef, oldSpd, oldPower, oldHp };


            // Same command as Equip, but no EquipId is set; only the hero and the slot index are
            // sent.
            var request = new HeroChangeEquipRequest()
            {
                HeroId = heroData._id,
                EquipIndex = View.IndexEquip
            };

            NetMgr.HeroChangeEquipCmd.Send(request, respone =>
            {
                AudioController.Play("unequip");
                Close(null);
                HeroViewMgr.Instance.GoProChangeAni(oldData);
            }, error =>
            {
            });
        }
        public override void Refresh()
        {
            // Clear sets both indexes to -1 and only the rune overload sets IndexRune again. So a
            // non-negative IndexRune means the last fill was for runes, and the view is rebuilt in
            // that mode.
            base.Refresh();

            if (View.IndexRune > -1)
            {
                RefreshData(View.IndexRune, CurRuneType);
            }
            else
            {
                RefreshData(View.IndexEquip, CurEquipType);
            }
        }
        public void RefreshData(int index, EquipType type)
        {
            // Clear wipes both slot indexes and type strings first, so the fields set below decide
            // that the view is in equipment mode.
            Clear();
            View.DesTitle.text = "装备选择";
            ResMgr.Intance.SetSprite(View.ReplaceItem.Frame, "zhuangbei0");
            ResMgr.Intance.SetSprite(View.CurItem.Frame, "zhuangbei0");

            string strType = type.ToString();
            View.StrEquipType = strType;
            View.IndexEquip = index;
            CurEquipType = type;
            View.DesTipTpye.text = "所有-" + strType;

            View.DesTipRune.gameObject.SetActive(false);
            HeroData heroData = HeroViewMgr.Instance.CurBagItem.HeroData;
            // Only slots 0 and 1 are handled. Any other index leaves CurItem empty and leaves the
            // unequip button as it was.
            switch (index)
            {
                case 0:
                    if (heroData.Equip1 != null)
                    {

                        CurItem.RefreshEquip(heroData.Equip1);
                        View.BtnUnEquip.SetActive(true);
                    }
                    else
                    {
                        View.BtnUnEquip.SetActive(false);
                    }
                    break;
                case 1:
                    if (heroData.Equip2 != null)
                    {

                        CurItem.RefreshEquip(heroData.Equip2);
                        View.BtnUnEquip.SetActive(true);
                    }
                    else
                    {
                        View.BtnUnEquip.SetActive(false);
                    }
                    break;
            }
            // Keeps only the role's equipment whose config type matches the slot. Sorting by Rare,
            // highest first, is stable, so ties keep inventory order.
            List<EquipData> equipDatas = GameGloble.Role.Equip.Where(p => GameGloble.MapEquipConfigs[p.GuidId].Type == type).ToList();

            equipDatas = equipDatas.OrderByDescending(p => p.Rare).ToList();

            TempEquipDatas = equipDatas;

            View.BagCurPage = 0;
            // The last page index is zero-based. For example, 25 items at 10 per page gives
            // (25-1)/10 = 2, shown as "1/3". Zero items with a page size above 1 give -1/10 = 0,
            // because C# integer division truncates toward zero.
            View.BagMaxPage = (TempEquipDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, (View.BagMaxPage + 1));
            var result = TempEquipDatas.Take(View.BagMgr.CountInPage);

            BagViewMgr.RefreshEquip(result);
            // Shows the worn-item marker only when the slot had an item to load into CurItem.
            View.CurItem.ObjHaveEquip.SetActive(View.CurItem.HaveData);
        }
        public void RefreshData(int index, RuneType type, bool showAll = false)
        {
            Clear();
            // Shows the one-time rune dialog when the flag is unset and the role level is below 1,
            // and sets the flag before opening the dialog.
            if (!TipRune)
            {
                if (GameGloble.Role.Lv < 1)
                {
                    TipRune = true;

                    TipsViewMgr.Instance.ShowDialogWindow(b => { }, "铭文提示", "装备后不可卸下,铭文属于<color=#FF7900FF>消耗品</color>.\nTips:铭文<color=aqua>重铸</color>可以获得其他称号", "知道了", "了解了");

                }
            }
            View.DesTitle.text = "铭文选择";
            ResMgr.Intance.SetSprite(View.ReplaceItem.Frame, "mingwen0");
            ResMgr.Intance.SetSprite(View.CurItem.Frame, "mingwen0");
            // Runes have no unequip, so the button is always hidden in this mode. StrEquipType
            // stays empty from Clear, which puts every other handler into rune mode.
            View.BtnUnEquip.gameObject.SetActive(false);
            string strType = type.ToString();
            View.IndexRune = index;
            HeroData heroData = HeroViewMgr.Instance.CurBagItem.HeroData;
            switch (index)
            {
                case 0:
                    if (heroData.Rune1 != null)
                    {
                        CurItem.RefreshRune(heroData.Rune1);
                    }
                    break;
                case 1:
                    if (heroData.Rune2 != null)
                    {
                        CurItem.RefreshRune(heroData.Rune2);
                    }
                    break;
            }
            View.DesTipTpye.text = "所有-" + strType;
            View.DesTipRune.gameObject.SetActive(true);
            List<RuneData> runeDatas;
            // showAll lists every rune the role owns. Otherwise a rune is kept only when its
            // config Name equals the enum name. Either way, the ToList after sorting gives a new
            // list rather than the role's own list.
            if (showAll)
            {
                // In show-all mode StrRuneType holds the general label, but the type text above
                // already shows the enum name.
                strType = "铭文";
                View.StrRuneType = strType;
                CurRuneType = type;
                runeDatas = GameGloble.Role.Rune;
            }
            else
            {
                View.StrRuneType = strType;
                CurRuneType = type;
                runeDatas = GameGloble.Role.Rune.Where(p => GameGloble.MapRuneConfigs[p.GuidId].Name  == strType).ToList();
            }
            runeDatas = runeDatas.OrderByDescending(p => p.Rare).ToList();
            TempRuneDatas = runeDatas;
            View.BagCurPage = 0;
            View.BagMaxPage = (TempRuneDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, (View.BagMaxPage + 1));
            var result = TempRuneDatas.Take(View.BagMgr.CountInPage);
            BagViewMgr.RefreshRune(result);
            View.CurItem.ObjHaveEquip.SetActive(View.CurItem.HaveData);
        }
        public override void Open()
        {
            base.Open();
            // Hides the hero screen while the picker is up. Close shows it again.
            HeroViewMgr.Instance.View.gameObject.SetActive(false);
        }
        public override void Close(GameObject go)
        {
            base.Close(go);


            // The hero record is looked up again by _id in GameGloble.Role.Hero, so the hero
            // screen redraws from the role's current list rather than the object it held before.
            // List.Find returns null if no hero matches.
            var old = HeroViewMgr.Instance.CurBagItem.HeroData;
            HeroViewMgr.Instance.CurBagItem.HeroData = GameGloble.Role.Hero.Find(r => r._id == old._id);
            HeroViewMgr.Instance.UpdataBagData(GameGloble.Role.Hero);
            HeroViewMgr.Instance.RefreshCurHero();
            HeroViewMgr.Instance.UpdateBagRedTips();
            HeroViewMgr.Instance.View.gameObject.SetActive(true);
        }
        void Clear()
        {
            // -1 and empty strings are the "no mode" values. Refresh and the mode checks in the
            // other handlers rely on them.
            View.IndexEquip = -1;
            View.StrEquipType = "";
            View.IndexRune = -1;
            View.StrRuneType = "";
            CurBagItem = null;
            TempEquipDatas = null;
            TempRuneDatas = null;
            CurItem.Clear();
            ReplaceItem.Clear();
            // Removes any up or down arrows left from an earlier comparison.
            foreach (var item in View.AllObjUpDown)
            {
                ResMgr.Intance.SetEmpty(item);
            }
        }

        void GoNextPage()
        {
            // Stops at the last page. The Min clamp below keeps the page in range as well.
            if (View.BagCurPage >= View.BagMaxPage)
            {
                return;
            }
            // Dropping the selection means Equip can't send an item the player can no longer see
            // on the page.
            CurBagItem = null;
            int countPage = View.BagMgr.CountInPage;
            View.BagCurPage++;
            View.BagCurPage = Mathf.Min(View.BagCurPage, View.BagMaxPage);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, (View.BagMaxPage + 1));
            if (!string.IsNullOrEmpty(View.StrEquipType))
            {
                // Page p covers items p*size up to p*size+size-1. For example, page 2 at 10 per
                // page skips 20 items and takes items 20 to 29, or fewer at the end.
                var result = TempEquipDatas.Skip(View.BagCurPage * countPage).Take(countPage);

                BagViewMgr.RefreshEquip(result);

            }
            else
            {
                var result = TempRuneDatas.Skip(View.BagCurPage * countPage).Take(countPage);
                BagViewMgr.RefreshRune(result);
            }
        }
        void GoBackPage()
        {
            // Stops at the first page, mirroring GoNextPage.
            if (View.BagCurPage <= 0)
            {
                return;
            }
            CurBagItem = null;

            int countPage = View.BagMgr.CountInPage;
            View.BagCurPage--;
            View.BagCurPage = Mathf.Max(View.BagCurPage, 0);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, (View.BagMaxPage + 1));
            if (!string.IsNullOrEmpty(View.StrEquipType))
            {
                var result = TempEquipDatas.Skip(View.BagCurPage * countPage).Take(countPage);

                BagViewMgr.RefreshEquip(result);

            }
            else
            {

                var result = TempRuneDatas.Skip(View.BagCurPage * countPage).Take(countPage);
                BagViewMgr.RefreshRune(result);
            }

        }
        void SelectItem(BagItem obj)
        {
            // Empty slots and a second click on the current selection are ignored, so a re-click
            // doesn't clear and redraw the comparison.
            if (!obj.HaveData)
            {
                return;
            }
            if (CurBagItem != null)
            {
                if (CurBagItem.Item == obj)
                {
                    return;
                }

            }
            foreach (var item in View.AllObjUpDown)
            {
                ResMgr.Intance.SetEmpty(item);
            }

            ReplaceItem.Clear();
            // Moves the shared selection marker into the clicked slot. Once reparented, the marker
            // is the last child, and index childCount-2 puts it just before the slot's previous
            // last child. For example, with 4 children it gets index 2.
            View.BagMgr.ObjSelect.transform.SetParent(obj.transform);
            View.BagMgr.ObjSelect.transform.localPosition = Vector3.zero;
            View.BagMgr.ObjSelect.transform.SetSiblingIndex( obj.transform.childCount-2);

            // The bag manager maps the clicked widget back to its data entry.
            CurBagItem = BagViewMgr.FindItem(obj);
            if (!string.IsNullOrEmpty(View.StrEquipType))
            {
                var equipData = CurBagItem.EquipData;
                ReplaceItem.RefreshEquip(equipData);
                // Arrows are compared only when the slot already holds an item; with an empty
                // slot, only the candidate is shown.
                if (View.CurItem.HaveData)
                {
                    var leftInfo = new EquipDefine(CurItem.EquipData);
                    var right = new EquipDefine(equipData);
                    ShowObjUpDown(leftInfo.Atk, right.Atk, ProType.攻击);
                    ShowObjUpDown(leftInfo.Def, right.Def, ProType.防御);
                    ShowObjUpDown(leftInfo.Spd, right.Spd, ProType.速度);
                    ShowObjUpDown(leftInfo.Power, right.Power, ProType.魔力);
                    // HP shares the attack row, which shows it only for equipment with any HP.
                    if (leftInfo.Hp > 0 || right.Hp > 0)
                    {
                        ShowObjUpDown(leftInfo.Hp, right.Hp, ProType.气血);
                    }
                }
            }
            else
            {
                var equipData = CurBagItem.RuneData;
                ReplaceItem.RefreshRune(equipData);
                if (View.CurItem.HaveData)
                {
                    var leftDefine = CurItem.RuneData;
                    var leftInfo = new RuneDefine(leftDefine);
                    var right = new RuneDefine(equipData);


                    // A rune's stats come from the Property row picked by that rune's own
                    // TitleIndex. Each row is read as four values in the order attack, defence,
                    // speed and power.
                    var leftPro = leftInfo.Property[(int)leftDefine.TitleIndex];
                    var rightPro = right.Property[(int)equipData.TitleIndex];
                    ShowObjUpDown(leftPro[0], rightPro[0],  ProType.攻击);
                    ShowObjUpDown(leftPro[1], rightPro[1],  ProType.防御);
                    ShowObjUpDown(leftPro[2], rightPro[2],  ProType.速度);
                    ShowObjUpDown(leftPro[3], rightPro[3], ProType.魔力);
                }
            }
        }
        /// <summary>
        /// Chooses the arrow image for the stat, then sets its sprite from the right (candidate)
        /// value against the left (worn) value. Higher gives jiantou2, lower gives jiantou3, and
        /// equal clears the image. The three checks exclude each other, so exactly one applies.
        /// </summary>
        void ShowObjUpDown(int leftval, int rightval, ProType type)
        {
            Image img;
            switch (type)
            {
                case ProType.攻击:
                    img = View.ObjAtk;
                    break;
                case ProType.防御:
                    img = View.ObjDef;
                    break;
                case ProType.速度:
                    img = View.ObjSpd;
                    break;
                case ProType.魔力:
                    img = View.ObjMag;
                    break;
                // HP and any unknown stat use the attack image, so a later call overwrites the
                // attack arrow.
                case ProType.气血:
                    img = View.ObjAtk;
                    break;
                default:
                    img = View.ObjAtk;
                    break;
            }
            if (rightval > leftval)
            {
                ResMgr.Intance.SetSprite(img, "jiantou2");
            }

            if (rightval == leftval)
            {
                ResMgr.Intance.SetEmpty(img);
            }
            if (rightval < leftval)
            {
                ResMgr.Intance.SetSprite(img, "jiantou3");
            }

        }
    }
}
