/*
 * Wraps the TGSDK ad SDK behind a lazily created singleton. Init returns early unless the platform
 * is Android or iOS. Otherwise it initializes with the platform's app id, preloads ads and
 * installs SDK callbacks, most of which only log. The rewarded-ad success callback invokes
 * FinishAdCallBack, which ShowAd sets from its argument. So Init must run before ShowAd for a
 * reward to reach the caller.
 */
using System;
using Game;
using HotFix_Project.GameViewMgr;
using Together;
using UnityEngine;
namespace HotFix_Project.SDK
{
    public class TGSDKMgr
    {
        private const string AndroidId = "YOUR_TGSDK_ANDROID_APP_ID";
        private const string IosId = "YOUR_TGSDK_IOS_APP_ID";
        public const string AdSceneId = "YOUR_AD_SCENE_ID";
        private static TGSDKMgr _instance;

        /// <summary>
        /// The instance is created on first access and reused afterwards.
        /// </summary>
        public static TGSDKMgr Instance => _instance ?? (_instance = new TGSDKMgr());
        /// <summary>
        /// Holds the finish action from the latest ShowAd that found an ad ready. It is invoked on
        /// every reward success and stays set afterwards.
        /// </summary>
        public Action FinishAdCallBack;

        public void Init()
        {
            Debug.Log($"<color=orange>TGSDKMgr 初始化开始-------!</color>");
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
            {
                Debug.Log("<color=orange>TGSDKMgr 初始化未完成,不是安卓也不是ios平台-------!</color>");
                return;
            }
            // The iOS and Android checks are independent ifs, so each platform flag that is set
            // gets its own Initialize and PreloadAd.
            var isAndroid = GameMgr.Instance.IsAndoid;
            if (GameMgr.Instance.IsIos)
            {
                Debug.Log("<color=orange>TGSDKMgr IOS 平台初始化开始-------!</color>");
                Together.TGSDK.Initialize(IosId);
                Together.TGSDK.PreloadAd();
            }

            if (isAndroid)
            {
                Debug.Log("<color=orange>TGSDKMgr 安卓 平台初始化开始-------!</color>");
                var extraInfo = "";
                var channelId = GameGloble.GameServerSetting.ChannelId;
                // The TapTap channel passes a fixed extra string to Initialize. Every other
                // channel passes an empty string.
                if (channelId == "TapTap")
                {
                    extraInfo = "10053";
                }

                Together.TGSDK.Initialize(AndroidId, extraInfo);
                Together.TGSDK.PreloadAd();
            }
            Debug.Log("<color=orange>TGSDKMgr 初始化完毕-------!</color>");
            //设置广告预加载的回调状态
            TGSDK.PreloadAdSuccessCallback = (ret) =>
            {
                Debug.Log("<color=orange>广告配置数据获取成功!!!!</color>");
            };
            TGSDK.PreloadAdFailedCallback = (error) =>
            {
                Debug.Log("<color=orange>广告配置数据获取失败!!!!</color>");
            };
            //设置广告回调状态
            TGSDK.CPAdLoadedCallback = (ret) =>
            {
            };
            TGSDK.VideoAdLoadedCallback = (ret) =>//插屏、开屏、激励视频广告加载回调：（可以开始播放广告）
            {
                Debug.Log("<color=orange>视频类广告已准备好!!!!</color>");
            };
            //设置开始播放广告回调状态
            TGSDK.AdShowSuccessCallback = (ret) =>//广告开始播放回调
            {
                Debug.Log("<color=orange>广告成功开始播放!!!!</color>");
            };
            TGSDK.AdShowFailedCallback = (error) =>//广告播放失败回调
            {
                Debug.Log("<color=orange>广告播放失败!!!!</color>");
            };
            //设置播放完毕回调状态
            TGSDK.AdCompleteCallback = (ret) =>//广告完整播放结束回调
            {
            };

            //设置关闭广告回调状态
            TGSDK.AdCloseCallback = (ret) =>//广告关闭回调
            {
                Debug.Log("<color=orange>广告关闭回调!!!!</color>");
            };

            TGSDK.AdClickCallback = (ret) => //广告被用户点击的回调
            {
                Debug.Log("<color=orange>广告被用户点击的回调!!!!</color>");
            };
            TGSDK.AdRewardSuccessCallback = (ret) => //奖励类广告达成领奖条件可以发放奖励的回调
            {
                Debug.Log("<color=orange>奖励类广告达成领奖条件可以发放奖励的回调!!!!</color>");
                // A null FinishAdCallBack, for example from ShowAd() called with no argument, is
                // skipped by the null-conditional.
                FinishAdCallBack?.Invoke();
            };
            TGSDK.AdRewardFailedCallback = (ret) => //奖励类广告领奖失败的回调
            {
            };
        }

        /// <summary>
        /// Returns early off Android and iOS. When no ad is ready, a float tip is shown and
        /// FinishAdCallBack keeps its previous value.
        /// </summary>
        public void ShowAd(Action finish = null)
        {
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
            {
                Debug.Log("<color=orange>TGSDKMgr 初始化未完成,不是安卓也不是ios平台-------!</color>");
                return;
            }

            if (TGSDK.CouldShowAd(AdSceneId))
            {
                TGSDK.ShowAd(AdSceneId);
                FinishAdCallBack = finish;
            }
            else
            {
                TipsViewMgr.Instance.ShowFloatTips("广告正在加载中...请稍微再重试");
            }
        }

        /// <summary>
        /// Unlike ShowAd, this method and ReportAdRejected have no platform check and are gated
        /// only by CouldShowAd.
        /// </summary>
        public void ShowAdScene()
        {
            if (TGSDK.CouldShowAd(AdSceneId))
            {
                TGSDK.ShowAdScene(AdSceneId);
            }
        }

        public void ReportAdRejected()
        {
            if (TGSDK.CouldShowAd(AdSceneId))
            {
                TGSDK.ReportAdRejected(AdSceneId);
            }
        }
    }
}
