/*
 * Packs three int counters and a repeated list of long ids into one protobuf-net message. The ints
 * use tags 1 to 3 and are skipped when zero; the list uses tag 4 and is written element by
 * element, writing nothing when empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_GET_DS_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_DS_DATA_RET_PROTO : IExtensible
    {
        private int _relation_ds_times = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"relation_ds_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int relation_ds_times
        {
            get { return _relation_ds_times; }
            set { _relation_ds_times = value; }
        }
        private int _fight_ds_times = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"fight_ds_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_ds_times
        {
            get { return _fight_ds_times; }
            set { _fight_ds_times = value; }
        }
        private int _cur_neg_power = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"cur_neg_power", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_neg_power
        {
            get { return _cur_neg_power; }
            set { _cur_neg_power = value; }
        }
        /// <summary>
        /// Get-only and created up front, so it is never null; protobuf-net fills it by adding
        /// items, so deserializing into an instance that already holds ids appends rather than
        /// replaces.
        /// </summary>
        private readonly List<long> _has_ds_friends = new List<long>();
        /// <summary>
        /// Not packed: each of, say, three ids carries its own tag byte before its varint.
        /// </summary>
        [ProtoMember(4, Name=@"has_ds_friends", DataFormat = DataFormat.TwosComplement)]
        public List<long> has_ds_friends
        {
            get { return _has_ds_friends; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
