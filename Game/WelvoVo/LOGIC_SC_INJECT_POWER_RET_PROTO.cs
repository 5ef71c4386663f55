/*
 * Holds three int fields, is_crit, cur_box_power and is_my_box, as protobuf-net varints under tags
 * 1 to 3, each omitted when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_INJECT_POWER_RET_PROTO")]
    public class LOGIC_SC_INJECT_POWER_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Typed int rather than bool, so the wire carries any integer; zero is the default and is
        /// never written.
        /// </summary>
        private int _is_crit = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"is_crit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_crit
        {
            get { return _is_crit; }
            set { _is_crit = value; }
        }
        /// <summary>
        /// Named like tag 3 of LOGIC_SC_GET_FLAG_BOX_RET_PROTO but encoded here as tag 2, so the
        /// two messages cannot be decoded as each other.
        /// </summary>
        private int _cur_box_power = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"cur_box_power", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_box_power
        {
            get { return _cur_box_power; }
            set { _cur_box_power = value; }
        }
        private int _is_my_box = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"is_my_box", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_my_box
        {
            get { return _is_my_box; }
            set { _is_my_box = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
