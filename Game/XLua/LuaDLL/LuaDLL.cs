/*
 * Declares the native callback shape that takes a Lua state pointer and returns an int.
 */
using System;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);
}
