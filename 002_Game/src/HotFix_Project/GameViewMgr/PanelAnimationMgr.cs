/*
 * Plays entry animations for UI panels. OpenWindow activates a view and pops its frame in with
 * LeanTween. It then either resets the view's blurred mask to transparent, killing its DOTween
 * tweens, or slides the back button in. DoPuch gives a one-off scale pulse to draw attention to an
 * object.
 */
using DG.Tweening;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public static class PanelAnimationMgr
    {
        /// <summary>
        /// When true and the view has a mask, OpenWindow zeroes the mask's CanvasGroup alpha and
        /// skips the back-button slide.
        /// </summary>
        public static bool UseMaskBlur = false;

        /// <summary>
        /// 打开UI的动画表现（包含背景遮罩和返回按钮）
        /// </summary>
        public static void OpenWindow(View view)
        {
            view.gameObject.SetActiveWhenNeeded(true);
            DoWindowAni(view.Frame);

            //背景遮罩透明度重置
            if (UseMaskBlur && view.MaskBg != null)
            {
                var cp = view.MaskBg.GetComponent<CanvasGroup>();
                cp.DOKill();
                cp.alpha = 0f;
            }
            else
            {
                //直接做出现动画
                DoBtnBackAni(view.BtnBack);

            }

        }

        /// <summary>
        /// 面板开启动画
        /// </summary>
        private static void DoWindowAni(GameObject frame)
        {
            if (frame == null)
            {
                return;
            }
            var time = 0.35f;
            // Starting at 0.6 scale and easing out-back to 1 over 0.35 s gives a slight overshoot
            // pop.
            frame.transform.localScale = Vector3.one * 0.6f;
            frame.gameObject.SetActive(true);
            LeanTween.scale(frame, Vector3.one, time).setEaseOutBack();
        }

        private static void DoBtnBackAni(GameObject btn)
        {

            if (btn == null)
            {
                return;
            }
            btn.SetActive(true);
            var time = 0.35f;
            // The button slides from x -480 to x -317 at a fixed y of -583 in parent space.
            // Cancelling first stops an earlier slide from fighting this one.
            btn.transform.localPosition = new Vector3(-480, -583, 0);
            LeanTween.cancel(btn);
            LeanTween.moveLocal(btn, new Vector3(-317, -583, 0), time).setEaseOutBack();

        }

        public static void DoPuch(this GameObject go, float val = 1.4f, float time = 0.6f)
        {
            if (go == null)
            {
                return;
            }
            // Cancelling and resetting the scale to one keeps rapid repeated calls from stacking
            // on a half-finished pulse.
            LeanTween.cancel(go);
            go.transform.localScale = Vector3.one;
            LeanTween.scale(go, Vector3.one * val, time).setEase(LeanTween.punch);
        }
    }
}
