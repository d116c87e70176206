/*
 * ResponeBase subclass for DebugGetValueItem that declares no extra fields.
 */
namespace Game.Respone
{
    public class DebugGetValueItemRespone : ResponeBase
    {
    }
}
