/*
 * Loads the bundled "GameData" text resource into GameGloble.Data, builds the cache, runs data
 * checks and syncs the treasure shop config into UIConst. UploadDataPackage sends the current data
 * package as JSON.
 */
namespace HotFix_Project.Dev
{
    using Game;
    using Game.Model;
    using HotFix_Project.Const;
    using ILRuntime.LitJson;
    using UnityEngine;

    public static class DebugDataPackageEditor
    {
        public static void InitialData()
        {
            var assets = Resources.Load<TextAsset>("GameData");
            var result = JsonMapper.ToObject<GameData>(assets.text);
            // GenerateCacheData is given the data just assigned here, so it must run after this
            // assignment and before the check and sync steps.
            GameGloble.Data = result;
            GameGloble.GenerateCacheData(GameGloble.Data);

            CheckDataValidity.RunCheck();

            UIConst.SyncConfig(GameGloble.TreasureShopConfigs);
        }


        public static void UploadDataPackage()
        {
            DebugEditorHelper.Upload(JsonMapper.ToJson(DataPackageHelper.GetDataPackage()), "uploaddatapackage");
        }
    }
}
