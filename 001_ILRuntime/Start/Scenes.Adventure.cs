using System.Reflection;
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
        // Placed once the scene is built, so no part here stands in for other objects' fields.
        EngineLoop.Post(() => PlaceAdventure(views));
    }

    static void PlaceAdventure(AllViews views)
    {
        var main = views.MainView;
        for (var i = main.TabModels.Count; i < 4; i++)
        {
            main.TabModels.Add(Child(main, "Tab" + i));
        }
        views.ChapterDesShowView.TypeWriterFade.Target = views.ChapterDesShowView.Des;

        var story = views.StoryGameView;
        for (var i = 0; i < 4; i++)
        {
            story.StoryItem.Add(Part<StoryItem>(story, "Story" + i));
            story.ObjRaceMaps.Add(Child(story, "RaceMap" + i));
        }
        story.HumPoints.Add(Child(story, "HumPoint").transform);
        story.UnDeadPoints.Add(Child(story, "UnDeadPoint").transform);
        story.NightPoints.Add(Child(story, "NightPoint").transform);
        story.DemoPoints.Add(Child(story, "DemoPoint").transform);
        Own(story.BtnSetTitile);
        Own(story.YuanZhengPanel);
        Own(story.BlessingPanel);
        for (var i = 0; i < 4; i++)
        {
            // The blessing icons carry the blessing ids as their sprite names.
            var item = Part<UiSlot>(story.BlessingPanel, "Bless" + i);
            item.ImageIcon.sprite = Resources.Load<Sprite>("Sprites/godBless0" + i);
            story.BlessingPanel.Items.Add(item);
        }
        Slots(story.YuanZhengPanel.YuanZhenRewards, story.YuanZhengPanel, "Reward", 3);

        var bag = views.AdventureHeroSelectView.BagMgr;
        for (var i = 0; i < 8; i++)
        {
            var item = Part<BagItem>(bag, "Hero" + i);
            for (var s = 0; s < 6; s++)
            {
                item.Stars.Add(Child(item, "Star" + s));
            }
            bag.Items.Add(item);
        }

        var adventure = views.AdventureView;
        for (var i = 0; i < 6; i++)
        {
            if (i < 4)
            {
                adventure.DayNightPos.Add(Child(adventure, "DayNight" + i).transform);
            }
            if (i < 5)
            {
                adventure.HeroItemsPlayer.Add(Part<AdventureHeroItem>(adventure, "Hero" + i));
            }
            adventure.HeroItemsEnemy.Add(Part<AdventureHeroItem>(adventure.CanvasGroupEnemyPanel, "Enemy" + i));
        }
        adventure.BtnAttack.AddComponent<Image>();
        Own(adventure.ProPropItem.AddComponent<UiSlot>());
        adventure.ProPropItem.SetActive(false);

        var title = views.TitleActivateView;
        for (var i = 0; i < 3; i++)
        {
            // A title slot shows nothing until a title fills it: its icon has a sprite without a name.
            var slot = Part<UiSlot>(title, "Title" + i);
            slot.ImageIcon.sprite = new Sprite();
            Slots(slot.IconList, slot, "Star", 3);
            title.TakeTitles.Add(slot);
        }
        Slots(title.RoleFreeTitles, title, "FreeTitle", 3);
        Slots(title.Heros, title, "Hero", 5);

        var magic = views.MagicBookView;
        Slots(magic.Items, magic, "Magic", 6);
        for (var i = 0; i < 5; i++)
        {
            magic.TabType.Add(Add<Toggle>(magic.gameObject, "Type" + i).gameObject);
            magic.DesTabType.Add(Add<TMPro.TextMeshProUGUI>(magic.gameObject, "DesType" + i));
        }
        magic.ObjTip.AddComponent<Text>();

        var offer = Own(views.TipsView.AdGetPropView);
        offer.MaskBg.gameObject.AddComponent<Button>();
        offer.BtnOk.AddComponent<Button>();
        offer.BtnNo.AddComponent<Button>();
        Slots(offer.Rewards, offer, "Reward", 3);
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
            win.FightWinItems.Add(Part<FightWinItem>(win.ObjWinPanel.transform, "Hero" + i));
        }
        for (var i = win.RewardItems.Count; i < 4; i++)
        {
            win.RewardItems.Add(Part<FightRewardItem>(win.ObjWinPanel.transform, "Reward" + i));
        }
        // The chests a cleared stage gives: the stage's, a perfect clear's, a title's, a blessing's.
        for (var i = win.TreasureItems.Count; i < 4; i++)
        {
            var chest = Part<UiSlot>(win.ObjWinPanel.transform, "Treasure" + i);
            chest.ImageIcon.gameObject.AddComponent<CanvasGroup>();
            chest.gameObject.SetActive(false);
            win.TreasureItems.Add(chest);
        }
        PlaceMap();
    }

    /// <summary>
    /// The map scene: the leader, the grid's parent, the layer scene and the pooled map pieces.
    /// </summary>
    static void PlaceMap()
    {
        // The night tint of each race's scene, which the map's day and night read too.
        var night = U3dFightMgr.Instance.NightColorsScene;
        for (var i = night.Count; i < 4; i++)
        {
            night.Add(new Color(0.4f, 0.4f, 0.6f));
        }
        var map = AdventureSceneMgr.Instance;
        // The scene's camera follows the leader; the stand-in's stays put, so taps far from the
        // leader must still count.
        map.LimitFollowDic = 20f;
        map.GridBlankParent = Child(map, "GridBlankParent").transform;
        var mover = map.AdventureMover;
        mover.FollowPoint = Child(mover, "FollowPoint").transform;
        mover.SpTip = Part<SpriteRenderer>(mover, "SpTip");
        Figure(mover, out mover.SkeletonAnimation, out mover.FighterAni);
        mover.gameObject.AddComponent<FoW.FogOfWarUnit>();

        var scene = Prefab("PreAdSceneBg").AddComponent<AdSceneBg>();
        foreach (var f in typeof(AdSceneBg).GetFields())
        {
            if (f.FieldType == typeof(Transform))
            {
                f.SetValue(scene, Child(scene, f.Name).transform);
            }
        }
        AdventureScene.Instance.PreAdSceneBg = scene.gameObject;

        Pool("PreGround", typeof(SpriteRenderer));
        Pool("PreImage", typeof(SpriteRenderer));
        Pool("PreAdBlankInfo", typeof(AdventureBlankInfo));
        // The damage and healing numbers over the figures, in fights and on the map.
        Pool("HudFightText", typeof(TMPro.TextMeshPro));
        Pool("HudFightRecoverText", typeof(TMPro.TextMeshPro));
        // A tile's first child is what stands on it, so the tap mark is on the tile itself.
        var blank = Pool("PreAdBlank", typeof(SpriteRenderer), typeof(AdventureBlank))?.GetComponent<AdventureBlank>();
        if (blank != null)
        {
            blank.SpriteRenderer = blank.GetComponent<SpriteRenderer>();
            blank.ColorSelf = Color.yellow;
        }
        foreach (var name in new[] { "PreAdMonster", "PreAdNpc" })
        {
            var figure = Pool(name, typeof(AdventureMonster))?.GetComponent<AdventureMonster>();
            if (figure == null)
            {
                continue;
            }
            Figure(figure, out figure.SkeletonAnimation, out figure.FighterAni);
            figure.SpriteRenderer = Part<SpriteRenderer>(figure, "Ring");
            figure.ObjAttackTip = Child(figure, "AttackTip");
            figure.ObjAttackTip.SetActive(false);
            figure.ColorNeutral = Color.white;
            figure.ColorTreasure = Color.yellow;
            figure.ColorEnemy = Color.red;
            figure.ColorBoss = Color.magenta;
        }
    }

    /// <summary>A pool's prefab, made unless the pool is there already.</summary>
    static GameObject Pool(string name, params System.Type[] components)
    {
        if (PoolManager.Instance.ContainsPool(name))
        {
            return null;
        }
        var prefab = Prefab(name, components);
        PoolManager.Instance.Prefabs.Add(prefab);
        return prefab;
    }

    /// <summary>A figure's spine skeleton and the animator that hears its events, on its own object.</summary>
    static void Figure(Component figure, out SkeletonAnimation skeleton, out FighterAni ani)
    {
        skeleton = figure.gameObject.AddComponent<SkeletonAnimation>();
        ani = figure.gameObject.AddComponent<FighterAni>();
        ani.SkeletonAnimation = skeleton;
    }

    /// <summary>A hidden root object kept as a prefab.</summary>
    static GameObject Prefab(string name, params System.Type[] components)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        foreach (var type in components)
        {
            go.AddComponent(type);
        }
        return go;
    }

    static GameObject Child(Component owner, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(owner.transform, false);
        return go;
    }

    /// <summary>A child carrying T, with parts of its own.</summary>
    static T Part<T>(Component owner, string name) where T : Component
    {
        return Own(Add<T>(owner.gameObject, name));
    }

    static void Slots(System.Collections.Generic.List<UiSlot> slots, Component owner, string name, int n)
    {
        for (var i = 0; i < n; i++)
        {
            slots.Add(Part<UiSlot>(owner, name + i));
        }
    }

    static void Slots(System.Collections.Generic.List<Image> images, Component owner, string name, int n)
    {
        for (var i = 0; i < n; i++)
        {
            images.Add(Add<Image>(owner.gameObject, name + i));
        }
    }

    /// <summary>
    /// Gives each empty object or component field of c a child of its own, and so each field that
    /// the scene stand-in filled with a part of another object: a slot's icon is its own.
    /// </summary>
    static T Own<T>(T c) where T : Component
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = f.FieldType;
            var value = f.GetValue(c) as Object;
            var at = value as GameObject ?? (value as Component)?.gameObject;
            // A slot's toggle is optional, and none of these screens switches one.
            if (at != null && at.transform.IsChildOf(c.transform) || typeof(View).IsAssignableFrom(type) || type == typeof(Toggle) || f.IsDefined(typeof(HideInInspector)))
            {
                continue;
            }
            if (type == typeof(GameObject))
            {
                f.SetValue(c, Child(c, f.Name));
            }
            else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                f.SetValue(c, type == typeof(Transform) ? Child(c, f.Name).transform : Child(c, f.Name).AddComponent(type));
            }
        }
        return c;
    }
}
