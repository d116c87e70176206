/*
 * Sets up the chess material-selection screen. The static Init makes the shared Instance, so Init
 * must run before Instance is used. The constructor connects the bag's page and selection
 * callbacks, the back, select and go buttons, and each shown item's click to private methods of
 * this class. Refresh, Open and Close pass straight through to ViewMgrBase.
 */
using Game;
using HotFix_Project.GameViewMgr;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class ChessSelectStuffViewMgr : ViewMgrBase
    {
        public static ChessSelectStuffViewMgr Instance;

        public ChessSelectStuffView View;

        public static void Init(ChessSelectStuffView view)
        {
            Instance = new ChessSelectStuffViewMgr(view);
        }

        public ChessSelectStuffViewMgr(ChessSelectStuffView view)
        {
            View = view;
            BaseView = view;
            // These connections are made once, in the constructor. Making a second instance would
            // point the same view widgets at that instance's methods instead.
            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;
            View.BagMgr.OnSelectBagItem = SelectItem;
            EventTriggerListener.Get(View.BtnBack).onClick = this.Close;
            EventTriggerListener.Get(View.BtnSelect).onClick = this.GoSelect;
            EventTriggerListener.Get(View.BtnGo).onClick = this.GoMake;

            foreach (var temp in View.ShowItems)
            {
                EventTriggerListener.Get(temp.gameObject).onClick = this.CancelStuff;
            }
        }


        private void CancelStuff(GameObject obj)
        {
        }

        private void GoNextPage()
        {
        }

        private void GoBackPage()
        {
        }

        private void SelectItem(BagItem obj)
        {
        }

        private void GoSelect(GameObject obj)
        {
        }

        private void GoMake(GameObject obj)
        {
            
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
        }
    }
}
