/*
 * Empty ResponeBase subclass; it carries no data of its own.
 */
namespace Game.Respone
{ 
	public class OpenQueueChestRespone : ResponeBase
	{
	}
}
