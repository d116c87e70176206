/*
 * Holds the grid position, fog flag and map data shared by adventure map objects, and resolves the
 * scene blank at that position.
 */
using Game;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using UnityEngine;

namespace HotFix_Project.Adventure
{
    // 冒险地图的基类
    public class AdventureBaseMgr
    {
        public int PosX;
        public int PosY;
        public bool IsInFog;
        public MapDataBase MapDataBase;
        public string SystemId => MapDataBase.GuidId;
        private AdventureBlank _myBlank;
        public AdventureBlank MyBlank
        {
            get
            {
                // Cached on first read; later changes to PosX or PosY do not refresh it.
                if (_myBlank == null)
                {
                    _myBlank = AdventureSceneMgr.Instance.GetBlank(PosX, PosY);
                }
                return _myBlank as AdventureBlank;
            }
        }
    }
}
