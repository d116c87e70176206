/*
 * Builds the battle half of the main scene after BuildMain has made the views and managers.
 * BuildBattle registers one scene prefab per race, hands each screen to its own builder and ends
 * with BuildFightScene on the U3dFightMgr already under Managers. BattleList makes numbered lists
 * through Items and hides the unused toggle and slider of UiSlot items, and Objects makes plain
 * markers. Both boards index a cell i by column i % 5 and row i / 5. PlaceAdventure is posted to
 * run later, so its top-up loops for the win view and night colours find these lists already here
 * and add only what is still short.
 */
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stage battle: the map select, tavern, team and formation screens, the fight screens, and
/// the fight scene on U3dFightMgr (a 5x9 board of blanks, six fighters and huds a side, the drag
/// control and the pooled floating texts), with the scene prefabs the fight loads (the heroes'
/// spine data, HeroRelation/, comes with the adventure's part).
/// </summary>
public static partial class Scenes
{
    /// <summary>World units between two blanks of the fight board.</summary>
    const float BattleBlankSpace = 1.1f;

    static void BuildBattle(AllViews views)
    {
        foreach (var race in new[] { "Hum", "UnDead", "Night", "Demon" })
        {
            // Each race gets a factory for its own path, such as "FightScene-Night", that builds a
            // root with a "Bg" SpriteRenderer child.
            Resources.RegisterPrefab("FightScene-" + race, path =>
            {
                var go = new GameObject(path);
                new GameObject("Bg", typeof(SpriteRenderer)).transform.SetParent(go.transform, false);
                return go;
            });
        }
        BuildMapSelect(views.MapSelectView);
        BuildTeamEditor(views.EditorTeamView, views.EditorTeamPositionView);
        var tavern = views.TavernView;
        tavern.Items = BattleList<TavernViewItem>(tavern.gameObject, "Item", 3);
        tavern.WinCountStar = Objects(tavern.gameObject, "Star", 3);
        tavern.RankItemBoss = BattleList<UiSlot>(tavern.gameObject, "RankItem", 3);
        // ImageTreasure is filled first, so Quiet can read the toggle and slider that Filled gives
        // it.
        Quiet(Filled(tavern.ImageTreasure));
        tavern.ObjSelect.SetActive(false);
        tavern.ObjCurTip.SetActive(false);
        BuildFightView(views.FightView);
        BuildFightWin(views.FightWinView);
        views.FightHeroDetailView.ObjStars = Objects(views.FightHeroDetailView.gameObject, "Star", 5);
        // BuildMain adds U3dFightMgr before calling this, so the lookup finds that object.
        BuildFightScene(Object.FindObjectOfType<U3dFightMgr>());
    }

    static void BuildMapSelect(MapSelectView view)
    {
        view.TeamerItems = BattleList<MapSelectItem>(view.gameObject, "Teamer", 5);
        // 45 cells make a 5-column, 9-row board, the same shape as the fight board in
        // BuildFightScene.
        view.MapShow = BattleList<FightUiBlank>(view.gameObject, "MapShow", 45);
        for (var i = 0; i < 45; i++)
        {
            var cell = view.MapShow[i];
            cell.PosXy = new Vector2(i % 5, i / 5);
            cell.name = i % 5 + "x" + i / 5;
            // Column 2 and row 4 sit at the origin, 100 units apart. For example, i = 17 gives 2x3
            // at (0, -100), and the board spans -200..200 by -400..400.
            cell.transform.localPosition = new Vector3((i % 5 - 2) * 100, (i / 5 - 4) * 100, 0);
        }
        view.MapChessP = BattleList<UiSlot>(view.gameObject, "ChessP", 5);
        view.MapChessE = BattleList<UiSlot>(view.gameObject, "ChessE", 6);
        view.Levels = Items<Image>(view.gameObject.transform, "Level", 3);
        var panel = view.ObjPanelQuickFight.transform;
        view.QuickFightRewards = BattleList<UiSlot>(view.ObjPanelQuickFight, "QuickReward", 8);
        // The fight buttons and the quick-fight text go under the quick-fight panel, so they are
        // hidden and shown with it.
        foreach (var part in new Component[] { view.BtnNormalFight.transform, view.BtnQuickOne.transform, view.BtnQuickMore.transform, view.DesQuickInfo, view.BtnClostYuanZhengMask.transform })
        {
            part.transform.SetParent(panel, false);
        }
        view.ObjPanelQuickFight.SetActive(false);
    }

    static void BuildTeamEditor(EditorTeamView view, EditorTeamPositionView position)
    {
        view.TabList = Items<Toggle>(view.gameObject.transform, "Tab", 4).Select(p => p.gameObject).ToList();
        view.MapShow = Items<Image>(view.gameObject.transform, "Seat", 20);
        view.Items = BattleList<EditorTeamItem>(view.gameObject, "TeamItem", 5);
        view.BagMgr.Items = BattleList<BagItem>(view.BagMgr.gameObject, "BagItem", 6);
        // The team items' own BagItems, filled by Items, get five star objects, and so do the six
        // bag items.
        foreach (var item in view.Items.Select(p => p.BagItem).Concat(view.BagMgr.Items))
        {
            item.Stars = Objects(item.gameObject, "Star", 5);
        }
        position.DropItems = BattleList<MyDropUi>(position.gameObject, "Drop", 20);
        for (var i = 0; i < 20; i++)
        {
            // 20 drops form 5 columns by 4 rows. i = 19 is named "Drop4x3" and placed at (200,
            // -100), so the rows run from -400 to -100.
            position.DropItems[i].name = "Drop" + i % 5 + "x" + i / 5;
            position.DropItems[i].transform.localPosition = new Vector3((i % 5 - 2) * 100, (i / 5 - 4) * 100, 0);
        }
        position.DragItems = BattleList<MyDragUi>(position.gameObject, "Hero", 5);
    }

    static void BuildFightView(FightView view)
    {
        var tips = Filled(view.FightSkillTipsView);
        tips.ItemP = BattleList<UiSlot>(tips.PanelPlayer.gameObject, "Skill", 5);
        tips.ItemE = BattleList<UiSlot>(tips.PanelEnemy.gameObject, "Skill", 5);
        // Skill slots of both sides get a text shadow and stay hidden until the fight shows a
        // skill.
        foreach (var slot in tips.ItemP.Concat(tips.ItemE))
        {
            slot.DesCount.gameObject.AddComponent<Shadow>();
            slot.gameObject.SetActive(false);
        }
        view.HeroInfo.ImagesBuff = Items<Image>(view.HeroInfo.gameObject.transform, "Buff", 5);
        view.HeroInfo.DesBuff = Items<Text>(view.HeroInfo.gameObject.transform, "DesBuff", 5);
        var dayNight = view.ObjDayAndNightPanel.transform;
        view.DayNightPosObjs = new List<Transform>();
        // Six markers 40 units apart, from x = 0 to x = 200, inside the day and night panel. The
        // sun, moon and raycast object are moved into the same panel.
        for (var i = 0; i < 6; i++)
        {
            var pos = new GameObject("Pos" + i).transform;
            pos.SetParent(dayNight, false);
            pos.localPosition = new Vector3(i * 40, 0, 0);
            view.DayNightPosObjs.Add(pos);
        }
        view.ObjSun.transform.SetParent(dayNight, false);
        view.ObjMoon.transform.SetParent(dayNight, false);
        view.ObjDayAndNightRayCast.transform.SetParent(dayNight, false);
        view.ObjPhaseWordPlayer.transform.SetParent(view.ObjPhasePlayer.transform, false);
        view.ObjPhaseWordEnemy.transform.SetParent(view.ObjPhaseEnemy.transform, false);
        view.ObjAutoFightOn.SetActive(false);
    }

    static void BuildFightWin(FightWinView view)
    {
        // PlaceAdventure finds this CanvasGroup later and does not add another. Its loops also
        // leave the 5 heroes and 6 rewards as they are and add only a fourth treasure to these 3.
        view.ObjLostPanel.AddComponent<CanvasGroup>();
        view.RewardItems = BattleList<FightRewardItem>(view.ObjWinPanel, "Reward", 6);
        view.FightWinItems = BattleList<FightWinItem>(view.ObjWinPanel, "Hero", 5);
        view.StageStar = Objects(view.ObjWinPanel, "Star", 3);
        view.TreasureItems = BattleList<UiSlot>(view.ObjWinPanel, "Treasure", 3);
        view.RewardLostItems = BattleList<FightRewardItem>(view.ObjLostPanel, "Reward", 6);
        // These texts, icons and the slider are moved into the win panel so that showing the win
        // or lost panel shows only its own parts.
        foreach (var part in new Component[] { view.DesNamePlayer, view.DesNameEnemy, view.IconPlayer, view.IconEnemy, view.DesCoin, view.DesExp,
            view.DesExpRole, view.DesHonor, view.DesRoleLv, view.DesRoleTip, view.DesWinScore, view.DesWinScoreTip, view.SliderExp, view.CanvasGroupScoreTip })
        {
            part.transform.SetParent(view.ObjWinPanel.transform, false);
        }
        foreach (var part in new Component[] { view.DesLostNameP, view.DesLostNameE, view.IconLostP, view.IconLostE, view.DesLostScore, view.DesLostScoreTip })
        {
            part.transform.SetParent(view.ObjLostPanel.transform, false);
        }
        view.ObjRoleLvipTip.SetActive(false);
        view.gameObject.AddComponent<FightWinOpening>();
    }

    /// <summary>
    /// Stands in for the win view's opening animation, prefab data that the project does not hold:
    /// each opening shows the back button again, which the code hides when the player leaves.
    /// </summary>
    class FightWinOpening : MonoBehaviour
    {
        void OnEnable()
        {
            GetComponent<View>().BtnBack.SetActive(true);
        }
    }

    /// <summary>
    /// The fight board under the scene background, the fighters and huds of both sides, the drag
    /// control and the pool's prefabs.
    /// </summary>
    static void BuildFightScene(U3dFightMgr fight)
    {
        var bg = new GameObject("ObjFightSceneBg");
        bg.transform.SetParent(fight.transform, false);
        fight.ObjFightSceneBg = bg;
        fight.ObjFightSceneTable = Child(bg, "ObjFightSceneTable");
        fight.GridBlankMgr = Child(bg, "GridBlankMgr").AddComponent<GridBlankMgr>();
        fight.GridBlankMgr.Blanks = new List<FightBlank>();
        for (var i = 0; i < 45; i++)
        {
            // Each blank is named by column and row and placed 1.1 units apart, raised by 1. For
            // example, i = 0 sits at (-2.2, -3.4) and i = 44 at (2.2, 5.4).
            var blank = Child(fight.GridBlankMgr.gameObject, i % 5 + "x" + i / 5);
            blank.transform.localPosition = new Vector3((i % 5 - 2) * BattleBlankSpace, (i / 5 - 4) * BattleBlankSpace + 1f, 0);
            var fightBlank = blank.AddComponent<FightBlank>();
            fightBlank.PosXy = new Vector2Int(i % 5, i / 5);
            fight.GridBlankMgr.Blanks.Add(fightBlank);
        }
        // The board and the fighters' scene stay hidden until a fight shows them.
        bg.SetActive(false);
        fight.ObjScene = Child(fight.gameObject, "ObjScene");
        fight.ObjBossTips = Child(fight.ObjScene, "ObjBossTips");
        fight.ObjBossTips.SetActive(false);
        fight.Colors = new List<Color> { Color.white, Color.red, Color.green, Color.yellow, Color.cyan };
        fight.NightColorsScene = new List<Color> { Color.gray, Color.gray, Color.gray, Color.gray, Color.gray };
        fight.TeamPlayers = BattleFighters(fight.ObjScene, "Player");
        fight.TeamEnemys = BattleFighters(fight.ObjScene, "Enemy");
        fight.PlayerHeroHuds = BattleList<FightHeroHud>(fight.ObjScene, "PlayerHud", 6);
        fight.EnemyHeroHuds = BattleList<FightHeroHud>(fight.ObjScene, "EnemyHud", 6);
        fight.ObjScene.SetActive(false);
        fight.DragControl = Child(fight.gameObject, "DragControl").AddComponent<DragControl>();
        // Blanks the fight sets at run time; a board blank holds their place until then.
        fight.HeroIsDoing = fight.DragControl.SourceBlank = fight.DragControl.CurBlank = fight.GridBlankMgr.Blanks[0];
        // This runs after the board, the scene and the drag control are assigned to the manager.
        Filled(fight);
        var pool = Object.FindObjectOfType<PoolManager>();
        // Templates kept under a hidden "[Prefabs]" child stay unseen in the scene.
        var prefabs = Child(pool.gameObject, "[Prefabs]");
        prefabs.SetActive(false);
        foreach (var name in new[] { "HudFightText", "HudFightRecoverText" })
        {
            Child(prefabs, name).AddComponent<TMPro.TextMeshPro>();
        }
        Filled(Child(prefabs, "FxArrow").AddComponent<FxArrow>()).Speed = 20f;
        // Enumerating a Transform visits only its direct children, so the two hud texts and the
        // arrow are the three prefabs added here.
        pool.Prefabs = pool.Prefabs ?? new List<GameObject>();
        foreach (Transform prefab in prefabs.transform)
        {
            pool.Prefabs.Add(prefab.gameObject);
        }
    }

    /// <summary>Six fighters of one side; each one's position object links the blank it stands on back to it.</summary>
    static List<FightHero> BattleFighters(GameObject parent, string name)
    {
        var result = new List<FightHero>();
        for (var i = 0; i < 6; i++)
        {
            var hero = Child(parent, name + i).AddComponent<FightHero>();
            // The skeleton and its animator share a child object, apart from the FightHero root.
            var skeleton = Child(hero.gameObject, "SkeletonAnimation");
            hero.SkeletonAnimation = skeleton.AddComponent<SkeletonAnimation>();
            // The scene's skeletons start on a looping idle.
            hero.SkeletonAnimation.skeletonDataAsset = new SkeletonDataAsset();
            hero.SkeletonAnimation.state.SetAnimation(0, "Idle", true);
            hero.FighterAni = skeleton.AddComponent<FighterAni>();
            hero.FighterAni.SkeletonAnimation = hero.SkeletonAnimation;
            // ObjPosition, ObjChangeTip, SpriteGhost and the tip fields are not set here, so they
            // are read only after Filled has created them.
            Filled(hero);
            hero.ObjPosition.gameObject.AddComponent<HeroLink>().MyHero = hero;
            hero.ObjChangeTip.AddComponent<SpriteRenderer>();
            hero.SpriteGhost.PreGhost = Child(hero.SpriteGhost.gameObject, "PreGhost");
            hero.SpriteGhost.PreGhost.AddComponent<SpriteRenderer>();
            foreach (var tip in new[] { hero.ObjSelect, hero.ObjFlashTip, hero.ObjChangeTip, hero.ImageTipCanAttack.gameObject, hero.ObjTipWillAttack })
            {
                tip.SetActive(false);
            }
            // All six fighters start hidden, so a side with fewer heroes shows only the ones the
            // fight turns on.
            hero.gameObject.SetActive(false);
            result.Add(hero);
        }
        return result;
    }

    /// <summary>count items on new children of parent named name0, name1..., their own fields filled.</summary>
    static List<T> BattleList<T>(GameObject parent, string name, int count) where T : MonoBehaviour
    {
        var result = Items<T>(parent.transform, name, count);
        // Only UiSlot items are quieted; for any other T this loop finds nothing.
        foreach (var slot in result.OfType<UiSlot>())
        {
            Quiet(slot);
        }
        return result;
    }
}
