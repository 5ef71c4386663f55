// Stands in for xLua's [LuaCallCSharp] marker attribute (the flag is the repo's XLua.GenFlag, which lives in the game assembly).
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(object flag)
        {
        }
    }
}
