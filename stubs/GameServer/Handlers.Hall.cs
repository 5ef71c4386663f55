// Stand-in for the game server's replies for the hall: moves, lines, world chat, server texts, music (notes/protocol.md §3, 5100-5199, 5300-5399, 5600-5699, 6500-6599 hall part).
namespace GameServer
{
    public partial class Server
    {
        bool HandleHall(Session s, ushort id, byte[] body)
        {
            switch (id)
            {
                default:
                    return false;
            }
        }
    }
}
