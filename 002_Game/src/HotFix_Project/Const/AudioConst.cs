/*
 * Fixed string keys for sound effects and background music, kept in one static class so callers
 * share the same spelling. Values need not match the field names: Bmg holds bgm_main, SellEquip
 * holds sell_goods, and two values are Chinese text. Any lookup must therefore use each value
 * exactly as written.
 */
using HotFix_Project;

namespace HotFix_Project.Const
{
    public static class AudioConst
    {
        public const string TapButton = "tap_button";
        public const string FinishEvent = "设置成功";
        public const string OpenShopView= "shop_open";
        public const string ClosePanel = "close_panel";
        public const string OpenWindow = "open_window";
        public const string TapBag = "tap_bag";
        public const string TapTab = "tap_tab";
        public const string BuyTreasure = "buy_treausure";
        public const string Bmg = "bgm_main";
        public const string Equip_rune = "equip_rune";
        public const string Equip_weapon = "equip_weapon";
        public const string SellPlot = "sell_plot";
        public const string SellEquip = "sell_goods";
        public const string Rune_GoChange = "rune_change";
        public const string Buy_goods = "buy_goods";
        public const string Warnning = "提示不足";
        public const string Error = "error";
        public const string CastleLvup = "castleLvup";
    }    
}
