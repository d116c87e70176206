/*
 * Builds on the token-only base, so it has no role id; it carries a login type and the Key1 and
 * Key2 strings.
 */
using Game.Enum;

namespace Game.Request
{ 
    public class LoginRequest : RequestBase
    {
        public LoginType LoginType;
        public string Key1;
        public string Key2;
        
    }
}
