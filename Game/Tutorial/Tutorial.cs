/*
 * Declares an adding interface, a two-field struct and a two-value enum; the interface and enum
 * are marked LuaCallCSharp.
 */
namespace Tutorial
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public interface Calc
    {
        int add(int a, int b);
    }

    public struct Param1
    {
        public int x;
        public string y;
    }

    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public enum TestEnum
    {
        E1,
        E2
    }
}
