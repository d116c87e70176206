/*
 * Adds no fields to ResponeBase; the type alone identifies this response.
 */
namespace Game.Respone
{ 
	public class OpenQueueChestDirectRespone : ResponeBase
	{
	}
}
