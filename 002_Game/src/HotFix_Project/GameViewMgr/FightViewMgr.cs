/*
 * Drives the battle screen's UI. The constructor wires the view's buttons, and their handlers pass
 * round-end, surrender and auto-fight requests to FightMainMgr. DoStartRoundAni animates the phase
 * banner at each round start. ShowAttackStatePanel seeds the player and enemy tip panels through
 * FightSkillTipsViewRefreshInfo, which records each side's FightHeroData in fields. Later
 * ShowTriggerSkill calls compare against those fields to decide whether to wipe the skill list
 * before animating HP and stacking skill tags. Init must run before Instance is used.
 */
using Assets.zScripts;
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class FightViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Assigned only by Init. It is null before then, and each Init call replaces it with a new
        /// manager bound to the given view.
        /// </summary>
        public static FightViewMgr Instance;
        public FightView View;
        /// <summary>
        /// Player hero currently shown in the skill tips panel. ShowTriggerSkill clears the player
        /// items when a different hero arrives, so stacked counts never mix heroes. The enemy field
        /// below works the same way for the enemy side.
        /// </summary>
        private FightHeroData fightHeroDataPlayer;
        private FightHeroData fightHeroDataEnemy;
        public static void Init(FightView view)
        {
            Instance = new FightViewMgr(view);
        }

        /// <summary>
        /// Assigning onClick replaces any handler already on that listener, so building a second
        /// manager on the same view rebinds the buttons to the new instance.
        /// </summary>
        public FightViewMgr(FightView view)
        {
            View = view;
            BaseView = view;
            //事件初始
            EventTriggerListener.Get(View.BtnRoundEnd).onClick = OnClickEndMyRound;

            EventTriggerListener.Get(View.BtnSetting).onClick = GoSetting;

            EventTriggerListener.Get(View.BtnAutoFight).onClick =GoAutoFight;
            EventTriggerListener.Get(View.HeroInfo.BtnShowSkill).onClick = GoShowHeroInfo;
            // This area reacts on press (onDown) rather than click, and shows a floating tip for
            // 2.4 seconds.
            EventTriggerListener.Get(View.ObjDayAndNightRayCast).onDown=(go)=> {
                TipsViewMgr.Instance.ShowFloatTips("夜间时,所有单位防御力减半", 2.4f);
            };
        }

        /// <summary>
        /// If auto-fight is still on, this goes through GoAutoFight, so the indicator takes
        /// whatever FightMainMgr.GoAutoFight returns. The level gate in GoAutoFight still applies
        /// here.
        /// </summary>
        public void Clear()
        {
            View.AniEndRound.alpha = 0;
            HideHeroInfo();
            HideAttackStatePanel();
            if (FightMainMgr.Instance.AutoFight)
            {
                GoAutoFight(null);
            }
        }
        void OnClickEndMyRound(GameObject obj)
        {
            // While LimitControl is set, this handler does nothing; GoSetting has the same guard.
            if (FightMainMgr.Instance.LimitControl)
            {
                return;
            }
            AudioController.Play("tap_button");
            // Ends the round for every member of the player team.
            foreach (var v in FightMainMgr.Instance.TeamPlayers)
            {
                v.EndMyRound();
            }
        }
        void GoSetting(GameObject obj)
        {
            if (FightMainMgr.Instance.LimitControl)
            {
                return;
            }
            AudioController.Play("tap_button");
            // Only a confirmed dialog (isSuccess true) ends the fight, passing false to FightEnd;
            // cancelling leaves the battle running.
            TipsViewMgr.Instance.ShowDialogWindow((isSuccess)=> {
                if (!isSuccess)
                {
                    return;
                }
                FightMainMgr.Instance.FightEnd(false);
            }, "放弃战斗","确定是要放弃该场战斗么?","取消","确定");
        }
        /// <summary>
        /// 自动战斗
        /// </summary>
        /// <param name="obj"></param>
        void GoAutoFight(GameObject obj)
        {
            // Level gate: a role level below FreeAutoFight shows the unlock tip and changes
            // nothing. For example, needlv 5 with Lv 4 is blocked, while Lv 5 passes.
            int needlv = GameGloble.Data.GetGame().FreeAutoFight;
            if (GameGloble.Role.Lv < needlv)
            {
                TipsViewMgr.Instance.ShowFloatTips($"主角等级达到{ needlv}级解锁,可通过每日任务获取主角经验", 2.4f);
                return;
            }
            AudioController.Play("tap_button");
            bool b = FightMainMgr.Instance.GoAutoFight();
            // The on indicator mirrors the state returned by FightMainMgr rather than flipping
            // locally.
            View.ObjAutoFightOn.SetActive(b);
        }

        private void GoShowHeroInfo(GameObject obj)
        {
            // Needs a current hero. While a tutorial exists and its step is below 3, the detail
            // view stays closed; when there is no tutorial, nothing is blocked.
            if (FightMainMgr.Instance.CurHeroMgr==null)
            {
                return;
            }
            if (TutorialMgr.Instance!=null&& TutorialMgr.Instance.Step<3)
            {
                return;
            }
            AudioController.Play("open_window");
            // Closes this view before opening the detail view, which also stops the close_panel
            // sound.
            Close(null);
            FightHeroDetailViewMgr.Instance.Open();
        }

        /// <summary>
        /// For both true and false, this passes null to ShowHeroInfoPlayer, which hides the hero
        /// info box.
        /// </summary>
        public void ShowBtn(bool b)
        {
            View.BtnRoundEnd.SetActiveWhenNeeded(b);
            ShowHeroInfoPlayer(null);
        }


        /// <summary>
        /// 执行回合开始动画
        /// </summary>
        /// <param name="curIsPlayerPhase"></param>
        /// <param name="finish"></param>
        public void DoStartRoundAni(bool curIsPlayerPhase,Action finish=null)
        {
            // Timeline: the banner fades in over 0.46s and holds 0.8s. It then starts a 0.3s
            // fade-out, and finish runs when that fade ends, about 1.56s after the call. As the
            // fade-out starts, the phase word grows back to 1.16.
            View.AniEndRound.DOFade(1, 0.46f)
                .OnComplete(() =>
                {
                    LeanTween.delayedCall(0.8f, () =>
                    {
                        Vector3 to = Vector3.one *1.16f;
                        View.AniEndRound.DOFade(0, 0.3f).OnComplete(()=>
                        {
                           finish?.Invoke();
                        });
                        if (curIsPlayerPhase)
                        {
                            View.ObjPhaseWordPlayer.transform.DOScale(to, 0.26f);

                        }
                        else
                        {
                            View.ObjPhaseWordEnemy.transform.DOScale(to, 0.26f);
                        }
                    });
                });
            // These steps run at once, while the fade-in plays. The matching phase object is shown
            // and the word snaps to 1.16 then shrinks to 1 over 0.36s.
            if (curIsPlayerPhase)
            {
                AudioController.Play("phase_player");
                View.ObjPhasePlayer.gameObject.SetActiveWhenNeeded(true);
                View.ObjPhaseEnemy.gameObject.SetActiveWhenNeeded(false);
                View.ObjPhaseWordPlayer.transform.localScale = Vector3.one * 1.16f;
                View.ObjPhaseWordPlayer.transform.DOScale(Vector3.one, 0.36f);
            }
            else
            {
                AudioController.Play("phase_enemy");
                View.ObjPhasePlayer.gameObject.SetActiveWhenNeeded(false);
                View.ObjPhaseEnemy.gameObject.SetActiveWhenNeeded(true);
                View.ObjPhaseWordEnemy.transform.localScale = Vector3.one * 1.16f;
                View.ObjPhaseWordEnemy.transform.DOScale(Vector3.one, 0.36f);
            }

        }

        /// <summary>
        /// 展示特技节点信息
        /// </summary>
        public void ShowTriggerSkill(FightHeroData data, bool isAttack, float delay = 0.05f)
        {
            // The work runs after delay (default 0.05s). data is read when the callback fires, so
            // HP and skills reflect that moment.
            LeanTween.delayedCall(delay, () =>
            {
                if (data.IsPlayer)
                {
                    // Reference comparison: a different hero object wipes the previous hero's
                    // stacked skill items before new ones are added.
                    if (fightHeroDataPlayer != data)
                    {

                        View.FightSkillTipsView.ClearPlayerItem();
                        fightHeroDataPlayer = data;
                    }
                    DoHpAni(fightHeroDataPlayer, View.FightSkillTipsView.SliderP, View.FightSkillTipsView.DesCureP, View.FightSkillTipsView.DesDamageP);
                    DoSkillAni(fightHeroDataPlayer, View.FightSkillTipsView.ItemP, isAttack);
                }
                else
                {
                    if (fightHeroDataEnemy != data)
                    {
                        View.FightSkillTipsView.ClearEnemyItem();
                        fightHeroDataEnemy = data;
                    }
                    DoHpAni(fightHeroDataEnemy, View.FightSkillTipsView.SliderE, View.FightSkillTipsView.DesCureE, View.FightSkillTipsView.DesDamageE);
                    DoSkillAni(fightHeroDataEnemy, View.FightSkillTipsView.ItemE, isAttack);

                }
            });
        }

        /// <summary>
        /// Works in two passes over the slots. Active slots whose label contains a tip skill's name
        /// get their count raised, and that skill is taken out of infos. Remaining skills then fill
        /// inactive slots. At most items.Count skills are considered.
        /// </summary>
        private void DoSkillAni(FightHeroData fightHeroData, List<UiSlot> items, bool isAttack)
        {
            // With no tip skills, the slots are left as they are.
            if (fightHeroData.TipSkills.Count==0)
            {
                return;
            }
            List<FightDataInfo> infos = fightHeroData.TipSkills.Take(items.Count).ToList();
            foreach (var v in items.Where(p => p.gameObject.activeSelf))
            {
                string showSkillName = v.DesCount.text;
                FightDataInfo skillData = infos.FirstOrDefault(p => showSkillName.Contains(p.InfoName));
                if (skillData!=null)
                {
                    infos.Remove(skillData);
                    int i = 1;
                    // The count is read from the label length. A 4-character label is a bare name
                    // shown once, so it becomes x2. A 6-character label such as "ABCDx2" has its
                    // last digit added, becoming x3. Other lengths give x1.
                    switch (showSkillName.Length) {
                        case 4:
                            i++;
                            break;
                        case 6:
                            //名字后面为数字
                            string num = showSkillName.Substring(showSkillName.Length - 1, 1);
                            // If the last character is not a digit, the count stays at 1.
                            if (GameHelp.StrIsInt(num))
                            {
                                int val = Convert.ToInt32(num);
                                i += val;
                            }
                            break;
                        default:
                            break;
                    }
                    v.DesCount.text = $"{showSkillName.Substring(0, 4)}x{i}";
                }
            }
            // Fallback icon picked by isAttack. It is used only when the skill's own sprite fails
            // to load.
            string imageName = "buffWord防";
            if (isAttack)
            {
                imageName = "buffWord攻";
            }
            // Inactive slots are free. The number filled is the smaller of free slots and
            // unmatched skills; for example, 3 free slots and 5 skills fill 3, and the other 2 are
            // not shown.
            List<UiSlot> hideSlot = items.Where(p => !p.gameObject.activeSelf).ToList();
            int min = Mathf.Min(hideSlot.Count, infos.Count);
            int defaultPosX = 4;
            int movePosX = 24;
            for (int i = 0; i < min; i++)
            {
                var item = hideSlot[i];
                var v = infos[i];
                // Each new slot starts transparent at x=4. After the icon's punch scale finishes,
                // the slot fades in and slides to x=24 over 0.22s.
                item.CanvasGroup.alpha = 0;
                item.CanvasGroup.transform.localPosition = new Vector3(defaultPosX, 0, 0);

                string Name = v.InfoName;
                string imageNameSkill = v.InfoString;
                Color32 outlineColor = v.InfoColor;
                item.DesCount.text = Name;
                item.DesCount.color = outlineColor;
                item.DesCount.GetComponent<Shadow>().effectColor = outlineColor;
                item.ImageFrame.color = outlineColor;
                // The callback gets false when the skill sprite is unavailable, and the attack or
                // defence fallback is loaded instead.
                ResMgr.Intance.SetSprite(item.ImageType, imageNameSkill, (b) =>
                {
                    if (!b)
                    {
                        ResMgr.Intance.SetSprite(item.ImageType, imageName);

                    }
                });
                item.ImageType.SetNativeSize();
                item.gameObject.SetActive(true);
                item.ImageType.gameObject.SetActive(true);
                // Cancels any running LeanTween on the icon and resets its scale, so a repeated
                // punch starts from 1 rather than mid-tween.
                LeanTween.cancel(item.ImageType.gameObject);
                item.ImageType.gameObject.transform.localScale = Vector3.one;
                LeanTween.scale(item.ImageType.gameObject, Vector3.one * 1.8f, 0.46f).setEase(LeanTween.punch)
                    .setOnComplete(() =>
                    {
                        item.CanvasGroup.DOFade(1, 0.22f);
                        item.CanvasGroup.transform.DOLocalMoveX(movePosX, 0.22f);
                    });
            }
        }

        /// <summary>
        /// The slider's current value acts as the last shown HP. A gap under 0.1 does nothing.
        /// Otherwise the gap is shown as +n or -n and the other label is cleared. For example,
        /// slider 80 and Hp 65 shows "-15" and tweens the slider to 65 over 0.4s.
        /// </summary>
        private void DoHpAni(FightHeroData fighdata, Slider slider, Text desCure, Text desHurt)
        {
            int val = fighdata.Hp;
            int maxhp =fighdata.Maxhp;
            slider.maxValue = maxhp;
            slider.minValue = 0;
            float curVal = slider.value;
            if (System.Math.Abs(curVal - val) < 0.1f)
            {
                return;
            }
            string des = "";
            if (val > curVal)
            {
                desHurt.text = "";
                // The cast truncates a fractional slider value left by an unfinished tween, e.g.
                // 71.6 to 71.
                int add = val - (int)curVal;
                des = $"+{ add}";
                desCure.text = des;
                Vector3 defaultPos = desCure.transform.localPosition;
                // Player labels slide from x -12.4 to 12.4 and enemy labels from 26 to 6, keeping
                // their current y.
                if (fighdata.IsPlayer)
                {
                    desCure.transform.localPosition = new Vector3(-12.4f, defaultPos.y, 0);
                    desCure.transform.DOLocalMoveX(12.4f, 0.36f).SetEase(Ease.OutBack);
                }
                else
                {
                    desCure.transform.localPosition = new Vector3(26, defaultPos.y, 0);
                    desCure.transform.DOLocalMoveX(6, 0.36f).SetEase(Ease.OutBack);
                }
            }
            else
            {
                desCure.text = "";
                int des2 = (int)curVal - val;
                des = $"-{ des2}";
                desHurt.text = des;
                Vector3 defaultPos = desHurt.transform.localPosition;
                if (fighdata.IsPlayer)
                {
                    desHurt.transform.localPosition = new Vector3(-12.4f, defaultPos.y, 0);
                    desHurt.transform.DOLocalMoveX(12.4f, 0.36f).SetEase(Ease.OutBack);
                }
                else
                {
                    desHurt.transform.localPosition = new Vector3(26, defaultPos.y, 0);
                    desHurt.transform.DOLocalMoveX(6, 0.36f).SetEase(Ease.OutBack);
                }
            }
            // Kills any earlier value tween, so the new one starts from where the bar actually is.
            slider.DOKill();
            slider.DOValue(val, 0.4f);
        }

        /// <summary>
        /// 显示英雄信息框
        /// </summary>
        /// <param name="mgr"></param>
        public void ShowHeroInfoPlayer(FightHeroMgr mgr)
        {
            // Passing null just hides the box.
            if (mgr == null)
            {
                HideHeroInfo();
                return;
            }
            RefreshHeroInfoData(mgr.FightHeroData, mgr.Data);
            // All buff icons are hidden first, so icons from a previously shown hero don't linger.
            foreach (Image image in View.HeroInfo.ImagesBuff)
            {
                image.gameObject.SetActiveWhenNeeded(false);
            }
            // The slot index is capped at 4. Buffs past the fifth all write slot 4, and the last
            // one shown wins; both arrays must have at least five entries.
            int i = -1;
            foreach (var data in mgr.FightBuffs)
            {
                i++;
                if (i > 4)
                {
                    i = 4;
                }
                string imageName = "";
                switch (data.Type)
                {
                    case BuffType.POISON:
                        imageName = "buffWord毒";
                        break;
                    case BuffType.PARALYSIS:
                        imageName = "buffWord麻";
                        break;
                    case BuffType.PUNISH:
                        imageName = "buffWord咒";
                        break;
                    case BuffType.FROST:
                        imageName = "buffWord冰";
                        break;
                    case BuffType.FLAME:
                        imageName = "buffWord炎";
                        break;
                    case BuffType.SEAL:
                        imageName = "buffWord封";
                        break;
                    case BuffType.SOLVE:
                        imageName = "buffWord解";
                        break;
                    case BuffType.BLOOD:
                        imageName = "buffWord血";
                        break;
                    case BuffType.REDBLOOD:
                        imageName = "buffWord鲜血";
                        break;
                    case BuffType.DIZZY:
                        imageName = "buffWord晕";
                        break;
                    case BuffType.STONE:
                        imageName = "buffWord石";
                        break;
                    default:break;
                }
                Image image = View.HeroInfo.ImagesBuff[i];
                Text des = View.HeroInfo.DesBuff[i];
                ResMgr.Intance.SetSprite(image, imageName);
                // A positive Val is shown as a number; otherwise the label shows the buff type's
                // enum name.
                if (data.Val > 0)
                {
                    des.text = $"{data.Val}";
                }
                else
                {
                    des.text = $"{data.Type}";
                }

                image.gameObject.SetActiveWhenNeeded(true);
            }
            View.HeroInfo.Show();
        }

        private void RefreshHeroInfoData(FightHeroData fightHeroData, HeroData data)
        {
            // HeroDefine, built from the HeroData, supplies the display name and the ExName used
            // to choose the icon.
            HeroDefine define = new HeroDefine(data);
            View.HeroInfo.DesHp.text = fightHeroData.Hp + "";
            View.HeroInfo.DesAtk.text = $"{fightHeroData.CurDamage}";
            View.HeroInfo.DesDef.text = fightHeroData.Def + "";
            View.HeroInfo.DesSpd.text = fightHeroData.Spd + "";
            View.HeroInfo.DesMag.text = fightHeroData.Power + "";
            View.HeroInfo.DesName.text = define.Name;
            View.HeroInfo.DesCount.text = $"数量:{fightHeroData.Count}";
            // Negative levels are shown as Lv.0.
            int lv = (int)data.Lv;
            if (lv < 0)
            {
                lv = 0;
            }
            View.HeroInfo.DesLv.text = "Lv." + lv;
            View.HeroInfo.SliderHp.maxValue = fightHeroData.Maxhp;
            View.HeroInfo.SliderHp.value = fightHeroData.Hp;
            // The icon source depends on ExName: one specific value uses GuidId, all others use
            // ImageId.
            ResMgr.Intance.SetSprite(View.HeroInfo.ImageIcon, (define.ExName=="小怪")? data.GuidId: data.ImageId);
            ResMgr.Intance.SetSprite(View.HeroInfo.ImageCharacter, data.Character.ToString());
            View.HeroInfo.ImageCharacter.SetNativeSize();
        }
        /// <summary>
        /// 隐藏英雄信息框
        /// </summary>
        public void HideHeroInfo()
        {
            View.HeroInfo.Hide();
        }
        /// <summary>
        /// 显示攻击状态界面
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        public void ShowAttackStatePanel(FightHeroData data1,FightHeroData data2)
        {
            // ShowBtn(false) also hides the hero info box. Each refresh picks its panel by
            // IsPlayer, so two heroes from the same side would fill one panel twice.
            ShowBtn(false);
            View.FightSkillTipsView.Clear();
            FightSkillTipsViewRefreshInfo(data1);
            FightSkillTipsViewRefreshInfo(data2);
            View.FightSkillTipsView.ShowPlayerState(true);
            View.FightSkillTipsView.ShowEnemyState(true);
        }

        /// <summary>
        /// The sliders are set directly without a tween, so the next DoHpAni measures its gap from
        /// this HP. Storing the hero in the field also keeps ShowTriggerSkill from wiping items for
        /// the same hero.
        /// </summary>
        public void FightSkillTipsViewRefreshInfo(FightHeroData data)
        {
            int maxHp= data.Maxhp;
            int curHp = data.Hp;
            string name = data.Config.Name;
            string imagename =data.Config.ImageId;

            if (data.IsPlayer)
            {
                fightHeroDataPlayer = data;
                ResMgr.Intance.SetSprite(View.FightSkillTipsView.ImageIconP, imagename);
                View.FightSkillTipsView.DesNameP.text = name;
                View.FightSkillTipsView.SliderP.maxValue = maxHp;
                View.FightSkillTipsView.SliderP.value = curHp;
            }
            else
            {
                fightHeroDataEnemy = data;
                ResMgr.Intance.SetSprite(View.FightSkillTipsView.ImageIconE, imagename);
                View.FightSkillTipsView.DesNameE.text = name;
                View.FightSkillTipsView.SliderE.maxValue = maxHp;
                View.FightSkillTipsView.SliderE.value = curHp;
            }
        }

        /// <summary>
        /// 隐藏攻击状态界面
        /// </summary>
        public void HideAttackStatePanel()
        {
            // Shows the end-round button again only in the player phase.
            ShowBtn(FightMainMgr.Instance.CurIsPlayerPhase);
            View.FightSkillTipsView.ShowPlayerState(false);
            View.FightSkillTipsView.ShowEnemyState(false);
        }
        public override void Refresh()
        {
            base.Refresh();
           
            // A refresh resets the screen through Clear, which can also switch auto-fight off.
            Clear();
        }
        public override void Open()
        {
            base.Open();
            View.gameObject.SetActive(true);
        }
        public override void Close(GameObject go = null)
        {
            base.Close(go);
            // Stops the close_panel sound, then hides the view object.
            AudioController.Stop("close_panel");
            View.gameObject.SetActive(false);
        }
        /// <summary>
        /// 删除容器
        /// </summary>
        public void ClearStatePanel()
        {
            // Clears the skill tips container without changing the panels' visibility.
            View.FightSkillTipsView.Clear();
        }
    }
}
