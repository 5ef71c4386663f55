/*
 * Checks the precompiled protobuf model the game serializes with. Scalar, string, nested and
 * repeated fields must come back unchanged, and the frame header must put protoid before session.
 * Repeated ints must also be readable in packed form, an empty message must be zero bytes, and a
 * type the model lacks must throw. ToBytes and FromBytes wrap one shared model, and RoundTrip
 * chains the two.
 */
using ProtoBuf.Meta;
using WelvoVo;
using Xunit;

namespace Game.Tests;

// The serializer as the game calls it (ProtobufHelper.ToPB / ToProtoBuf<T>): the precompiled model WelvoVoSerializer.
public class SerializerTests
{
    /// <summary>
    /// One model instance, built when the type loads, serves every test.
    /// </summary>
    static readonly TypeModel Model = new WelvoVoSerializer();

    static byte[] ToBytes(object proto)
    {
        using var stream = new MemoryStream();
        Model.Serialize(stream, proto);
        // ToArray copies only the written bytes, not the stream's whole buffer.
        return stream.ToArray();
    }

    /// <summary>
    /// Passing null as the existing value makes the model create a fresh T instead of merging into
    /// an object.
    /// </summary>
    static T FromBytes<T>(byte[] bytes) => (T)Model.Deserialize(new MemoryStream(bytes), null, typeof(T));

    static T RoundTrip<T>(T proto) => FromBytes<T>(ToBytes(proto));

    [Fact]
    public void Scalars_RoundTrip()
    {
        // 4000000000 is above int.MaxValue, so this shows the id keeps its unsigned value. Damage
        // of -5 checks a negative value in a signed field.
        var back = RoundTrip(new FIGHT_SC_SKILL_EFFECT_PROTO { entityID = 4000000000u, damage = -5, heal = 300, isCrit = true });
        Assert.Equal((4000000000u, -5, 300, true), (back.entityID, back.damage, back.heal, back.isCrit));
    }

    [Fact]
    public void FrameHeader_IsProtoidThenSession()
    {
        // Only three bytes: protoid goes out as field 1, and session, left at its default, is not
        // written at all.
        Assert.Equal(new byte[] { 0x08, 0xCC, 0x08 }, ToBytes(new Package { protoid = 1100 }));
        // A non-zero session must follow protoid and come back intact.
        var back = RoundTrip(new Package { protoid = 5000, session = 7 });
        Assert.Equal((5000, 7), (back.protoid, back.session));
    }

    [Fact]
    public void String_RoundTrip()
    {
        var back = RoundTrip(new LOGIN_SC_SIGN_IN_PROTO { result = 1, dbid = "10001", ser_time = "1700000000", servername = "服务器" });
        // setting was never assigned and reads back as "". A missing string field therefore yields
        // an empty string, not null.
        Assert.Equal(("10001", "1700000000", "服务器", ""), (back.dbid, back.ser_time, back.servername, back.setting));
    }

    [Fact]
    public void NestedMessage_RoundTrip()
    {
        var back = RoundTrip(new LOGIC_SC_RES_ACHIEVE_RWD_PROTO { achieve_id = 7, result = 1, achieve_info = new ACHIEVE_INFO_PROTO { achieve_id = 7, is_done = 1, degree_cnt = 3 } });
        Assert.Equal((7, 1), (back.achieve_id, back.result));
        Assert.Equal((7, 1, 3), (back.achieve_info.achieve_id, back.achieve_info.is_done, back.achieve_info.degree_cnt));
    }

    [Fact]
    public void RepeatedMessage_RoundTrip()
    {
        var proto = new MATCHING_SC_TEAM_UPDATE_PROTO();
        // 1L << 40 needs more than 32 bits, so the player id must travel as a 64-bit value.
        // is_leader and star are set on one member each, so each is checked against a member that
        // left it at its default.
        proto.team_members.Add(new MATCHING_SC_TEAM_UPDATE_MEMBER_DATA { player_id = 1L << 40, name = "a", is_leader = true });
        proto.team_members.Add(new MATCHING_SC_TEAM_UPDATE_MEMBER_DATA { player_id = 2, name = "b", star = 3 });
        var back = RoundTrip(proto);
        Assert.Equal(new[] { "a", "b" }, back.team_members.Select(m => m.name));
        Assert.Equal((1L << 40, true, 3), (back.team_members[0].player_id, back.team_members[0].is_leader, back.team_members[1].star));
    }

    [Fact]
    public void RepeatedInts_WrittenOneByOne_ReadPacked()
    {
        var proto = new FIGHT2_SC_LOAD_SCENE_PROTO();
        proto.heros.AddRange(new[] { 1, 2, 3 });
        // Each value is written with its own field tag, the unpacked form.
        Assert.Equal(new byte[] { 0x08, 1, 0x08, 2, 0x08, 3 }, ToBytes(proto));
        // The reader must also accept the packed form, a single length-prefixed field holding all
        // three values, since the protobuf encoding allows either form for repeated numbers.
        Assert.Equal(new[] { 1, 2, 3 }, FromBytes<FIGHT2_SC_LOAD_SCENE_PROTO>(new byte[] { 0x0A, 3, 1, 2, 3 }).heros);
    }

    [Fact]
    public void EmptyMessage_IsZeroBytes_AndReadsBack()
    {
        Assert.Empty(ToBytes(new LOGIN_CS_HEART_BEAT_PROTO()));
        // Reading zero bytes still yields an instance rather than null.
        Assert.NotNull(FromBytes<LOGIN_CS_HEART_BEAT_PROTO>(new byte[0]));
    }

    [Fact]
    public void UnknownType_Throws()
    {
        // CSFight.cs holds an older protocol's classes, which the model does not know.
        Assert.Throws<InvalidOperationException>(() => ToBytes(new FIGHT_SC_SELECT_HERO_PROTO()));
    }
}
