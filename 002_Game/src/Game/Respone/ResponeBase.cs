/*
 * Abstract, field-free base that each response class shown here derives from.
 */
namespace Game.Respone
{
	public abstract class ResponeBase
	{

	}
}
