/*
 * Wraps a list of HeroData that the constructor creates empty, so it is not null after
 * construction.
 */
using ILRuntime.LitJson;
using System.Collections.Generic;
using Assets.zScripts;
using HotFix_Project;


namespace Game.Model
{
    #region  store_data

    public class StoreHeroData
    {
        public List<HeroData> Heors;
        public StoreHeroData()
        {
            Heors = new List<HeroData>();
        }
    }
    #endregion
}
