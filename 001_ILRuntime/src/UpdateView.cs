/*
 * Startup screen that downloads resource updates, then loads game data and the hot-update code
 * before handing over to the login view. After two 0.1-second waits, a VersionHelper downloads
 * into NetworkConfig.DownloadPath while OnTotalProgress drives the bar and label. A download error
 * schedules a fresh attempt two seconds later and ends the current run. Once the hot-update dll
 * has loaded, the app version check decides between opening the update prompt in TipView and
 * initialising HotFixMgr and showing LoginView.
 */
using System.Collections;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class UpdateView : MonoBehaviour
{
    public LoginView LoginView;
    public Text Text;
    public Slider ProgressBar;
    public UpdateViewTipView TipView;

    private IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);

        StartDownload();
    }

    private void StartDownload()
    {
        StartCoroutine(DownloadCoroutine());
    }

    IEnumerator DownloadCoroutine()
    {
        yield return new WaitForSeconds(0.1f);


        GameMgr.FixFormAssetbundle = true;

        var helper = gameObject.AddComponent<VersionHelper>();

        // Stays 200 unless the error callback reports a code, so a download that never fails
        // passes the check below.
        var downloadCode = 200;
        yield return StartCoroutine(helper.Download(
            NetworkConfig.DownloadPath,
            OnTotalProgress,
            (int i) =>
            {
                Text.text = "网络不稳定,正在重试";
                // The retry starts a new DownloadCoroutine with its own VersionHelper. This run
                // stops at the check below once the code is set.
                LeanTween.delayedCall(2, () =>
                {
                    StartDownload();
                    Text.text = "检测更新";
                });
                downloadCode = i;
            }));

        //如果是更新错误类型，就直接再重新下载
        if (downloadCode != 200 && downloadCode != 304)
        {
            yield break;
        }

        yield return null;

        yield return StartCoroutine(GameDataMgr.Instance.LoadFormAssetBundle());

        Debug.Log("准备初始化 IL");
        GameMgr.ILMgr.Init(() => { });
        Debug.Log("初始化 IL");

        GameMgr.Instance.InitialIL();

        // Polled once per frame until GameMgr reports the dll loaded.
        while (!GameMgr.Instance.FinishLoadDll)
        {
            yield return null;
        }

        Debug.Log("初始化 IL 完毕");
        // Set before the Invoke calls below, which go through HotFixMgr.Appdomain.
        HotFixMgr.Appdomain = GameMgr.ILMgr.appdomain;

        var checkAppVersion = HotFixMgr.CheckAppVersion();

        var loadDevDll = false;
        if (GameMgr.Instance != null)
        {
            // LoadFixDev forces the login branch even when CheckAppVersion returns false.
            loadDevDll = GameMgr.Instance.LoadFixDev;
            if (loadDevDll)
            {
                Debug.Log("<color=orange>强行读取本地dll</color>");
            }
        }

        if (checkAppVersion == false && loadDevDll == false)
        {
            //需要检测大版本更新
            var serverVersion = HotFixMgr.Appdomain.Invoke("HotFix_Project.GameVersion",
                "Versions", null);

            var localVersion = VersionHelper.ResVersion;

            var codeVersions = HotFixMgr.Appdomain.Invoke("HotFix_Project.GameVersion",
                "CodeVersions", null);

            // The two static GameVersion methods of the hot-update code are invoked only so their
            // results can be logged next to the local ResVersion. The prompt opens whatever they
            // return.
            Debug.Log(serverVersion);
            Debug.Log(localVersion);
            Debug.Log(codeVersions);
            //当前版本是旧的，需要提示更新，引导前往更新
            TipView.Open();
        }
        else
        {
            HotFixMgr.Init(GameMgr.ILMgr.appdomain);
            gameObject.SetActive(false);
            LoginView.gameObject.SetActive(true);
        }
    }

    void OnTotalProgress(float f)
    {
        Debug.Log("Total : " + f.ToString("P1"));
        ProgressBar.value = f;
        // f is a fraction shown as a percentage, so 0.4567 logs as about 45.7% and labels as
        // 45.67%. The slider gets the raw fraction.
        Text.text = f.ToString("P2");
    }
}
