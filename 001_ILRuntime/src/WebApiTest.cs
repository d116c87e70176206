/*
 * Debug helper component. On enable it shows the stored last debug number, and LoginUseAccount
 * logs in with the account and password set in the inspector.
 */
using Game;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class WebApiTest : MonoBehaviour
{
    public int Width = 100;
    public int Height = 100;
    public string DebugNum = string.Empty;
    public string UseNum = string.Empty;
    public bool ShowGui = true;
    public bool Debuging;

    public string UseAccount;
    public string UsePassedWord;
    string CacheMapId;

    private void OnEnable()
    {
        this.DebugNum = NetworkConfig.DebugNum;
    }

    public void LoginUseAccount()
    {
        // HotFixMgr first turns the raw password into a login key. Success logs the account name
        // and failure logs only the message.
        string pass = HotFixMgr.GetLoginKey(UseAccount, UsePassedWord);
        HotFixMgr.LoginUserName(UseAccount, pass, () =>
        {
            Debug.Log($"账号登录:{UseAccount}");
        }, (code, msg) =>
        {
            Debug.LogError(msg);
        });
    }
}
