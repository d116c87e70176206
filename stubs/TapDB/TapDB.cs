// Stand-in for the TapDB analytics SDK (not rebuilt): it sends nothing and keeps the last values
// it was given. The user type and sex are the game's TGTUserType and TGTUserSex enums, which live
// in the main assembly, so they are taken as Enum here.
using System;

public static class TapDB
{
    static string s_AppId;
    static string s_Channel;
    static string s_Version;
    static bool s_Active;
    static int s_Level;
    static string s_UserId;
    static Enum s_UserType;
    static Enum s_UserSex;
    static int s_UserAge;
    static string s_UserName;

    public static void onStart(string appId, string channel, string version, bool requestPermission)
    {
        s_AppId = appId;
        s_Channel = channel;
        s_Version = version;
        s_Active = true;
    }

    public static void onResume()
    {
        s_Active = true;
    }

    public static void onStop()
    {
        s_Active = false;
    }

    public static void setLevel(int level)
    {
        s_Level = level;
    }

    public static void setUser(string userId, Enum userType, Enum userSex, int userAge, string userName)
    {
        s_UserId = userId;
        s_UserType = userType;
        s_UserSex = userSex;
        s_UserAge = userAge;
        s_UserName = userName;
    }
}
