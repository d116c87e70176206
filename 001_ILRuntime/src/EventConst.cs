/// <summary>
/// String keys for game events such as fight end, adventure win, blank tap down and up, login and
/// level up; the first two are mutable statics and the rest are constants.
/// </summary>
public class EventConst {

    public static string FightEnd = "FightEnd";

    public static string AdventureWin = "AdventureWin";

    public const string TapDownBlank = "TapDownBlank";

    public const string TapUpBlank = "TapUpBlank";

    public const string ChangLa = "ChangLa";

    //利用地图打完Boss之后界面淡出
    public const string OnMapSelectViewFadeOut = "OnMapSelectViewFadeOut"; 

    //登陆完成
    public const string FinishLogin = "FinishLogin";

    //玩家升级
    public const string PlayerLvup = "PlayerLvup";

    
 }
