/*
 * Draws a GM panel on the left FactorSplit share of the screen, holding a user-id field, a login
 * button and then DebugEditor's controls. An empty scroll view box fills the rest of the screen.
 * Font sizes scale with the panel width, and the label and button styles are written into GUI.skin
 * on every pass. Nothing is drawn while LOADED is false.
 */
using Game.Model;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.Dev
{
    public class GMMgrGui
    {
        public float TitleSize = 10;
        public float FactorSplit;
        public float ButtonFontSize = 30;
        public string UserId;
        public Texture2D ButtonTexture;
        private Vector2 scrollPosition;
        private bool LOADED = false;

        private void OnGUI()
        {
            if (!LOADED)
                return;
            // With FactorSplit 0.5 on a 1920-pixel-wide screen, w is 960, so labels get font size
            // 960/10 = 96 and buttons 960/30 = 32.
            float w = Screen.width * FactorSplit;
            GUIStyle style = new GUIStyle()
            {
                fontSize = (int) (w / TitleSize),
                fontStyle = FontStyle.Bold,
                normal = new GUIStyleState() {textColor = Color.white}
            };
            GUIStyle styleButton = new GUIStyle(GUI.skin.button)
            {
                fontSize = (int) (w / ButtonFontSize),
                fontStyle = FontStyle.Bold,
                normal = new GUIStyleState() {background = ButtonTexture, textColor = Color.white * 0.7f}
            };
            // Assigning into GUI.skin replaces the label and button styles for all later GUI calls
            // in this pass, including those in DebugEditor.RenderGui.
            GUI.skin.label = style;
            GUI.skin.button = styleButton;
            GUI.BeginGroup(new Rect(0, 0, w, Screen.height));
            GUILayout.Label("用户");
            GUILayout.BeginHorizontal();
            UserId = GUILayout.TextField(UserId);
            if (GUILayout.Button("登录/刷新"))
            {
                // On success the status text is appended to the field. On failure the field is
                // replaced with the error code and message.
                NetMgr.LoginUserName(UserId, "PASSWORD_PLACEHOLDER", () =>
                {
                    UserId += "登陸成功";
                }, (i, s) =>
                {
                    UserId = "Error : " + i + ", " + s;
                }
                );
            }

            GUILayout.EndHorizontal();
            DebugEditor.RenderGui();
            GUI.EndGroup();
            // The right area starts at w and leaves a 10-pixel margin. The scroll content is four
            // screen heights tall, but nothing is drawn inside it.
            var r = new Rect(w, 0, Screen.width - w - 10, Screen.height);
            GUI.Box(r, "");
            Rect view = new Rect(0, 0, Screen.width - w - 10, Screen.height * 4);
            scrollPosition = GUI.BeginScrollView(r, scrollPosition, view, true, true);
            GUI.EndScrollView();
        }
    }
}
