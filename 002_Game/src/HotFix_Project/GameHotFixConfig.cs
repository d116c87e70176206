/*
 * Declares an empty class with no fields or methods.
 */
namespace HotFix_Project
{
    public class GameHotFixConfig
    {
    }
}
