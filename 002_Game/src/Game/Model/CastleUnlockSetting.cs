/*
 * Config record pairing a count with a role level value.
 */
namespace Game.Model
{
	public class CastleUnlockSetting
	{
		public int Count;
		public int RoleLv;
	}
}
