using UnityEngine;

/// <summary>
/// The game's scenes, built as the scene files would place them: the real classes on their objects,
/// with the scene stand-in wiring each serialized field still empty. Objects a scene shows only on
/// demand start hidden.
/// </summary>
public static class Scenes
{
    public const string Login = "login";
    public const string Main = "main";

    public static void Register()
    {
        EngineLoop.RegisterScene(Login, BuildLogin);
        EngineLoop.RegisterScene(Main, BuildMain);
    }

    static T Add<T>(GameObject parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    static T Filled<T>(T component) where T : MonoBehaviour
    {
        SceneStandIn.FillFields(component, true);
        return component;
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
        loginTip.ObjFrame.SetActive(false);
        tip.ObjFrame.SetActive(false);
        login.DesGo.text = "进入游戏";
        login.gameObject.SetActive(false);
    }

    static void BuildMain()
    {
        // Played on its own, the scene's GameMgr starts the game; one carried over from login
        // takes its place.
        NewGameMgr().GetComponent<GameMgr>().DebugModeFromMainSceneGo = true;
        var camera = new GameObject("Main Camera", typeof(Camera));
        camera.tag = "MainCamera";
        new GameObject("LeanTouch", typeof(Lean.Touch.LeanTouch));
        var managers = new GameObject("Managers");
        Add<ResMgr>(managers, "ResMgr");
        Add<PoolManager>(managers, "PoolManager");
        Add<CameraMgr>(managers, "CameraMgr");
        Add<ScreenFadeMgr>(managers, "ScreenFadeMgr");
        Add<U3dFightMgr>(managers, "U3dFightMgr");
        Add<FightSelectMgr>(managers, "FightSelectMgr");
        Add<AdventureSceneMgr>(managers, "AdventureSceneMgr");
        Add<AdventureScene>(managers, "AdventureScene");
        Add<DragCamera>(managers, "DragCamera");
        var canvas = new GameObject("Canvas", typeof(Canvas));
        var views = Filled(Add<AllViews>(canvas, "AllViews"));
        foreach (var field in typeof(AllViews).GetFields())
        {
            if (field.GetValue(views) is View view && view != views.MainView)
            {
                view.gameObject.SetActive(false);
            }
        }
    }
}
