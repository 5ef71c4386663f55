// Stand-in for the game server's replies for the fight room (15000-15499).
namespace GameServer
{
    public partial class Server
    {
        bool HandleFight(Session s, ushort id, byte[] body)
        {
            switch (id)
            {
                default:
                    return false;
            }
        }
    }
}
