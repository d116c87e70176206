/*
 * Field-free ResponeBase subclass for the paid queue-chest open.
 */
namespace Game.Respone
{ 
	public class OpenQueueChestPayRespone : ResponeBase
	{
	}
}
