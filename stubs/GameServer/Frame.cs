// Stand-in for the game server's wire codec: the client's framing (NetSocketConnect/SkyNetPacket) with the game's serializer.
using System;
using System.IO;
using ProtoBuf.Meta;
using WelvoVo;

namespace GameServer
{
    /// <summary>Message bodies and frame headers through the game's own TypeModel.</summary>
    public static class Proto
    {
        static readonly TypeModel Model = new WelvoVoSerializer();

        public static byte[] ToBytes(object msg)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Model.Serialize(ms, msg);
                return ms.ToArray();
            }
        }

        public static T From<T>(byte[] buf)
        {
            using (MemoryStream ms = new MemoryStream(buf ?? new byte[0]))
            {
                return (T)Model.Deserialize(ms, null, typeof(T));
            }
        }
    }

    /// <summary>
    /// One frame: [L: u16 big-endian = 1 + H + B] [H: u8] [H bytes: Package{protoid}] [B bytes: body].
    /// </summary>
    public static class Frame
    {
        public static byte[] Encode(ushort id, byte[] body)
        {
            byte[] head = Proto.ToBytes(new Package { protoid = id });
            int len = 1 + head.Length + body.Length;
            byte[] frame = new byte[2 + len];
            frame[0] = (byte)(len >> 8);
            frame[1] = (byte)len;
            frame[2] = (byte)head.Length;
            Array.Copy(head, 0, frame, 3, head.Length);
            Array.Copy(body, 0, frame, 3 + head.Length, body.Length);
            return frame;
        }
    }

    /// <summary>Collects bytes as they arrive and hands out whole frames (a frame may span reads, a read may hold several).</summary>
    public class FrameReader
    {
        byte[] buf = new byte[4096];
        int count;

        public void Add(byte[] data, int n)
        {
            if (count + n > buf.Length)
            {
                Array.Resize(ref buf, Math.Max(buf.Length * 2, count + n));
            }
            Array.Copy(data, 0, buf, count, n);
            count += n;
        }

        public bool TryRead(out ushort id, out byte[] body)
        {
            id = 0;
            body = null;
            while (count >= 2)
            {
                int len = (buf[0] << 8) | buf[1];
                if (len == 0)
                {
                    // The client consumes just the two length bytes of an empty frame.
                    Consume(2);
                    continue;
                }
                if (count < 2 + len)
                {
                    return false;
                }
                int headLen = buf[2];
                byte[] head = new byte[headLen];
                Array.Copy(buf, 3, head, 0, headLen);
                body = new byte[len - 1 - headLen];
                Array.Copy(buf, 3 + headLen, body, 0, body.Length);
                id = (ushort)Proto.From<Package>(head).protoid;
                Consume(2 + len);
                return true;
            }
            return false;
        }

        void Consume(int n)
        {
            count -= n;
            Array.Copy(buf, n, buf, 0, count);
        }
    }
}
