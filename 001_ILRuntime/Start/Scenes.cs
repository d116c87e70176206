using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scenes, built as the scene files would place them: the real classes on their objects,
/// with the scene stand-in wiring each serialized field still empty. Objects a scene shows only on
/// demand start hidden.
/// </summary>
public static partial class Scenes
{
    public const string Login = "login";
    public const string Main = "main";

    public static void Register()
    {
        EngineLoop.RegisterScene(Login, BuildLogin);
        EngineLoop.RegisterScene(Main, BuildMain);
        EngineLoop.RegisterScene(AdventureEditor, BuildAdventureEditor);
    }

    static T Add<T>(GameObject parent, string name) where T : Component
    {
        return Child(parent, name).AddComponent<T>();
    }

    static T Filled<T>(T component) where T : MonoBehaviour
    {
        SceneStandIn.FillFields(component, true);
        return component;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>
    /// N blank objects named name0, name1... under the parent.
    /// </summary>
    static List<GameObject> Objects(GameObject parent, string name, int n)
    {
        var objects = new List<GameObject>();
        for (var i = 0; i < n; i++)
        {
            objects.Add(Child(parent, name + i));
        }
        return objects;
    }

    /// <summary>
    /// Moves the parts into the panel that shows and hides them.
    /// </summary>
    static void Under(GameObject panel, params Component[] parts)
    {
        foreach (var part in parts)
        {
            part.transform.SetParent(panel.transform, false);
        }
    }

    /// <summary>
    /// A slot's own toggle and slider, which the lists here do not use, start hidden.
    /// </summary>
    static void Quiet(UiSlot slot)
    {
        foreach (var part in new Component[] { slot.Toggle, slot.Slider })
        {
            if (part.transform.parent == slot.transform)
            {
                part.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// N components named name0, name1... under the owner, a script's own fields filled: the items
    /// of a list as the scene holds them.
    /// </summary>
    static List<T> Items<T>(Component owner, string name, int n) where T : Component
    {
        var items = new List<T>();
        for (var i = 0; i < n; i++)
        {
            var item = Add<T>(owner.gameObject, name + i);
            if (item is MonoBehaviour script)
            {
                Filled(script);
            }
            items.Add(item);
        }
        return items;
    }

    static GameObject NewGameMgr()
    {
        var go = new GameObject("GameMgr");
        go.AddComponent<CoroutineMgr>();
        go.AddComponent<UpdateMgr>();
        go.AddComponent<NotificationCentre>();
        go.AddComponent<GameDataMgr>();
        go.AddComponent<GameMgr>();
        return go;
    }

    static void BuildLogin()
    {
        NewGameMgr();
        new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
        var canvas = new GameObject("Canvas", typeof(Canvas));
        var loginTip = Filled(Add<LoginTipView>(canvas, "LoginTipView"));
        var tip = Filled(Add<UpdateViewTipView>(canvas, "UpdateViewTipView"));
        var login = Filled(Add<LoginView>(canvas, "LoginView"));
        Filled(Add<UpdateView>(canvas, "UpdateView"));
        Filled(Add<LoginMgr>(canvas, "LoginMgr"));
        loginTip.ObjMask.transform.SetParent(loginTip.ObjFrame.transform, false);
        loginTip.ObjFrame.SetActive(false);
        tip.Des.transform.SetParent(tip.ObjFrame.transform, false);
        tip.BtnGo.transform.SetParent(tip.ObjFrame.transform, false);
        tip.ObjFrame.SetActive(false);
        login.DesGo.text = "进入游戏";
        login.gameObject.SetActive(false);
    }

    static void BuildMain()
    {
        // Played on its own, the scene's GameMgr starts the game; one carried over from login
        // takes its place.
        NewGameMgr().GetComponent<GameMgr>().DebugModeFromMainSceneGo = true;
        var camera = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
        camera.tag = "MainCamera";
        // The map's camera carries the fog, zoom, bounds and drag that the adventure scene reads.
        var adventureCamera = new GameObject("AdventureCamera", typeof(Camera), typeof(FoW.FogOfWar), typeof(CameraZoomControl),
            typeof(Com.LuisPedroFonseca.ProCamera2D.ProCamera2D), typeof(Com.LuisPedroFonseca.ProCamera2D.ProCamera2DNumericBoundaries)).GetComponent<Camera>();
        var dragCamera = adventureCamera.gameObject.AddComponent<DragCamera>();
        new GameObject("LeanTouch", typeof(Lean.Touch.LeanTouch));
        var managers = new GameObject("Managers");
        Add<ResMgr>(managers, "ResMgr");
        Add<PoolManager>(managers, "PoolManager");
        var cameraMgr = Add<CameraMgr>(managers, "CameraMgr");
        cameraMgr.MainCamera = camera;
        cameraMgr.AdventureCamera = adventureCamera;
        Add<ScreenFadeMgr>(managers, "ScreenFadeMgr");
        Add<U3dFightMgr>(managers, "U3dFightMgr");
        Add<FightSelectMgr>(managers, "FightSelectMgr");
        var adventureSceneMgr = Add<AdventureSceneMgr>(managers, "AdventureSceneMgr");
        adventureSceneMgr.Camera = adventureCamera;
        adventureSceneMgr.AdventureCamera = adventureCamera;
        adventureSceneMgr.DragCamera = dragCamera;
        Add<AdventureScene>(managers, "AdventureScene");
        var canvas = new GameObject("Canvas", typeof(Canvas));
        var views = Filled(Add<AllViews>(canvas, "AllViews"));
        foreach (var field in typeof(AllViews).GetFields())
        {
            if (field.GetValue(views) is MonoBehaviour view)
            {
                Filled(view);
                view.gameObject.SetActive(view == views.MainView || view == views.TipsView);
            }
        }
        foreach (var field in typeof(TipsView).GetFields())
        {
            if (field.GetValue(views.TipsView) is View panel)
            {
                panel.gameObject.SetActive(false);
            }
        }
        BuildMainView(views.MainView);
        BuildSettingInfo(views);
        BuildHeroes(views);
        BuildShop(views);
        BuildAdventure(views);
        BuildBattle(views);
        BuildArena(views);
    }

    /// <summary>
    /// What the main screen's objects carry besides the fields that point at them.
    /// </summary>
    static void BuildMainView(MainView view)
    {
        view.ObjTreasure1.AddComponent<UnityEngine.UI.Image>();
        view.ObjTreasure2.AddComponent<UnityEngine.UI.Image>();
    }
}
