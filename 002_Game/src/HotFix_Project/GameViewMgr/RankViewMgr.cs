/*
 * Drives a ranking screen that can show one of three boards: per-stage boss score ranks, boss
 * progress ranks and arena ranks. Each public Update method first calls Clear and writes its own
 * header tips. It then fills the player's own row (RankItemSelf) from local role data and sends a
 * network request. In the reply callback it refills the player's row and the shared Items list
 * through ViewHelper.RefreshList. All three boards reuse the same RankItem rows and set the stage
 * and score captions per board; closing the screen reopens the arena or tavern screen depending on
 * GameGloble.ArenakViewIsOpen.
 */
using Game;
using Game.Model;
using Game.Request;
using HotFix_Project.Fight;
using HotFix_Project.Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class RankViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Static singleton, replaced each time Init runs.
        /// </summary>
        public static RankViewMgr Instance;
        public RankView View;

        public static void Init(RankView view)
        {
            Instance = new RankViewMgr(view);
        }

        public RankViewMgr(RankView view)
        {
            View = view;
            this.BaseView = view;
            // The back button goes to the overridden Close, so leaving this screen also reopens
            // the screen behind it.
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
        }

        /// <summary>
        /// Hides every list row and blanks all five tip texts, so content from a board shown
        /// earlier does not linger while a different board waits for its reply.
        /// </summary>
        public void Clear()
        {
            foreach (var item in View.Items)
            {
                item.gameObject.SetActiveWhenNeeded(false);
            }
            View.DesTip0.text = "";
            View.DesTip1.text = "";
            View.DesTip2.text = "";
            View.DesRewardTip0.text = "";
            View.DesRewardTip1.text = "";
        }
        /// <summary>
        /// Header tips per board; each Update method writes its own three into DesTip0 to DesTip2.
        /// </summary>
        static readonly string RankScoreTip0 = "每天凌晨结算,结算后积分清空,奖励通过邮件获取 ↓";
        static readonly string RankScoreTip1 = "前30名奖励:";
        static readonly string RankScoreTip2 = "前10名奖励:";

        static readonly string RankBossTip0 = "";
        static readonly string RankBossTip1 = "";
        static readonly string RankBossTip2 = "";

        static readonly string RankArenaTip0 = "";
        static readonly string RankArenaTip1 = "";
        static readonly string RankArenaTip2 = "";

        /// <summary>
        /// Captions placed before the stage and score values on the two boss-based boards.
        /// </summary>
        static readonly string TipTextBoss = "通关boss:";
        static readonly string TipTextScore = "通关得分:";

        /// <summary>
        /// Captions used on arena rows instead, where the stage slot holds team fight points and
        /// the score slot holds arena points.
        /// </summary>
        static readonly string TipTextBoss2 = "队伍战力:";
        static readonly string TipTextScore2 = "竞技积分:";

        /// <summary>
        /// Shows the score ranking of one stage of the given tavern. The stage's two reward strings
        /// are turned into text and written to DesRewardTip0 and DesRewardTip1 before the request
        /// is sent, so those lines are visible while the reply is pending.
        /// </summary>
        public void UpdateScoreRank(TavernDefine tavernDefine)
        {
            Clear();
            var stageDefines = GameGloble.Data.Stage.Where(p => p.TavernManId == tavernDefine.GuidId).ToList();
            // Takes the last stage of this tavern in the order of GameGloble.Data.Stage; for
            // example, with three matching stages the one at index 2 is used.
            var stageDefine = stageDefines[stageDefines.Count - 1];
            var stageId = stageDefine.GuidId;
           
            View.DesTip0.text = RankScoreTip0;
            View.DesTip1.text = RankScoreTip1;
            View.DesTip2.text = RankScoreTip2;
            var reward1 = stageDefine.RankReward1;
            var reward2 = stageDefine.RankReward2;
            var reward11 = FightHelp.GetRewardInfo(reward1);
            var reward22 = FightHelp.GetRewardInfo(reward2);
            var reward11Str = "";
            var reward22Str = "";
            // Each reward becomes "Name." or, when its count is above one, "NamexCount."; for
            // example, rewards (Gold, 500) and (Key, 1) give "Goldx500.Key.".
            foreach (var item in reward11)
            {
                if (item.Count > 1)
                {
                    reward11Str += string.Format("{0}x{1}.", item.Name, item.Count);
                }
                else
                {
                    reward11Str += string.Format("{0}.", item.Name);
                }
            }
            foreach (var item in reward22)
            {
                if (item.Count > 1)
                {
                    reward22Str += string.Format("{0}x{1}.", item.Name, item.Count);
                }
                else
                {
                    reward22Str += string.Format("{0}.", item.Name);
                }
            }

            View.DesRewardTip0.text = reward11Str;
            View.DesRewardTip1.text = reward22Str;
            // The stage id is sent so the server returns ranks for this one stage; the reply's
            // list feeds both the player's own row and the list rows.
            NetMgr.GetBossRankCmd.Send(new GetBossRankRequest() { Stage = stageId }, (respone) =>
            {
                var datas = respone.Ranks;

                UpdateMyRankInfo(datas, tavernDefine, stageId);
                ViewHelper.RefreshList(View.Items, datas, (RankItem view, BossRankData data) =>
                {
                    // Every row shows the same boss number because the whole board belongs to one
                    // tavern's stage.
                    view.DesBossNum.text = string.Format("{0}号Boss", tavernDefine.Num);
                    var name = data.NickName;
                    if (string.IsNullOrEmpty(name))
                    {
                        name = string.Format("ID:{0}", data.UserId);
                    }
                    view.DesName.text = name;
                    view.DesTextStage.text = TipTextBoss;
                    view.DesTextScore.text = TipTextScore;
                    view.DesScore.text = data.Score.ToString();
                    // Rank is zero-based in the data, so rank 0 is shown as 1.
                    view.DesRank.text = string.Format("{0}", data.Rank + 1);
                    ResMgr.Intance.SetSprite(view.Icon, data.Icon);
                    ViewHelper.RefreshList(view.TeamItems, data.Heros, (item, itemData) =>
                    {
                        var heroDefine = new HeroDefine(itemData.GuidId);
                        item.DesCountTextPro.text = string.Format("{0}", itemData.Count);
                        ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                        // Hides all star icons first and then shows the first Star of them, so a
                        // reused item keeps no stars from an earlier fill; for example, Star 3
                        // shows icons 0 to 2.
                        foreach (var im in item.IconList)
                        {
                            im.gameObject.SetActiveWhenNeeded(false);
                        }
                        for (int i = 0; i < itemData.Star; i++)
                        {
                            item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                        }
                    }, true);
                }, true);
            });
        }

        /// <summary>
        /// Fills the player's own row for the score board. It resets the row from role data, then
        /// looks for the player in the reply by comparing each entry's UserId with the role's
        /// UserID as a string. When the player is not among the entries, it falls back to the score
        /// that FightHelp keeps for this stage.
        /// </summary>
        void UpdateMyRankInfo(List<BossRankData> datas, TavernDefine tavernDefine, string stage)
        {
            var name = GameGloble.Role.NickName;
            if (string.IsNullOrEmpty(name))
            {
                name = string.Format("ID:{0}", GameGloble.Role.UserID);
            }
            View.RankItemSelf.DesName.text = name;
            View.RankItemSelf.DesScore.text = "";
            View.RankItemSelf.DesBossNum.text = "";
            View.RankItemSelf.DesRank.text = "";
            View.RankItemSelf.DesBossNum.text = string.Format("{0}号Boss", tavernDefine.Num);
            View.RankItemSelf.DesTextStage.text = TipTextBoss;
            View.RankItemSelf.DesTextScore.text = TipTextScore;
            foreach (var item in View.RankItemSelf.TeamItems)
            {
                item.Clear();
            }
            ResMgr.Intance.SetSprite(View.RankItemSelf.Icon, GameGloble.Role.IconImageId);
            // With no entries there is nothing to match and no date to compare, so the row keeps
            // only the name, icon, boss number and captions.
            if (datas == null || datas.Count == 0)
            {
                return;
            }
            var data = datas.FirstOrDefault(p => p.UserId == GameGloble.Role.UserID.ToString());
            if (data != null)
            {
                View.RankItemSelf.DesScore.text = data.Score.ToString();
                View.RankItemSelf.DesRank.text = string.Format("{0}", data.Rank + 1);
                ResMgr.Intance.SetSprite(View.RankItemSelf.Icon, data.Icon);
                ViewHelper.RefreshList(View.RankItemSelf.TeamItems, data.Heros, (item, itemData) =>
                {
                    var heroDefine = new HeroDefine(itemData.GuidId);
                    item.DesCountTextPro.text = string.Format("{0}", itemData.Count);
                    ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                    foreach (var im in item.IconList)
                    {
                        im.gameObject.SetActiveWhenNeeded(false);
                    }
                    for (int i = 0; i < itemData.Star; i++)
                    {
                        item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                    }
                }, true);
          }
            else
            {
                // When the player is not in the list, a locally kept score is shown only if it is
                // from a later day than the first entry.
                var date = datas[0].Time.Date;
                // For example, a saved score dated one day after the first entry's date is shown
                // with rank ">50", while one from the same day is not, and the row stays blank.
                var score = FightHelp.GetMyBossRankScore(stage);
                if (score != null && score.Time.Date > date)
                {
                    View.RankItemSelf.DesScore.text = string.Format("{0}", score.Score);
                    View.RankItemSelf.DesRank.text = ">50";
                    ViewHelper.RefreshList(View.RankItemSelf.TeamItems, score.Heros, (item, itemData) =>
                    {
                        var heroDefine = new HeroDefine(itemData.GuidId);
                        item.DesCountTextPro.text = string.Format("{0}", itemData.Count);
                        ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                        foreach (var im in item.IconList)
                        {
                            im.gameObject.SetActiveWhenNeeded(false);
                        }
                        for (int i = 0; i < itemData.Star; i++)
                        {
                            item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                        }
                    }, true);
                }
            }
        }
        /// <summary>
        /// Shows the boss progress ranking. The player's row is filled first from the ranks kept
        /// from the previous reply, then the list and the player's row are filled again when the
        /// new reply arrives.
        /// </summary>
        public void UpdateBossRank()
        {
            Clear();
            View.DesTip0.text = RankBossTip0;
            View.DesTip1.text = RankBossTip1;
            View.DesTip2.text = RankBossTip2;
            UpdateMyBossProcessInfo();
            NetMgr.GetBossProgressRankCmd.Send(new GetBossProgressRankRequest(), (rankData) =>
            {
                // Sorting by RankIndex before caching makes the list order follow rank order. The
                // cache in GameGloble.BossProgressRanks is what UpdateMyBossProcessInfo reads.
                GameGloble.BossProgressRanks = rankData.Ranks.OrderBy(r => r.RankIndex).ToList();
                UpdateMyBossProcessInfo();
                ViewHelper.RefreshList(View.Items, GameGloble.BossProgressRanks, (view, data) =>
                {

                    // A boss progress entry holds only a stage index, so the boss number is found
                    // by building "stage{index}", reading that stage's TavernManId, and then that
                    // tavern's Num; for example, StageIndex 7 looks up "stage7".
                    string stageId = string.Format("stage{0}", data.StageIndex);
                    var TavernManId = GameGloble.Data.Stage.Find(p => p.GuidId == stageId).TavernManId;
                    var tavernDefine = GameGloble.Data.Tavern.Find(p => p.GuidId == TavernManId);
                    view.DesBossNum.text = string.Format("{0}号Boss", tavernDefine.Num);
                    var name = data.NickName;
                    if (string.IsNullOrEmpty(name))
                    {
                        name = string.Format("ID:{0}", data.RoleId);
                    }
                    view.DesName.text = name;
                    view.DesTextStage.text = TipTextBoss;
                    view.DesTextScore.text = TipTextScore;
                    view.DesScore.text = data.Score.ToString();
                    view.DesRank.text = string.Format("{0}", data.RankIndex + 1);
                    ResMgr.Intance.SetSprite(view.Icon, data.ImageIcon);
                    ViewHelper.RefreshList(view.TeamItems, data.Heros, (item, itemData) =>
                    {
                        // Hero slots with no GuidId return before any text or sprite is set on the
                        // item.
                        if (string.IsNullOrEmpty(itemData.GuidId))
                        {
                            return;
                        }
                        var heroDefine = new HeroDefine(itemData.GuidId);
                        item.DesCountTextPro.text = string.Format("{0}",itemData.Count);
                        ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                        foreach (var im in item.IconList)
                        {
                            im.gameObject.SetActiveWhenNeeded(false);
                        }
                        for (int i = 0; i < itemData.Star; i++)
                        {
                            item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                        }
                    },true);
                }, true);
            });
        }
     
        /// <summary>
        /// Fills the player's row for the boss progress board. It first shows the role's
        /// MaxStageScore with rank "&gt;50", plus the boss number of stage{MaxStage} when that
        /// stage exists. It then takes score, rank, icon and team from the cached BossProgressRanks
        /// entry whose RoleId matches the role's UserID.
        /// </summary>
        void UpdateMyBossProcessInfo()
        {
            var name = GameGloble.Role.NickName;
            if (string.IsNullOrEmpty(name))
            {
                name = string.Format("ID:{0}", GameGloble.Role.UserID);
            }
            View.RankItemSelf.DesName.text = name;
            View.RankItemSelf.DesScore.text = "";
            View.RankItemSelf.DesBossNum.text = "";
            View.RankItemSelf.DesTextStage.text = TipTextBoss;
            View.RankItemSelf.DesTextScore.text = TipTextScore;
            View.RankItemSelf.DesRank.text = ">50";
            View.RankItemSelf.DesScore.text = string.Format("{0}", GameGloble.Role.MaxStageScore);
            var maxStage = GameGloble.Role.MaxStage;
            string stageId = string.Format("stage{0}", maxStage);

            // When no stage has the id built from MaxStage, the lookup is skipped and DesBossNum
            // stays blank.
            if (GameGloble.Data.Stage.Find(p => p.GuidId == stageId) != null)
            {

                var TavernManId = GameGloble.Data.Stage.Find(p => p.GuidId == stageId).TavernManId;
                var tavernDefine = GameGloble.Data.Tavern.Find(p => p.GuidId == TavernManId);
                View.RankItemSelf.DesBossNum.text = string.Format("{0}号Boss", tavernDefine.Num);
            }
            ResMgr.Intance.SetSprite(View.RankItemSelf.Icon, GameGloble.Role.IconImageId);
            foreach (var item in View.RankItemSelf.TeamItems)
            {
                item.Clear();
            }
            var data = GameGloble.BossProgressRanks.FirstOrDefault(p => p.RoleId == GameGloble.Role.UserID.ToString());
            // Without a cached entry for the player, the row keeps the role's own MaxStageScore
            // and the ">50" rank set above.
            if (data == null)
            {
                return;
            }
            View.RankItemSelf.DesScore.text = data.Score.ToString();
            View.RankItemSelf.DesRank.text = string.Format("{0}", data.RankIndex + 1);
            ResMgr.Intance.SetSprite(View.RankItemSelf.Icon, data.ImageIcon);
            ViewHelper.RefreshList(View.RankItemSelf.TeamItems, data.Heros, (item, itemData) =>
            {
                var heroDefine = new HeroDefine(itemData.GuidId);
                item.DesCountTextPro.text = string.Format("{0}", itemData.Count);
                ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                foreach (var im in item.IconList)
                {
                    im.gameObject.SetActiveWhenNeeded(false);
                }
                for (int i = 0; i < itemData.Star; i++)
                {
                    item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                }
            },true);
        }

        /// <summary>
        /// Shows the arena ranking. The player's row is first filled from local arena data. The
        /// reply then changes only its score and rank, so the team and fight points stay those of
        /// the role's own arena team.
        /// </summary>
        public void UpdateArenaRank()
        {
            Clear();
            View.DesTip0.text = RankArenaTip0;
            View.DesTip1.text = RankArenaTip1;
            View.DesTip2.text = RankArenaTip2;
            UpdateMyArenaInfo();
            NetMgr.ArenaGetRankCmd.Send(new ArenaGetRankRequest(), (respone) =>
            {
                var myrank = respone.Ranks.FirstOrDefault(p => p.RoleId == GameGloble.Role.UserID.ToString());
                if (myrank != null)
                {
                    View.RankItemSelf.DesScore.text = string.Format("{0}", myrank.Score);
                    View.RankItemSelf.DesRank.text = string.Format("{0}", myrank.RankIndex + 1);
                }
                // Arena rows show the team's fight points in the DesBossNum slot and hero levels
                // instead of counts; this list call passes false to RefreshList, while the other
                // boards pass true.
                ViewHelper.RefreshList(View.Items, respone.Ranks, (view, data) =>
                {
                    var name = data.NickName;
                    // Falls back to the bare RoleId, without the "ID:" prefix used for names
                    // elsewhere in this class.
                    if (string.IsNullOrEmpty(data.NickName))
                    {
                        name = data.RoleId;
                    }
                    view.DesName.text = name;
                    view.DesTextStage.text = TipTextBoss2;
                    view.DesTextScore.text = TipTextScore2;
                    view.DesRank.text = string.Format("{0}", data.RankIndex+1);
                    view.DesScore.text = string.Format("{0}", data.Score);
                    var TeamLeagueDefense = FightHelp.GetTeamFightPoint(data.Heros);
                    view.DesBossNum.text = string.Format("{0}", TeamLeagueDefense);
                    ResMgr.Intance.SetSprite(view.Icon, data.ImageIcon);
                    ViewHelper.RefreshList(view.TeamItems, data.Heros, (item, itemData) =>
                    {
                        var heroDefine = new HeroDefine(itemData.GuidId);
                        item.DesCountTextPro.text = string.Format("Lv.{0}", itemData.Lv);
                        ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                        foreach (var im in item.IconList)
                        {
                            im.gameObject.SetActiveWhenNeeded(false);
                        }
                        for (int i = 0; i < itemData.Star; i++)
                        {
                            item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                        }
                    },true);
                },false);
            });
        }
      
        /// <summary>
        /// Fills the player's arena row from GameGloble.Role: the arena score, the fight points of
        /// GetArenaHeros, and one team item per ArenaTeam member. The rank stays blank until the
        /// reply sets it.
        /// </summary>
        void UpdateMyArenaInfo()
        {
            var name = GameGloble.Role.NickName;
            if (string.IsNullOrEmpty(name))
            {
                name = string.Format("ID:{0}", GameGloble.Role.UserID);
            }
            View.RankItemSelf.DesName.text = name;
            View.RankItemSelf.DesScore.text = "";
            View.RankItemSelf.DesTextStage.text = TipTextBoss2;
            View.RankItemSelf.DesTextScore.text = TipTextScore2;
            View.RankItemSelf.DesRank.text = "";
            View.RankItemSelf.DesScore.text = string.Format("{0}", GameGloble.Role.ArenaScore);
            ResMgr.Intance.SetSprite(View.RankItemSelf.Icon, GameGloble.Role.IconImageId);
            foreach (var item in View.RankItemSelf.TeamItems)
            {
                item.Clear();
            }

            List<ArenaTeamMember> team = GameGloble.Role.ArenaTeam;
            int TeamLeagueDefense = FightHelp.GetTeamFightPoint(GameGloble.Role.GetArenaHeros());
            View.RankItemSelf.DesBossNum.text = string.Format("{0}", TeamLeagueDefense);
            ViewHelper.RefreshList(View.RankItemSelf.TeamItems, team, (item, itemData) =>
            {
                // A team member holds only a HeroId, so level and stars come from the role's owned
                // hero with that GuidId; a member with no such hero is skipped.
                var data = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == itemData.HeroId);
                if (data == null)
                {
                    return;
                }
                var heroDefine = new HeroDefine(itemData.HeroId);
                item.DesCountTextPro.text = string.Format("Lv.{0}", data.Lv);
                ResMgr.Intance.SetSprite(item.ImageIcon, heroDefine.ImageId);
                foreach (var im in item.IconList)
                {
                    im.gameObject.SetActiveWhenNeeded(false);
                }
                for (int i = 0; i < data.Star; i++)
                {
                    item.IconList[i].gameObject.SetActiveWhenNeeded(true);
                }
            }, true);
        }

        /// <summary>
        /// After the base close, returns to the arena screen when it is marked open, otherwise to
        /// the tavern screen.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            if (GameGloble.ArenakViewIsOpen)
            {
                ArenaViewMgr.Instance.Open();
            }
            else
            {
                TavernViewMgr.Instance.Open();
            }
        }
    }
}
