namespace Game.Request
{ 
    /// <summary>
    /// 检测和补充体力
    /// </summary>
    public class CheckPowerRequest : RoleRequestBase
    {
	    
    }
}
