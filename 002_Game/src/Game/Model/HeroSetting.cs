/*
 * Item setting for heroes that adds an unlock level, a neutral flag and two recruit cost lists.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
    public class HeroSetting : ItemSetting
    {
	    public int UnlockLevel;
	    
	    public bool IsNeutralHero;
	    public List<ValueItem> RecruitDiamondCost;//HeroDimond类型的长度为1的物品列表
	    public List<ValueItem> RecruitCost;
    }
}
