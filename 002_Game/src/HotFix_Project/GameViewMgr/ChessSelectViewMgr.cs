/*
 * Shows which chess-piece characters a hero can use and remembers the player's choice. Refresh
 * reads the current hero from HeroViewMgr, fills the tabs, gets the saved choice back from
 * PlayerPrefs and selects a tab. SelectItem turns a tab into a character through
 * HeroDefine.Characters and ChessConfigs, and RefreshInfo draws that character's sprites, texts
 * and move range. Close saves the choice and passes the chosen character's sprite back to the hero
 * view. curData and curSelectCharact hold the state that these steps share.
 */
using Game;
using Game.Model;
using HotFix_Project.Fight;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class ChessSelectViewMgr : ViewMgrBase
    {
        public static ChessSelectViewMgr Instance;

        public ChessSelectView View;

        HeroData curData;

        /// <summary>
        /// The ToString name of the selected character. It is used as a sprite name and as the
        /// value saved in PlayerPrefs.
        /// </summary>
        string curSelectCharact;

        public List<CharacterData> TempChessDatas;

        public static void Init(ChessSelectView view)
        {
            Instance = new ChessSelectViewMgr(view);
        }

        public ChessSelectViewMgr(ChessSelectView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(View.BtnBack).onClick = this.Close;
            EventTriggerListener.Get(View.BtnLvup).onClick = this.GoOpenStuffView;

            foreach (var temp in View.TabItems)
            {
                EventTriggerListener.Get(temp.gameObject).onClick = this.SelectItem;
            }
        }

        private void SelectItem(GameObject obj)
        {
            AudioController.Play("tap_button");
            // All toggles are turned off and then the clicked one is turned on, so only one tab is
            // selected at a time.
            foreach (var item in View.TabItems)
            {
                item.GetComponent<Toggle>().isOn = false;
            }
            var slot = obj.GetComponent<UiSlot>();
            int index = View.TabItems.IndexOf(slot);
            View.TabItems[index].GetComponent<Toggle>().isOn = true;
            var define = new HeroDefine(curData);
            // The tab's position in TabItems is also its index into the hero's Characters list.
            curSelectCharact = define.Characters[index].ToString();
            ChessDefine info = GameGloble.ChessConfigs.FirstOrDefault(p => p.Character.ToString() == curSelectCharact);
            if (info == null)
            {
                Debug.LogError("找不到chessconfig信息(名字):" + curSelectCharact);
                return;
            }
            RefreshInfo(info);
        }

        public void RefreshInfo(ChessDefine info)
        {
            string id = info.Character.ToString();
            ResMgr.Intance.SetSprite(View.ImageMapMiddle, "shadow" + id);
            ResMgr.Intance.SetSprite(View.ImageTarget, id);
            View.ImageTarget.SetNativeSize();
            View.DesLocation.text = info.Location;
            // Each semicolon in the description becomes a line break, so "a;b" shows as two lines.
            View.DesInfo.text = info.Des.Replace(";", "\n");
            View.DesCharactName.text = info.Name;
            Character character = info.Character;
            List<Vector2> pathMoveInfo = FightConst.MovePath[character];
            ShowMoveRange(pathMoveInfo);
        }

        private void GoOpenStuffView(GameObject obj)
        {
            AudioController.Play("open_window");
        }

        void ShowMoveRange(List<Vector2> info)
        {
            foreach (var grid in View.MoveRangesBlank)
            {
                grid.SetActive(false);
            }
            View.ImageMapMiddle.gameObject.SetActive(true);
            foreach (var vector2 in info)
            {
                // Each move offset is shifted by (2,2) to get its key in MapMoveRanges. For
                // example, (0,1) becomes (2,3) and (-1,0) becomes (1,2). Offsets with no matching
                // key are skipped.
                Vector2 pos = vector2 + new Vector2(2, 2);
                if (View.MapMoveRanges.ContainsKey(pos))
                {
                    View.MapMoveRanges[pos].SetActive(true);
                }
                
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            // Nothing is drawn unless HeroViewMgr has a current bag item. curData is set from that
            // item.
            var data = HeroViewMgr.Instance.CurBagItem;
            if (data == null)
                return;
            Clear();
            curData = data.HeroData;
            var define = new HeroDefine(curData);
            AudioController.Play($"{define.GuidId}_select");
            View.DesLv.text = $"lv.{curData.Lv}";

            GameObject animationprefab = Resources.Load<GameObject>("HeroRelation/" + curData.ImageId);
            if (animationprefab != null)
            {
                // The new skeleton asset is set while the graphic is hidden, rebuilt with
                // Initialize(true), and then shown again.
                HeroRelation info = animationprefab.GetComponent<HeroRelation>();
                View.HeroGraphic.skeletonDataAsset = info.SkeletonDataAsset;
                View.HeroGraphic.gameObject.SetActive(false);
                View.HeroGraphic.Initialize(true);
                View.HeroGraphic.gameObject.SetActive(true);
            }

            List<Character> characterList = define.Characters;
            var listWilHave = define.CurCanUseCharacters;
            // The unlock levels are matched to the tabs from the end. For example, with three
            // characters and unlock levels [5,10], tab 2 shows "10级解锁", tab 1 shows "5级解锁" and tab
            // 0 gets no label.
            int needIndex = GameGloble.Data.GetGame().HeroStepUnlockChess.Count-1;
            for (int i = characterList.Count -1; i >=0; i--)
            {
                ResMgr.Intance.SetSprite(View.TabItems[i].ImageIcon, "无职业");
                View.TabItems[i].ImageIcon.SetNativeSize();
                View.TabItems[i].ImageType.gameObject.SetActiveWhenNeeded(false);
                View.TabItems[i].gameObject.SetActiveWhenNeeded(true);
                View.TabItems[i].GetComponent<Empty4Raycast>().raycastTarget = false;
                if (needIndex>=0)
                {
                    var level = GameGloble.Data.GetGame().HeroStepUnlockChess[needIndex];
                    View.TabItems[i].DesCount.text = $"{level}级解锁";
                }
                needIndex--;
            }
            // The first listWilHave.Count tabs then take the characters that can be used now.
            // Their icon and type sprites are set and they become clickable, while the remaining
            // tabs stay unclickable with the placeholder icon.
            for (int i = 0; i < listWilHave.Count; i++)
            {
                ResMgr.Intance.SetSprite(View.TabItems[i].ImageIcon, listWilHave[i].ToString());
                View.TabItems[i].ImageIcon.SetNativeSize();
                ResMgr.Intance.SetSprite(View.TabItems[i].ImageType, "word" + listWilHave[i]);
                View.TabItems[i].gameObject.SetActiveWhenNeeded(true);
                View.TabItems[i].ImageType.gameObject.SetActiveWhenNeeded(true);
                View.TabItems[i].GetComponent<Empty4Raycast>().raycastTarget = true;
            }
            //获取本地存储
            int index = GetLocalData();
            // A result of -1 means there is no usable saved choice, so the first tab is selected.
            if (index < 0)
            {
                SelectItem(View.TabItems[0].gameObject);
            }
            else
            {
                SelectItem(View.TabItems[index].gameObject);
            }           
        }

        public void Clear()
        {
            View.DesLocation.text = "";
            View.DesAddSkill.text = "";
            View.DesInfo.text = "";
            View.DesLv.text = "";
            foreach (var item in View.TabItems)
            {
                item.Clear();
                item.gameObject.SetActiveWhenNeeded(false);
            }
        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
            // The choice is saved before curSelectCharact is used to update and reopen the hero
            // view.
            StoreLocalData();
            ResMgr.Intance.SetSprite(HeroViewMgr.Instance.View.ImageCharacter, curSelectCharact);
            HeroViewMgr.Instance.View.ImageCharacter.SetNativeSize();
            HeroViewMgr.Instance.Open();
        }

        public void StoreLocalData()
        {
            // Nothing is saved until Refresh has set a hero and a character has been chosen.
            if (curData == null || string.IsNullOrEmpty(curSelectCharact))
            {
                return;
            }
            // The key joins the role nickname and the hero GuidId, so each role and hero pair
            // keeps its own choice.
            string key = $"{GameGloble.Role.NickName}_storeCharact_{curData.GuidId}";
            string value = curSelectCharact;
            PlayerPrefs.SetString(key, value);
        }

        //返回-1表示才创建角色的hero还未设置职业
        public int GetLocalData()
        {
            // This depends on curData, which Refresh sets before it calls this method.
            string key = $"{GameGloble.Role.NickName}_storeCharact_{curData.GuidId}";
            if (PlayerPrefs.HasKey(key))
            {
                string charact = PlayerPrefs.GetString(key);
                HeroDefine define = new HeroDefine(curData);

                List<string> listWilHave = define.CharacterStr.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                // The stored name is looked up as a substring of the whole CharacterStr. If it is
                // not found, -1 is returned.
                if (!define.CharacterStr.Contains(charact))
                {
                    return -1;
                }

                // The result is the name's position in the comma-split list. For example, "X,Y,Z"
                // with stored "Y" gives 1, which Refresh uses as the tab index.
                return listWilHave.IndexOf(charact);
            }
            return -1;
        }
        
    }
}
