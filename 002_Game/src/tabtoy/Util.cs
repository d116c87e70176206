/*
 * Defines tabtoy log targets. The base WriteLog does nothing, and DebuggerTarget overrides it with
 * another empty body. LevelToString maps a level to a prefixed tag.
 */
namespace tabtoy
{
    public class LogTarget
    {
        #region Log

        public virtual void WriteLog(LogLevel level, string msg)
        {

        }

        /// <summary>
        /// Any level outside the four listed cases falls through to the Unknown tag.
        /// </summary>
        public static string LevelToString(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    return "tabtoy [Debug] ";
                case LogLevel.Info:
                    return "tabtoy [Info] ";
                case LogLevel.Warnning:
                    return "tabtoy [Warn] ";
                case LogLevel.Error:
                    return "tabtoy [Error] ";
                default:
                    break;
            }

            return "tabtoy [Unknown] ";
        }

        #endregion
    }

    public class DebuggerTarget : LogTarget
    {
        public override void WriteLog(LogLevel level, string msg)
        {

        }
    }
}
