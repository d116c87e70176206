using System;

/// <summary>
/// The main assembly's bridge into the hot-update code: each call runs the hot-update method of the
/// same job through the ILRuntime domain.
/// </summary>
public static class HotFixMgr
{
    public static ILRuntime.Runtime.Enviorment.AppDomain Appdomain;

    /// <summary>
    /// Starts the hot-update side: settings, game data and SDKs.
    /// </summary>
    public static void Init(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
    {
        Appdomain = appdomain;
        Appdomain.Invoke("HotFix_Project.HotFixMgr", "GameStart", null);
    }

    public static void InitAllView(AllViews allViews)
    {
        Appdomain.Invoke("HotFix_Project.GameViewMgr.ViewMgr", "Init", null, allViews);
    }

    /// <summary>
    /// False when the installed app is older than the game version and must be updated.
    /// </summary>
    public static bool CheckAppVersion()
    {
        return (bool)Appdomain.Invoke("HotFix_Project.GameVersion", "CheckVersion", null);
    }

    public static string GetUpdateGameInfo()
    {
        return (string)Appdomain.Invoke("HotFix_Project.GameVersion", "GetUpdateGameInfo", null);
    }

    public static void GoUpdateGame()
    {
        Appdomain.Invoke("HotFix_Project.GameVersion", "GoUpdateGame", null);
    }

    public static string GetLoginKey(string userName, string password)
    {
        return (string)Appdomain.Invoke("HotFix_Project.Network.NetMgr", "GetLoginKey", null, userName, password);
    }

    public static void LoginUserName(string userName, string loginKey, Action onSucceed, Action<int, string> onFail)
    {
        Appdomain.Invoke("HotFix_Project.Network.NetMgr", "LoginUserName", null, userName, loginKey, onSucceed, onFail);
    }
}
