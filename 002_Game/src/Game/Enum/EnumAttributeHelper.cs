/*
 * Attaches a text template to enum fields through an attribute and reads it back by reflection for
 * a ResponeCode value, either as raw text or filled with format arguments.
 */
using System;
using System.Reflection;


namespace Game.Enum
{
    /// <summary>
    /// Restricted to fields, which is where enum members live.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DesAttribute : Attribute
    {
        public string Des { get; set; }

        public DesAttribute(string des)
        {
            Des = des;
        }
    }

    public static class ResponeCodeMsg
    {
        public static string GetRawMsg(ResponeCode code)
        {
            // Finds the enum member's field by the name ToString gives, then reads its
            // DesAttribute, or null when the member has none.
            DesAttribute desAttribute =
                Attribute.GetCustomAttribute(code.GetType().GetField(code.ToString()), typeof(DesAttribute)) as
                    DesAttribute;

            if (desAttribute != null)
            {
                // Des still goes through string.Format with no arguments, so doubled braces such
                // as {{ come out single.
                return string.Format(desAttribute.Des);
            }
            else
            {
                // Without a description the result is an empty string, unlike GetMsg, which
                // returns a not-found message.
                return "";
            }
        }

        public static string GetMsg(ResponeCode code,params object[] param)
        {
            // Same reflection lookup as GetRawMsg.
            DesAttribute desAttribute =
                Attribute.GetCustomAttribute(code.GetType().GetField(code.ToString()), typeof(DesAttribute)) as
                    DesAttribute;

            if (desAttribute != null)
            {
                // Example: Des "need {0} coins" with param 5 gives "need 5 coins".
                return string.Format(desAttribute.Des, param);
            }
            else
            {
                // The fallback text ends with the enum member's name, so an unlabelled code is
                // still visible.
                return  "没有找到相应类型的信息: " + code;
            }
        }
    }
}
