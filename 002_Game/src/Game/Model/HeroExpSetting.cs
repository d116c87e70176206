/*
 * Experience requirement per level; NextLv is always computed as Lv plus one.
 */
namespace Game.Model
{ 
	public class HeroExpSetting
	{
		public int Lv;
		public int ExpRequire;
		
		public int NextLv => Lv + 1;
	}
}
