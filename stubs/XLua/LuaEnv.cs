// Stands in for xLua's LuaEnv: the game creates and disposes one but runs no Lua.
namespace XLua
{
    public class LuaEnv
    {
        public delegate byte[] CustomLoader(ref string filepath);

        public LuaEnv()
        {
        }

        public void Dispose()
        {
        }
    }
}
