/*
 * Drives an item tooltip view. The view stays active and is hidden or shown through its canvas
 * group alpha. Each show call sets alpha to 1, picks which panels are visible, fills them, then
 * moves the whole view. ShowSimpleTip fills the small tip panel, places it above a world object
 * and keeps it on screen. The two Open overloads fill the flip window, either the equip panel from
 * rune or equip data or the goods panel from a shop entry, and then place it beside a UI object.
 */
namespace HotFix_Project.GameViewMgr
{
    using System.Collections.Generic;
    using System.Text;
    using Game;
    using Game.Model;
    using UnityEngine;
    using UnityEngine.UI;

    public class ItemInfoTipsMgr
    {
        private ItemInfoTips View { get; set; }

        /// <summary>
        /// The view is activated once here and hidden by alpha, so later calls only change alpha
        /// and child panels.
        /// </summary>
        public ItemInfoTipsMgr(ItemInfoTips view)
        {
            this.View = view;
            this.View.gameObject.SetActive(true);
            this.View.CanvasGroup.alpha = 0;
        }

        public void ShowSimpleTip(string title, string info, GameObject go)
        {
            this.View.CanvasGroup.alpha = 1;
            this.View.ShopTipsEquip.gameObject.SetActiveWhenNeeded(false);
            this.View.ShopTipsGoods.gameObject.SetActiveWhenNeeded(false);
            this.View.WindowFlip.gameObject.SetActiveWhenNeeded(false);
            this.View.WindowLittleTip.gameObject.SetActiveWhenNeeded(true);
            this.View.DesLittleTipName.text = title;
            this.View.DesLittleTipInfo.text = info;

            // The object's world position goes to screen space through the main camera's
            // WorldToScreenPoint, then into a local point of the tip canvas root, so temp is in
            // canvas-local units.
            var rootRect = TipsViewMgr.Instance.View.CanvasRoot;
            var cam = TipsViewMgr.Instance.View.CurCamera;

            var origin = cam.WorldToScreenPoint(go.transform.position);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rootRect, origin, cam, out var temp);
            //根据物体情况微调
            temp += new Vector2(0, 160);

            var tipRect = this.View.WindowLittleTip.GetComponent<RectTransform>();
            // The clamp is sized from the little tip rect, but the result is assigned to the whole
            // view's position.
            temp = this.FixPos(tipRect, temp);
            this.View.GetComponent<RectTransform>().localPosition = temp;
        }

        /// <summary>
        /// Shifts showPos so that a rect of this size, centred on it, fits inside a box of half the
        /// screen width and height on each side of the origin. Example: screen width 1920, rect
        /// width 400 and x 900 give a right edge of 1100, which is 140 past 960, so x becomes 760.
        /// </summary>
        private Vector2 FixPos(RectTransform rect, Vector2 showPos)
        {
            var selfX = showPos.x;
            var selfY = showPos.y;

            var width = rect.rect.width;
            var height = rect.rect.height;

            var rightPos = selfX + width / 2;
            var leftPos = selfX - width / 2;
            var upPos = selfY + height / 2;
            var downPos = selfY - height / 2;

            // Screen.width and Screen.height are ints, so these bounds use integer division.
            var rightMax = Screen.width / 2;
            var leftMax = -Screen.width / 2;
            var upMax = Screen.height / 2;
            var downMax = -Screen.height / 2;


            if (rightPos > rightMax)
            {
                var min = (rightPos - rightMax);
                selfX -= min;
            }

            if (leftPos < leftMax)
            {
                var min = (leftMax - leftPos);
                selfX += min;
            }

            if (upPos > upMax)
            {
                var min = (upPos - upMax);
                selfY -= min;
            }

            if (downPos < downMax)
            {
                var min = (downMax - downPos);
                selfY += min;
            }

            return new Vector2(selfX, selfY);
        }

        public void Open(ItemInfo info, GameObject go)
        {
            this.View.ShopTipsEquip.gameObject.SetActiveWhenNeeded(false);
            this.View.ShopTipsGoods.gameObject.SetActiveWhenNeeded(false);

            // These are separate ifs rather than else-if. For hero data only an error is logged,
            // so both panels stay hidden, yet ShowInitial still opens the flip window.
            if (info.Data is HeroData)
            {
                Debug.LogError("英雄类型暂时没有实现");
            }

            if (info.Data is RuneData)
            {
                var data = new RuneDefine((RuneData)info.Data);
                var shopEquip = this.View.ShopTipsEquip;
                shopEquip.gameObject.SetActiveWhenNeeded(true);

                // Only the first row of Property is shown, and its four columns fill the attack,
                // defence, magic and speed labels.
                shopEquip.DesAtk.text = data.Property[0][0].ToString();
                shopEquip.DesDef.text = data.Property[0][1].ToString();
                shopEquip.DesMag.text = data.Property[0][2].ToString();
                shopEquip.DesSpd.text = data.Property[0][3].ToString();
                // Index is shown one-based, so Index 0 gives "1号" followed by the type.
                shopEquip.DesName.text = $"{data.Index + 1}号{data.Type}";
                var sb = new StringBuilder();
                foreach (var item in data.Skill)
                {
                    // Null or empty skill entries are skipped so they add no blank lines.
                    if (string.IsNullOrEmpty(item)) continue;


                    sb.AppendLine(item);
                }

                shopEquip.DesSkill.text = sb.ToString();
                ResMgr.Intance.SetSprite(shopEquip.ImageType, data.Type.ToString());
                // Runes have no second icon, so ImageType2 is cleared.
                ResMgr.Intance.SetEmpty(shopEquip.ImageType2);
            }

            if (info.Data is EquipData)
            {
                var data = new EquipDefine((EquipData)info.Data);
                var shopEquip = this.View.ShopTipsEquip;
                shopEquip.gameObject.SetActiveWhenNeeded(true);

                shopEquip.DesAtk.text = data.Atk.ToString();
                shopEquip.DesDef.text = data.Def.ToString();
                shopEquip.DesMag.text = data.Power.ToString();
                shopEquip.DesSpd.text = data.Spd.ToString();
                shopEquip.DesName.text = data.Name;
                var sb = new StringBuilder();
                foreach (var item in data.Skill)
                {
                    if (string.IsNullOrEmpty(item)) continue;


                    sb.AppendLine(item);
                }

                shopEquip.DesSkill.text = sb.ToString();
                ResMgr.Intance.SetSprite(shopEquip.ImageType, data.RuneType.ToString());
                ResMgr.Intance.SetSprite(shopEquip.ImageType2, $"equiptpye_{data.Type}");
            }

            this.ShowInitial(go);
        }

        public void Open(ShopDefine shopConfig, GameObject go)
        {
            this.View.ShopTipsEquip.gameObject.SetActiveWhenNeeded(false);
            this.View.ShopTipsGoods.gameObject.SetActiveWhenNeeded(false);

            var shopGoods = this.View.ShopTipsGoods;
            // The goods panel is switched on with SetActive, unlike the other toggles.
            shopGoods.gameObject.SetActive(true);

            //tops
            shopGoods.DesInfo.text = shopConfig.Des;
            shopGoods.DesName.text = shopConfig.Name;

            // The Gain entry of the shop config is turned into item infos using the global hero,
            // rune and equip configs. The four fixed slots below show at most the first four of
            // them.
            var infos = GameHelper.ToItemInfos(shopConfig.Gain, 
                GameGloble.HeroConfigs, GameGloble.RuneConfigs, GameGloble.EquipConfigs);

            this.SetInfo(0, infos, shopGoods.Image0, shopGoods.DesCount0);
            this.SetInfo(1, infos, shopGoods.Image1, shopGoods.DesCount1);
            this.SetInfo(2, infos, shopGoods.Image2, shopGoods.DesCount2);
            this.SetInfo(3, infos, shopGoods.Image3, shopGoods.DesCount3);

            this.ShowInitial(go);
        }

        /// <summary>
        /// Hides the view by alpha and deactivates both windows. The equip and goods panels keep
        /// their last state.
        /// </summary>
        public void Close()
        {
            this.View.CanvasGroup.alpha = 0;
            this.View.WindowFlip.gameObject.SetActiveWhenNeeded(false);
            this.View.WindowLittleTip.gameObject.SetActiveWhenNeeded(false);
        }

        /// <summary>
        /// Shows the flip window in place of the little tip, then places it next to go.
        /// </summary>
        private void ShowInitial(GameObject go)
        {
            this.View.CanvasGroup.alpha = 1;
            this.View.WindowFlip.gameObject.SetActiveWhenNeeded(true);
            this.View.WindowLittleTip.gameObject.SetActiveWhenNeeded(false);
            this.UpdatePos(go);
        }

        /// <summary>
        /// A slot is shown only when infos has an entry at index. With 2 infos, slots 0 and 1 show
        /// and slots 2 and 3 hide. SetNativeSize runs in both cases.
        /// </summary>
        private void SetInfo(int index, List<ItemInfo> infos, Image img, Text text)
        {
            if (infos.Count > index)
            {
                var info = infos[index];
                img.gameObject.SetActiveWhenNeeded(true);
                text.gameObject.SetActiveWhenNeeded(true);

                ResMgr.Intance.SetSprite(img, info.IconName);
                text.text = info.DisplayCount;
            }
            else
            {
                img.gameObject.SetActiveWhenNeeded(false);
                text.gameObject.SetActiveWhenNeeded(false);
            }
                
            img.SetNativeSize();
        }
        private void UpdatePos(GameObject go)
        {
            {
                //两边必须得一直，不然frame的轴乱了
                this.View.WindowFlip.localScale = new Vector3(1, 1, 1);

                // go must carry a RectTransform here. The scale was reset just above, so this
                // measurement is not mirrored by the previous flip.
                var rect = go.GetComponent<RectTransform>();
                var currTipRect = this.View.WindowFlip.GetComponent<RectTransform>();

                // Half widths of the target and the tip, turned into world-space vectors.
                var rectOffset = rect.TransformVector(Vector3.right * rect.rect.width / 2);
                var currTipOffset = currTipRect.TransformVector(Vector3.right * currTipRect.rect.width / 2);

                var maxWorldPos = Camera.main.ViewportToWorldPoint(new Vector2(1, 1));
                var multi = 1;
                // The tip goes to the right unless the target centre, plus the tip's full width
                // and the target's half width, passes the right edge of the main camera's view. In
                // that case multi is -1 and the tip goes to the left. Example: x 5, tip half 2,
                // target half 1, edge 8 give 5+4+1=10>8, so it flips.
                if (rect.position.x + currTipOffset.x * 2 + rectOffset.x > maxWorldPos.x)
                {
                    multi = -1;
                }

                // The tip is centred one half-width beyond the target's side, then raised one
                // world unit.
                var finalPos = rect.position + rectOffset * multi + currTipOffset * multi + Vector3.up * 1;

                this.View.GetComponent<RectTransform>().position = finalPos;
                // A negative x scale mirrors WindowFlip when placed on the left, so its frame
                // faces the target.
                this.View.WindowFlip.localScale = new Vector3(multi, 1, 1);
            }
        }
    }
}
