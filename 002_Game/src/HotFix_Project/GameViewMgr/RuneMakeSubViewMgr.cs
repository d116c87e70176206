/*
 * Handles a popup that shows one rune definition and lets the player craft it. RefreshData stores
 * the definition in CurShowRuneDefine and fills the name, costs, images and per-slot rows.
 * Hovering a slot row shows that slot's skill description, and the make button checks coin and
 * rune stone against the costs before it sends a RuneMakeRequest. On success the popup closes and
 * the rune make and rune screens are refreshed. Hover and make both read CurShowRuneDefine, so
 * RefreshData has to run before either.
 */
using Game;
using Game.Model;
using Game.Request;
using HotFix_Project.Network;
using System.Linq;
using UnityEngine;
namespace HotFix_Project.GameViewMgr
{
    public class RuneMakeSubViewMgr : ViewMgrBase
    {
        public static RuneMakeSubViewMgr Instance;

        public RuneMakeSubView View;

        public static void Init(RuneMakeSubView view)
        {
            Instance = new RuneMakeSubViewMgr(view);
        }

        public RuneMakeSubViewMgr(RuneMakeSubView view)
        {
            View = view;
            this.BaseView = view;
            EventTriggerListener.Get(View.BtnMaskClose).onClick = Close;
            EventTriggerListener.Get(View.BtnMake).onClick = MakeRune;
            for (int i = 0; i < View.Items.Count; i++)
            {
                var item = View.Items[i];
                // Copies the loop index so each hover handler keeps its own slot number instead of
                // the value the loop variable ends with.
                int iCopy = i;
                EventTriggerListener.Get(item.gameObject).onEnter = (go) =>
                {
                    EnterItem(iCopy);
                };
                EventTriggerListener.Get(item.gameObject).onExit = (go) =>
                {
                    View.DesSkill.text = "";
                };
            }
        }

        /// <summary>
        /// A skill entry is "name" or "name:value". The name finds the skill config, and the value
        /// replaces "{val}" in its description; for example, "Burn:20" with the description "deals
        /// {val} damage" shows "Burn[20]:deals 20 damage". If no config has that name, the text is
        /// left as it was.
        /// </summary>
        void EnterItem(int selectIndex)
        {
            string skillName = CurShowRuneDefine.Skill[selectIndex];
            if (string.IsNullOrEmpty(skillName))
            {
                View.DesSkill.text = "";
                return;
            }
            AudioController.Play("select_fighthero", 0.5f, 0f, 0f);
            var splits = skillName.Split(':').Where(p => !string.IsNullOrEmpty(p)).ToArray();
            var skillname = splits[0];
            var skill = GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillname);
            if (skill != null)
            {
                var des = skill.Des;
                if (splits.Length > 1)
                {
                    var format = des.Replace("{val}", splits[1]);
                    View.DesSkill.text = string.Format("{0}[{1}]:{2}", skillname, splits[1], format);
                }
                else
                {
                    View.DesSkill.text = string.Format("{0}:{1}", skillname, des);
                }
            }
        }

        /// <summary>
        /// Coin is checked before rune stone, so only the first lacking resource is reported and no
        /// request is sent.
        /// </summary>
        void MakeRune(GameObject obj)
        {
            var selectConfig = CurShowRuneDefine;
            if (GameGloble.Role.Coin < selectConfig.CostCoin)
            {
                TipsViewMgr.Instance.ShowFloatTips("金币不足", 2.4f);
                AudioController.Play("提示不足");
                return;
            }
            if (GameGloble.Role.StoneRune < selectConfig.CostStone)
            {
                TipsViewMgr.Instance.ShowFloatTips("资源不足", 2.4f);
                AudioController.Play("提示不足");
                return;
            }
            var makeId = selectConfig.GuidId;
            RuneMakeRequest request = new RuneMakeRequest()
            {
                MakeId = makeId,
            };
            NetMgr.RuneMakeCmd.Send(request, respone =>
            {
                this.Close(null);
                AudioController.Play("sell_plot");
                RuneMakeViewMgr.Instance.RefreshGoods();
                RuneViewMgr.Instance.Refresh();
                // Uses selectConfig, captured before sending, so the reward shown is the rune that
                // was requested even if CurShowRuneDefine changes while waiting.
                TipsViewMgr.Instance.ShowGetRewards(selectConfig.ImageId, selectConfig.Name + selectConfig.Code, 1);
            }, (error) =>
            {
                return;
            });
        }

        public RuneDefine CurShowRuneDefine;

        public void RefreshData(RuneDefine define)
        {
            CurShowRuneDefine = define;
            RefreshCurRune();
        }
        public void RefreshCurRune()
        {
            RuneDefine define = CurShowRuneDefine;
            View.DesSkill.text = "";
            string id = define.GuidId;
            // The shown costs are the rune's own CostCoin and CostStone, the same ones checked in
            // MakeRune.
            var stonecout = define.CostStone;
            var coin = define.CostCoin;
            Rare rare = define.Rare;
            View.DesName.text = string.Format("{0}{1} ({2}号)", define.Name, define.Code, define.Index + 1);
            View.DesCostCoin.text = string.Format("{0}", coin);
            View.DesCostRuneStone.text = string.Format("{0}", stonecout);
            string spriteName = rare.ToString();
            ResMgr.Intance.SetSprite(View.ImageRare, spriteName);
            View.ImageRare.SetNativeSize();
            ResMgr.Intance.SetSprite(View.ImageIcon, id);
            ResMgr.Intance.SetSprite(View.ImageType, define.Type.ToString());
            // The numeric value of Rare picks the frame sprite; for example, a value of 2 gives
            // "mingwen2".
            int j = (int)define.Rare;
            ResMgr.Intance.SetSprite(View.ImageFrame, "mingwen" + j);
            // Fills only as many rows as both the property list and the view have; for example, 3
            // properties and 4 rows fill rows 0 to 2.
            int count = Mathf.Min(define.Property.Count, View.Items.Count);
            for (int i = 0; i < count; i++)
            {
                var item = View.Items[i];
                item.DesTitle.text = define.Titile[i];
                item.DesSkill.text = define.Skill[i];
                var existFight = define.Property[i];
                // The stats are written only when at least four values exist. The format adds a
                // sign, so 5 shows as "+5", -3 as "-3" and 0 as "0".
                if (existFight.Count >= 4)
                {
                    item.DesAtk.text = existFight[0].ToString("+#;-#;0");
                    item.DesDef.text = existFight[1].ToString("+#;-#;0");
                    item.DesSpd.text = existFight[2].ToString("+#;-#;0");
                    item.DesMag.text = existFight[3].ToString("+#;-#;0");
                }
            }
        }
    }
}
