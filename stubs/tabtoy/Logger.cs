// Replacement for the tabtoy V2 C# runtime's logger: the tables only create one, so it holds
// nothing.
namespace tabtoy
{
    public class Logger
    {
    }
}
