/*
 * Holds three protobuf-net fields, a long id and two ints, each written as a varint under tags 1
 * to 3 and omitted when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_DS_PLAYER_PROTO")]
    public class LOGIC_CS_DS_PLAYER_PROTO : IExtensible
    {
        /// <summary>
        /// Tag 1 is the wire identity; renumbering it breaks decoding of messages built with the
        /// old number, while renaming the property does not.
        /// </summary>
        private long _tar_player_id = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"tar_player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long tar_player_id
        {
            get { return _tar_player_id; }
            set { _tar_player_id = value; }
        }
        private int _ds_scene = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"ds_scene", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ds_scene
        {
            get { return _ds_scene; }
            set { _ds_scene = value; }
        }
        /// <summary>
        /// A negative value here is sign-extended under TwosComplement, so -1 costs ten bytes on
        /// the wire, not one.
        /// </summary>
        private int _ds_type = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"ds_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ds_type
        {
            get { return _ds_type; }
            set { _ds_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
