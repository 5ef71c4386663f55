// Stand-in for the game server's replies for teams and the match queue (5200-5299) up to a fight room's start.
namespace GameServer
{
    public partial class Server
    {
        bool HandleTeam(Session s, ushort id, byte[] body)
        {
            switch (id)
            {
                default:
                    return false;
            }
        }
    }
}
