/*
 * Handles the music and sound-effect switches. Each switch shows an On object or an Off object,
 * and its state is saved in PlayerPrefs under a key for the current user: 0 means on and 1 means
 * off. A click swaps the two objects, saves the new state and applies it. Refresh fills in missing
 * keys as on, syncs the objects with the saved states and applies them. CheckSound pushes both
 * states to AudioController, but only after login.
 */
using Game;
using Game.Model;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// 音乐 音效 开关界面
    /// </summary>
    public class SettingSubViewMgr : IViewBase
    {
        /// <summary>
        /// Set by the constructor, so it points to the most recently built manager.
        /// </summary>
        public static SettingSubViewMgr Instance;

        public SettingSubView View { get; set; }

        /// <summary>
        /// The key includes the user ID, so each account keeps its own setting. For example, user
        /// 42 uses "42_Music".
        /// </summary>
        public string StoreMusicKey =>
            $"{GameGloble.Role.UserID}_Music";

        public string StoreSfKey => $"{GameGloble.Role.UserID}_Sf";

        public SettingSubViewMgr(SettingSubView view)
        {
            View = view;
            Instance = this;
            EventTriggerListener.Get(view.BtnMusic).onClick = OnClickMusic;
            EventTriggerListener.Get(view.BtnSf).onClick = OnClickSf;
        }

        /// <summary>
        /// The new state is read back from ObjMusicOn after the swap. Visible On saves 0 and hidden
        /// On saves 1.
        /// </summary>
        private void OnClickMusic(GameObject obj)
        {
            GameExtension.SetActiveWhenNeeded(View.ObjMusicOn, !View.ObjMusicOn.activeSelf);
            GameExtension.SetActiveWhenNeeded(View.ObjMusicOff, !View.ObjMusicOff.activeSelf);
            var state = View.ObjMusicOn.activeSelf ? 0 : 1;
            PlayerPrefs.SetInt(StoreMusicKey, state);
            CheckSound();
        }

        private void OnClickSf(GameObject obj)
        {
            GameExtension.SetActiveWhenNeeded(View.ObjSfOn, !View.ObjSfOn.activeSelf);
            GameExtension.SetActiveWhenNeeded(View.ObjSfOff, !View.ObjSfOff.activeSelf);
            var state = View.ObjSfOn.activeSelf ? 0 : 1;
            PlayerPrefs.SetInt(StoreSfKey, state);
            CheckSound();
        }

        public void Refresh()
        {
            // A user with no saved keys starts with both music and sound effects on.
            if (!PlayerPrefs.HasKey(StoreMusicKey))
            {
                PlayerPrefs.SetInt(StoreMusicKey, 0);
            }

            if (!PlayerPrefs.HasKey(StoreSfKey))
            {
                PlayerPrefs.SetInt(StoreSfKey, 0);
            }

            var stateMusic = PlayerPrefs.GetInt(StoreMusicKey);
            var stateSf = PlayerPrefs.GetInt(StoreSfKey);
            if (stateMusic == 0)
            {
                GameExtension.SetActiveWhenNeeded(View.ObjMusicOn, true);
                GameExtension.SetActiveWhenNeeded(View.ObjMusicOff, false);
            }
            else
            {
                GameExtension.SetActiveWhenNeeded(View.ObjMusicOn, false);
                GameExtension.SetActiveWhenNeeded(View.ObjMusicOff, true);
            }

            if (stateSf == 0)
            {
                GameExtension.SetActiveWhenNeeded(View.ObjSfOn, true);
                GameExtension.SetActiveWhenNeeded(View.ObjSfOff, false);
            }
            else
            {
                GameExtension.SetActiveWhenNeeded(View.ObjSfOn, false);
                GameExtension.SetActiveWhenNeeded(View.ObjSfOff, true);
            }

            CheckSound();
        }

        public void Open()
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, true);
        }

        public void Close(GameObject go)
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, false);
        }

        /// <summary>
        /// Does nothing before login, so saved settings apply only once a user is logged in. Music
        /// is enabled when its state is 0, and sound effects are muted when their state is not 0.
        /// </summary>
        public void CheckSound()
        {
            if (!GameGloble.IsLogin)
            {
                return;
            }

            var stateMusic = PlayerPrefs.GetInt(StoreMusicKey);
            var stateSf = PlayerPrefs.GetInt(StoreSfKey);
            AudioController.EnableMusic(stateMusic == 0);
            AudioController.MuteSound(stateSf != 0);
        }
    }
}
