/*
 * Application-wide settings: compile-time constants for the update and wrap modes, timer interval,
 * frame rate, app name and prefix, asset extension and folder, and update address, plus three
 * static fields for the user and socket endpoint that start empty or zero.
 */
using UnityEngine;

/// <summary>
/// 应用程序常量
/// </summary>
public class AppConst {

    public const bool UpdateMode = false;       //更新模式-默认关闭 
    public const bool AutoWrapMode = true;        //自动转行-默认开启       

    public const int TimerInterval = 1;
    public const int GameFrameRate = 0;      //游戏帧频
    public const string AppName = "sanguo";      //应用程序名称
    public const string AppPrefix = "sanguo_";   //应用程序前缀
    public const string ExtName = ".ab";         //素材扩展名
    public const string AssetDirname = "StreamingAssets";     //素材目录 
    public const string WebUrl = "http://res.example:8089/Res/";      //测试更新地址

    /// <summary>
    /// These three are static, not const, so they can be assigned at runtime.
    /// </summary>
    public static string UserId = string.Empty;                         //用户ID
    public static int SocketPort = 0;                                    //Socket服务器端口
    public static string SocketAddress = string.Empty;                  //Socket服务器地址
}
