/*
 * Reports five values in one protobuf-net message: four ints under tags 1 to 4 and a long
 * player_id under tag 5. Every field is optional with a zero default, so only non-zero values
 * reach the wire and absent ones read back as zero. Tag numbers, not property order, decide the
 * encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_GET_FLAG_BOX_RET_PROTO")]
    public class LOGIC_SC_GET_FLAG_BOX_RET_PROTO : IExtensible
    {
        private int _cur_box_id = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"cur_box_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_box_id
        {
            get { return _cur_box_id; }
            set { _cur_box_id = value; }
        }
        private int _cur_inject_reward = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"cur_inject_reward", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_inject_reward
        {
            get { return _cur_inject_reward; }
            set { _cur_inject_reward = value; }
        }
        private int _cur_box_power = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"cur_box_power", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_box_power
        {
            get { return _cur_box_power; }
            set { _cur_box_power = value; }
        }
        private int _box_num = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"box_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int box_num
        {
            get { return _box_num; }
            set { _box_num = value; }
        }
        /// <summary>
        /// The only 64-bit field here; it shares the name player_id with
        /// LOGIC_CS_GET_FLAG_BOX_PROTO, where it is tag 1, but in this message it is tag 5, so the
        /// two are not interchangeable on the wire.
        /// </summary>
        private long _player_id = default(long);
        [ProtoMember(5, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
