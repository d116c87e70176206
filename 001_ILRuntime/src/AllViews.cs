/*
 * Collects the scene's view components and publishes each one into its class's static Instance
 * during Awake, so other code can reach views without searching the scene. Views that a scene may
 * lack are published only when the reference is set, which leaves any earlier Instance untouched.
 * Start then waits until GameMgr reports the DLL loaded, hands this object to
 * HotFixMgr.InitAllView and logs how long that took.
 */
using System.Collections;
using System.Diagnostics;
using UnityEngine;

public class AllViews : MonoBehaviour
{
    public static AllViews Instance;
    /// <summary>
    /// Names of the previous and current views; they are only declared here and are read or written
    /// by other code.
    /// </summary>
    public string LastView;
    public string CurView;
    public MainView MainView;
    public MapSelectView MapSelectView;
    public EditorTeamView EditorTeamView;
    public ShopView ShopView;
    public TreasureView TreasureView;
    public TreasureSubView TreasureSubView;
    public TreasureShopView TreasureShopView;
    public SettingView SettingView;
    public FriendView FriendView;
    public FriendGiveView FriendGiveView;
    public RuneView RuneView;
    public EquipView EquipView;
    public HeroView HeroView;
    public ItemSelectView ItemSelectView;
    public FightView FightView;
    public FightHeroDetailView FightHeroDetailView;
    public FightWinView FightWinView;
    public TavernView TavernView;
    public EquipMakeView EquipMakeView;
    public EquipMakeSubView EquipMakeSubView;
    public RuneMakeView RuneMakeView;
    public RuneMakeSubView RuneMakeSubView;
    public CastleView CastleView;
    public TaskView TaskView;
    public SelectRaceView SelectRaceView;
    public HeroMakeView HeroMakeView;
    public TreasureBuyView TreasureBuyView;
    public ChessSelectView ChessSelectView;
    public ChapterDesShowView ChapterDesShowView;
    public TitleActivateView TitleActivateView;
    public ArenaView ArenaView;
    public EmployHeroView EmployHeroView;
    public RankView RankView;
    public TipsView TipsView;
    public MagicBookView MagicBookView;
    public AdventureView AdventureView;
    public StoryGameView StoryGameView;
    public AdventureHeroSelectView AdventureHeroSelectView;
    public StoryDialogView StoryDialogView;
    public EditorTeamPositionView EditorTeamPositionView;
    /// <summary>
    /// Screen size captured once in Awake; it is not refreshed if the window later resizes.
    /// </summary>
    public int ScreenHeight;
    public int ScreenWidth;

    private void Awake()
    {
        Instance = this;
        ScreenHeight = Screen.height;
        ScreenWidth = Screen.width;
        // The global:: prefix names the view type rather than the same-named field on this class.
        global::MapSelectView.Instance = this.MapSelectView;
        global::EditorTeamView.Instance = this.EditorTeamView;
        global::ShopView.Instance = this.ShopView;
        global::SettingView.Instance = this.SettingView;
        global::FriendView.Instance = this.FriendView;
        global::FriendGiveView.Instance = this.FriendGiveView;
        global::RuneView.Instance = this.RuneView;
        global::EquipView.Instance = this.EquipView;
        global::HeroView.Instance = this.HeroView;
        global::ItemSelectView.Instance = this.ItemSelectView;
        global::FightView.Instance = this.FightView;
        global::FightHeroDetailView.Instance = this.FightHeroDetailView;
        global::FightWinView.Instance = this.FightWinView;
        global::TavernView.Instance = this.TavernView;
        global::EquipMakeView.Instance = this.EquipMakeView;
        global::EquipMakeSubView.Instance = this.EquipMakeSubView;
        global::RuneMakeView.Instance = this.RuneMakeView;
        global::RuneMakeSubView.Instance = this.RuneMakeSubView;
        global::CastleView.Instance = this.CastleView;
        global::TaskView.Instance = this.TaskView;
        global::EmployHeroView.Instance = this.EmployHeroView;
        global::SelectRaceView.Instance = this.SelectRaceView;
        global::HeroMakeView.Instance = this.HeroMakeView;
        global::TreasureView.Instance = this.TreasureView;
        global::TreasureSubView.Instance = this.TreasureSubView;
        global::TreasureShopView.Instance = this.TreasureShopView;
        global::TreasureBuyView.Instance = this.TreasureBuyView;
        global::ChessSelectView.Instance = this.ChessSelectView;
        global::ChapterDesShowView.Instance = this.ChapterDesShowView;
        global::TitleActivateView.Instance = this.TitleActivateView;
        global::ArenaView.Instance = this.ArenaView;
        global::RankView.Instance = this.RankView;
        // ChessSelectView's Instance is assigned just above, so Init can run against it here.
        global::ChessSelectView.Instance.Init();

        // These views are optional; a null reference leaves the existing static Instance as it
        // was.
        if (this.MagicBookView != null)
        {
            global::MagicBookView.Instance = this.MagicBookView;
        }
        if (this.AdventureView != null)
        {
            global::AdventureView.Instance = this.AdventureView;
        }
        if (this.StoryGameView != null)
        {
            global::StoryGameView.Instance = this.StoryGameView;
        }
        if (this.AdventureHeroSelectView != null)
        {
            global::AdventureHeroSelectView.Instance = this.AdventureHeroSelectView;
        }
        if (this.StoryDialogView != null)
        {
            global::StoryDialogView.Instance = this.StoryDialogView;
        }
        if (this.EditorTeamPositionView != null)
        {
            global::EditorTeamPositionView.Instance = this.EditorTeamPositionView;
        }
    }

    private void Start()
    {
        StartCoroutine(InitHotFixMgr());
    }

    /// <summary>
    /// The do-while yields at least one frame even when the DLL is already loaded, and then polls
    /// once per frame.
    /// </summary>
    private IEnumerator InitHotFixMgr()
    {
        do
        {
            yield return null;
        }
        while (!GameMgr.Instance.FinishLoadDll);

        // Measures only the InitAllView call and logs the elapsed milliseconds.
        Stopwatch watch = new Stopwatch();
        watch.Start();
        HotFixMgr.InitAllView(this);
        watch.Stop();
        UnityEngine.Debug.Log("HotFixMgr.InitAllView Use : " + watch.ElapsedMilliseconds);
    }
}
