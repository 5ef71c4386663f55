/*
 * Declares the wrapped-object interface, delegates that cast or check the value at an index of a
 * Lua state, and the member kinds for lazy binding.
 */
using System;
using System.Reflection.Emit;

namespace XLua
{
    public interface RawObject
    {
        object Target
        {
            get;
        }
    }

    public delegate object ObjectCast(IntPtr L, int idx, object target);
    public delegate bool ObjectCheck(IntPtr L, int idx);

    public enum LazyMemberTypes
    {
        Method,
        FieldGet,
        FieldSet,
        PropertyGet,
        PropertySet,
        Event
    }
}
