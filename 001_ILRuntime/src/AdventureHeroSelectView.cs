/// <summary>
/// Hero picker for the adventure team: a paged hero bag.
/// </summary>
public class AdventureHeroSelectView : View
{
    public static AdventureHeroSelectView Instance;
    public int BagCurPage;
    public BagMgr BagMgr;
    public int BagMaxPage;
}
