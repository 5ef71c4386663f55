// Stand-in for the game server's replies for friends, chat, pranks (DS), achievements, flags and the player profile.
namespace GameServer
{
    public partial class Server
    {
        bool HandleSocial(Session s, ushort id, byte[] body)
        {
            switch (id)
            {
                default:
                    return false;
            }
        }
    }
}
