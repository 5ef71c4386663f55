/*
 * Carries two int ids, a repeated string list and a notice type and message in one protobuf-net
 * message under tags 1 to 5. Ints are varints and strings are length-prefixed; any field at its
 * default, zero or empty string, is omitted, and an empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_SEND_CLIENT_TEXT_PROTO")]
    public class LOGIC_SC_SEND_CLIENT_TEXT_PROTO : IExtensible
    {
        private int _sysId = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"sysId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sysId
        {
            get { return _sysId; }
            set { _sysId = value; }
        }
        private int _textId = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"textId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int textId
        {
            get { return _textId; }
            set { _textId = value; }
        }
        /// <summary>
        /// Get-only and never null; each string is written under tag 3 in list order, and reading
        /// keeps that order while appending to existing items.
        /// </summary>
        private readonly List<string> _param = new List<string>();
        [ProtoMember(3, Name=@"param", DataFormat = DataFormat.Default)]
        public List<string> param
        {
            get { return _param; }
        }

        private int _servieNoticeType = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"servieNoticeType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int servieNoticeType
        {
            get { return _servieNoticeType; }
            set { _servieNoticeType = value; }
        }
        /// <summary>
        /// Defaults to an empty string rather than null, so a fresh instance reads as empty and an
        /// empty value is not written.
        /// </summary>
        private string _servieNoticeMsg = "";
        [ProtoMember(5, IsRequired = false, Name=@"servieNoticeMsg", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string servieNoticeMsg
        {
            get { return _servieNoticeMsg; }
            set { _servieNoticeMsg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
