// Stand-in for the TGSDK ads SDK (an ad network, not rebuilt): it keeps the app id and the last
// scenes, and an ad is never ready unless a test says so with SetAdReadyForTest. The SDK's
// callbacks run on the player loop, as the SDK's own do.
using System;
using UnityEngine;

namespace Together
{
    public static class TGSDK
    {
        static bool s_AdReady;
        static string s_AppId;
        static string s_ChannelInfo;
        static string s_ShownScene;
        static string s_RejectedScene;

        public static Action<string> PreloadAdSuccessCallback;
        public static Action<string> PreloadAdFailedCallback;
        public static Action<string> CPAdLoadedCallback;
        public static Action<string> VideoAdLoadedCallback;
        public static Action<string> AdShowSuccessCallback;
        public static Action<string> AdShowFailedCallback;
        public static Action<string> AdCompleteCallback;
        public static Action<string> AdCloseCallback;
        public static Action<string> AdClickCallback;
        public static Action<string> AdRewardSuccessCallback;
        public static Action<string> AdRewardFailedCallback;

        /// <summary>For tests only: makes an ad ready (or not) for every scene.</summary>
        public static void SetAdReadyForTest(bool ready)
        {
            s_AdReady = ready;
        }

        public static void Initialize(string appId)
        {
            Initialize(appId, "");
        }

        public static void Initialize(string appId, string channelInfo)
        {
            s_AppId = appId;
            s_ChannelInfo = channelInfo;
        }

        /// <summary>Asks for the ad setup; the answer comes on the player loop.</summary>
        public static void PreloadAd()
        {
            if (s_AdReady)
            {
                Raise(() => PreloadAdSuccessCallback, "");
                Raise(() => VideoAdLoadedCallback, "");
            }
            else Raise(() => PreloadAdFailedCallback, "no ad");
        }

        public static bool CouldShowAd(string sceneId)
        {
            return s_AdReady;
        }

        /// <summary>Shows an ad: a ready one plays through and earns its reward.</summary>
        public static void ShowAd(string sceneId)
        {
            s_ShownScene = sceneId;
            if (!s_AdReady)
            {
                Raise(() => AdShowFailedCallback, sceneId);
                return;
            }
            Raise(() => AdShowSuccessCallback, sceneId);
            Raise(() => AdCompleteCallback, sceneId);
            Raise(() => AdRewardSuccessCallback, sceneId);
            Raise(() => AdCloseCallback, sceneId);
        }

        public static void ShowAdScene(string sceneId)
        {
            ShowAd(sceneId);
        }

        public static void ReportAdRejected(string sceneId)
        {
            s_RejectedScene = sceneId;
        }

        static void Raise(Func<Action<string>> callback, string arg)
        {
            EngineLoop.Post(() => callback()?.Invoke(arg));
        }
    }
}
