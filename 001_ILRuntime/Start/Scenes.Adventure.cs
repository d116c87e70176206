using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The story and adventure screens and the map scene: the list items and map prefabs their
    /// managers fill and spawn, the tutorial's prefab and the spine data of heroes and leaders.
    /// </summary>
    static void BuildAdventure(AllViews views)
    {
        Resources.RegisterPrefab("HeroRelation/", path =>
        {
            var go = new GameObject(path);
            go.AddComponent<HeroRelation>().SkeletonDataAsset = new SkeletonDataAsset { name = path };
            return go;
        });
        Resources.RegisterPrefab("TutorialView", path => new GameObject(path).AddComponent<TutorialView>().gameObject);
        // Placed once the scene is built and awake: the screens' fields are filled then, and the
        // managers' Instance fields set.
        EngineLoop.Post(() => PlaceAdventure(views));
    }

    static void PlaceAdventure(AllViews views)
    {
        var main = views.MainView;
        for (var i = main.TabModels.Count; i < 4; i++)
        {
            main.TabModels.Add(Child(main.gameObject, "Tab" + i));
        }
        views.ChapterDesShowView.TypeWriterFade.Target = views.ChapterDesShowView.Des;

        var story = views.StoryGameView;
        for (var i = 0; i < 4; i++)
        {
            story.StoryItem.Add(AdPart<StoryItem>(story, "Story" + i));
            story.ObjRaceMaps.Add(Child(story.gameObject, "RaceMap" + i));
        }
        story.HumPoints.Add(Child(story.gameObject, "HumPoint").transform);
        story.UnDeadPoints.Add(Child(story.gameObject, "UnDeadPoint").transform);
        story.NightPoints.Add(Child(story.gameObject, "NightPoint").transform);
        story.DemoPoints.Add(Child(story.gameObject, "DemoPoint").transform);
        AdOwn(story.BtnSetTitile);
        AdOwn(story.YuanZhengPanel);
        AdOwn(story.BlessingPanel);
        for (var i = 0; i < 4; i++)
        {
            // The blessing icons carry the blessing ids as their sprite names.
            var item = AdPart<UiSlot>(story.BlessingPanel, "Bless" + i);
            item.ImageIcon.sprite = Resources.Load<Sprite>("Sprites/godBless0" + i);
            story.BlessingPanel.Items.Add(item);
        }
        AdSlots(story.YuanZhengPanel.YuanZhenRewards, story.YuanZhengPanel, "Reward", 3);

        var bag = views.AdventureHeroSelectView.BagMgr;
        for (var i = 0; i < 8; i++)
        {
            var item = AdPart<BagItem>(bag, "Hero" + i);
            for (var s = 0; s < 6; s++)
            {
                item.Stars.Add(Child(item.gameObject, "Star" + s));
            }
            bag.Items.Add(item);
        }

        var adventure = views.AdventureView;
        for (var i = 0; i < 6; i++)
        {
            if (i < 4)
            {
                adventure.DayNightPos.Add(Child(adventure.gameObject, "DayNight" + i).transform);
            }
            if (i < 5)
            {
                adventure.HeroItemsPlayer.Add(AdPart<AdventureHeroItem>(adventure, "Hero" + i));
            }
            adventure.HeroItemsEnemy.Add(AdPart<AdventureHeroItem>(adventure.CanvasGroupEnemyPanel, "Enemy" + i));
        }
        adventure.BtnAttack.AddComponent<Image>();
        AdOwn(adventure.ProPropItem.AddComponent<UiSlot>());
        adventure.ProPropItem.SetActive(false);

        var title = views.TitleActivateView;
        for (var i = 0; i < 3; i++)
        {
            // A title slot shows nothing until a title fills it: its icon has a sprite without a name.
            var slot = AdPart<UiSlot>(title, "Title" + i);
            slot.ImageIcon.sprite = new Sprite();
            AdSlots(slot.IconList, slot, "Star", 3);
            title.TakeTitles.Add(slot);
        }
        AdSlots(title.RoleFreeTitles, title, "FreeTitle", 3);
        AdSlots(title.Heros, title, "Hero", 5);

        var magic = views.MagicBookView;
        AdSlots(magic.Items, magic, "Magic", 6);
        for (var i = 0; i < 5; i++)
        {
            magic.TabType.Add(Add<Toggle>(magic.gameObject, "Type" + i).gameObject);
            magic.DesTabType.Add(Add<TMPro.TextMeshProUGUI>(magic.gameObject, "DesType" + i));
        }
        magic.ObjTip.AddComponent<Text>();

        var offer = AdOwn(views.TipsView.AdGetPropView);
        offer.MaskBg.gameObject.AddComponent<Button>();
        offer.BtnOk.AddComponent<Button>();
        offer.BtnNo.AddComponent<Button>();
        AdSlots(offer.Rewards, offer, "Reward", 3);
        foreach (var slot in offer.Rewards)
        {
            slot.gameObject.AddComponent<Button>();
        }

        // The win screen's parts that a cleared stage shows, unless the battle's scene placed them.
        var win = views.FightWinView;
        if (win.ObjLostPanel.GetComponent<CanvasGroup>() == null)
        {
            win.ObjLostPanel.AddComponent<CanvasGroup>();
        }
        for (var i = win.FightWinItems.Count; i < 5; i++)
        {
            win.FightWinItems.Add(AdPart<FightWinItem>(win.ObjWinPanel.transform, "Hero" + i));
        }
        for (var i = win.RewardItems.Count; i < 4; i++)
        {
            win.RewardItems.Add(AdPart<FightRewardItem>(win.ObjWinPanel.transform, "Reward" + i));
        }
        // The chests a cleared stage gives: the stage's, a perfect clear's, a title's, a blessing's.
        for (var i = win.TreasureItems.Count; i < 4; i++)
        {
            var chest = AdPart<UiSlot>(win.ObjWinPanel.transform, "Treasure" + i);
            chest.gameObject.SetActive(false);
            win.TreasureItems.Add(chest);
        }
        foreach (var chest in win.TreasureItems)
        {
            // Each chest's icon fades in by a group of its own.
            if (chest.ImageIcon.GetComponent<CanvasGroup>() == null)
            {
                chest.ImageIcon.gameObject.AddComponent<CanvasGroup>();
            }
        }
        PlaceAdventureMap();
    }

    /// <summary>
    /// The map scene: the leader, the grid's parent, the layer scene and the pooled map pieces.
    /// </summary>
    static void PlaceAdventureMap()
    {
        // The night tint of each race's scene, which the map's day and night read too.
        var night = U3dFightMgr.Instance.NightColorsScene;
        for (var i = night.Count; i < 4; i++)
        {
            night.Add(new Color(0.4f, 0.4f, 0.6f));
        }
        var map = AdventureSceneMgr.Instance;
        map.GridBlankParent = Child(map.gameObject, "GridBlankParent").transform;
        var mover = map.AdventureMover;
        mover.FollowPoint = Child(mover.gameObject, "FollowPoint").transform;
        mover.SpTip = AdPart<SpriteRenderer>(mover, "SpTip");
        AdFigure(mover, out mover.SkeletonAnimation, out mover.FighterAni);
        mover.gameObject.AddComponent<FoW.FogOfWarUnit>();

        var scene = AdPrefab("PreAdSceneBg").AddComponent<AdSceneBg>();
        foreach (var f in typeof(AdSceneBg).GetFields())
        {
            if (f.FieldType == typeof(Transform))
            {
                f.SetValue(scene, Child(scene.gameObject, f.Name).transform);
            }
        }
        AdventureScene.Instance.PreAdSceneBg = scene.gameObject;

        AdPool("PreGround", typeof(SpriteRenderer));
        AdPool("PreImage", typeof(SpriteRenderer));
        AdPool("PreAdBlankInfo", typeof(AdventureBlankInfo));
        // The damage and healing numbers over the figures, in fights and on the map.
        AdPool("HudFightText", typeof(TMPro.TextMeshPro));
        AdPool("HudFightRecoverText", typeof(TMPro.TextMeshPro));
        // A tile's first child is what stands on it, so the tap mark is on the tile itself.
        var blank = AdPool("PreAdBlank", typeof(SpriteRenderer), typeof(AdventureBlank))?.GetComponent<AdventureBlank>();
        if (blank != null)
        {
            blank.SpriteRenderer = blank.GetComponent<SpriteRenderer>();
            blank.ColorSelf = Color.yellow;
        }
        foreach (var name in new[] { "PreAdMonster", "PreAdNpc" })
        {
            var figure = AdPool(name, typeof(AdventureMonster))?.GetComponent<AdventureMonster>();
            if (figure == null)
            {
                continue;
            }
            AdFigure(figure, out figure.SkeletonAnimation, out figure.FighterAni);
            figure.SpriteRenderer = AdPart<SpriteRenderer>(figure, "Ring");
            figure.ObjAttackTip = Child(figure.gameObject, "AttackTip");
            figure.ObjAttackTip.SetActive(false);
            figure.ColorNeutral = Color.white;
            figure.ColorTreasure = Color.yellow;
            figure.ColorEnemy = Color.red;
            figure.ColorBoss = Color.magenta;
        }
    }

    /// <summary>A pool's prefab, made unless the pool is there already.</summary>
    static GameObject AdPool(string name, params System.Type[] components)
    {
        if (PoolManager.Instance.ContainsPool(name))
        {
            return null;
        }
        var prefab = AdPrefab(name, components);
        PoolManager.Instance.Prefabs.Add(prefab);
        return prefab;
    }

    /// <summary>A figure's spine skeleton and the animator that hears its events, on its own object.</summary>
    static void AdFigure(Component figure, out SkeletonAnimation skeleton, out FighterAni ani)
    {
        skeleton = figure.gameObject.AddComponent<SkeletonAnimation>();
        ani = figure.gameObject.AddComponent<FighterAni>();
        ani.SkeletonAnimation = skeleton;
    }

    /// <summary>A hidden root object kept as a prefab.</summary>
    static GameObject AdPrefab(string name, params System.Type[] components)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        foreach (var type in components)
        {
            go.AddComponent(type);
        }
        return go;
    }

    /// <summary>A child carrying T, with parts of its own.</summary>
    static T AdPart<T>(Component owner, string name) where T : Component
    {
        return AdOwn(Add<T>(owner.gameObject, name));
    }

    static void AdSlots(System.Collections.Generic.List<UiSlot> slots, Component owner, string name, int n)
    {
        for (var i = 0; i < n; i++)
        {
            slots.Add(AdPart<UiSlot>(owner, name + i));
        }
    }

    static void AdSlots(System.Collections.Generic.List<Image> images, Component owner, string name, int n)
    {
        for (var i = 0; i < n; i++)
        {
            images.Add(Add<Image>(owner.gameObject, name + i));
        }
    }

    /// <summary>
    /// Fills c's empty fields as the scene does; a slot's toggle, which none of these screens
    /// switches, starts hidden.
    /// </summary>
    static T AdOwn<T>(T c) where T : Component
    {
        if (c is MonoBehaviour script)
        {
            Filled(script);
        }
        if (c is UiSlot slot && slot.Toggle.transform.parent == slot.transform)
        {
            slot.Toggle.gameObject.SetActive(false);
        }
        return c;
    }
}
