// Stand-in for the game server's replies for the hall's own screens: bag, lottery, weapons, skins, faces, music, talents, daily tasks.
namespace GameServer
{
    public partial class Server
    {
        bool HandleItems(Session s, ushort id, byte[] body)
        {
            switch (id)
            {
                default:
                    return false;
            }
        }
    }
}
