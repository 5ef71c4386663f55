/*
 * Converts the WelvoVo message classes to and from protobuf bytes with protobuf-net's ProtoWriter
 * and ProtoReader, using one static Write and one Read per class inside the partial
 * WelvoVoSerializer type model. Each Write rejects subclasses and writes fields in ascending field
 * number, leaving out zero, null and empty values, then appends any unknown fields it kept. Each
 * Read loops over field headers, creates the object on the first field, assigns known fields,
 * keeps unknown ones as extension data, and returns an empty object when the message is empty. A
 * Write and its Read agree only through field numbers and wire types, so they must change
 * together. No state is shared between calls beyond the writer or reader passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using WelvoVo;
public sealed partial class WelvoVoSerializer : TypeModel
{
        /// <summary>
        /// Writes each non-default field in ascending field-number order, then any retained unknown
        /// fields.
        /// </summary>
        private static void Write(global::WelvoVo.ACHIEVE_INFO_PROTO obj, ProtoWriter pw)
        {
                // Only the exact type is accepted. A subclass would carry members this fixed
                // layout never writes, so it throws instead of being silently truncated.
                if (obj.GetType() != typeof(global::WelvoVo.ACHIEVE_INFO_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.ACHIEVE_INFO_PROTO), obj.GetType());
                // Field numbers 1 to 4 are the wire contract. Renumbering or reusing one breaks
                // every message written with the old numbers.
                int num = obj.achieve_id;
                // Zero is never written, so the receiver cannot tell an explicit zero from a
                // missing field. A negative int32 still goes out as a ten-byte varint because it
                // is sign-extended to 64 bits, while 300 takes two bytes, 0xAC 0x02. The header
                // here is (1 << 3) | 0 = 0x08.
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // Field 2 uses header (2 << 3) | 0 = 0x10, so an is_done of 1 goes out as the two
                // bytes 0x10 0x01.
                num = obj.is_done;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.is_rwd;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // Field 4's header is 0x20. A degree_cnt of 300 is written as 0x20 0xAC 0x02,
                // three bytes in all.
                num = obj.degree_cnt;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // Unknown fields captured on read are written after the known ones, so fields this
                // model does not declare pass through unchanged. A protobuf reader attaches no
                // meaning to field order inside a message.
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0 at the end of the message, merging them
        /// into obj and creating it when it is null.
        /// </summary>
        private static global::WelvoVo.ACHIEVE_INFO_PROTO Read(global::WelvoVo.ACHIEVE_INFO_PROTO obj, ProtoReader pr)
        {
                // Fields are applied onto obj, so a prefilled instance keeps its old value for
                // every field absent from the stream. Because Write omits zeros, reading into a
                // reused instance can never reset a field to zero. Pass null to get a fresh
                // object.
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                // The instance is created on the first field and registered with
                                // the reader through NoteObject before any value is assigned. The
                                // guard repeats in every case because any field may arrive first.
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.ACHIEVE_INFO_PROTO(), pr);
                                // num is declared here, but the whole switch body is one scope, so
                                // cases 2 to 4 reuse this variable. Moving or deleting this case
                                // would stop those cases from compiling.
                                int num = pr.ReadInt32();
                                // If field 1 appears more than once, the last value read wins.
                                obj.achieve_id = num;
                                // Each case ends with break, so control goes back to
                                // ReadFieldHeader for the next field and never falls into the next
                                // case.
                                break;
                        case 2:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.ACHIEVE_INFO_PROTO(), pr);
                                // num is assigned before it is used here, so no value can carry
                                // over from case 1 even when field 1 was never read.
                                num = pr.ReadInt32();
                                obj.is_done = num;
                                break;
                        case 3:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.ACHIEVE_INFO_PROTO(), pr);
                                num = pr.ReadInt32();
                                obj.is_rwd = num;
                                break;
                        case 4:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.ACHIEVE_INFO_PROTO(), pr);
                                num = pr.ReadInt32();
                                obj.degree_cnt = num;
                                break;
                        // Any field number other than 1 to 4 lands here, including numbers a newer
                        // sender may add later.
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.ACHIEVE_INFO_PROTO(), pr);
                                // Unrecognised field numbers are stored on the object rather than
                                // discarded, which is what lets Write emit them again. The wire
                                // type in the header decides how many bytes are consumed.
                                pr.AppendExtensionData(obj);
                                break;
                }
                // An empty message produces no field headers, so the object is created here and
                // Read never returns null.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.ACHIEVE_INFO_PROTO(), pr);
                // A field that never appeared keeps its constructor value on a new object, or its
                // old value on a reused one.
                return obj;
        }
        /// <summary>
        /// Writes a cached player as its name (field 1, length-prefixed UTF-8), followed by
        /// thirteen Int32 varints in fields 2 to 14. Each value is skipped when it is zero or
        /// empty.
        /// </summary>
        private static void Write(global::WelvoVo.CACHE_DB_PLAYER obj, ProtoWriter pw)
        {
                // The same exact-type guard as the other Write methods. A subclass of
                // CACHE_DB_PLAYER throws before any byte is written.
                if (obj.GetType() != typeof(global::WelvoVo.CACHE_DB_PLAYER)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.CACHE_DB_PLAYER), obj.GetType());
                // Field numbers 1 to 14 must match the stored cache records. Changing any of them
                // makes existing cached players decode into the wrong members or into extension
                // data.
                string s = obj.name;
                // Null and empty strings are both omitted, so after a round trip either one comes
                // back as whatever the target already held. The header for field 1 with the String
                // wire type is (1 << 3) | 2 = 0x0A, followed by a length prefix and the UTF-8
                // bytes.
                if (s != null) { if (s != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, pw); ProtoWriter.WriteString(s, pw); } }
                // level uses header 0x10. A level of 5 costs two bytes, 0x10 0x05, and a level of
                // 0 costs nothing.
                int num = obj.level;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.vip;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // money and ingot are Int32 in this layout, so values above 2,147,483,647 cannot
                // be represented.
                num = obj.money;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.ingot;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // modelID, score, petID and skinID follow the same pattern. Only their field
                // numbers 6 to 9 tell them apart on the wire.
                num = obj.modelID;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.score;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.petID;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.skinID;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // LastLogin is a plain Int32 varint like the other numbers; this layout attaches
                // no special meaning to it.
                num = obj.LastLogin;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.LastMapID;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // LastPosX and LastPosY are signed Int32 values. A negative coordinate costs ten
                // bytes, and a zero coordinate is not written at all.
                num = obj.LastPosX;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.LastPosY;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // Field 14 still fits in a one-byte header, (14 << 3) | 0 = 0x70. Field numbers
                // above 15 would need two header bytes.
                num = obj.createDate;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(14, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // Extension data goes last, after field 14, whatever field numbers it carries.
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads a cached player record. Fields may come in any order and are merged into obj, just
        /// as in the other Read methods.
        /// </summary>
        private static global::WelvoVo.CACHE_DB_PLAYER Read(global::WelvoVo.CACHE_DB_PLAYER obj, ProtoReader pr)
        {
                // The loop stops when ReadFieldHeader returns 0 at the end of the message. Each
                // pass handles exactly one field.
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                // ReadString consumes the length prefix and that many bytes. For
                                // example, 0x0A 0x03 followed by three bytes gives a
                                // three-character ASCII name.
                                string s = pr.ReadString();
                                // An empty string read from the wire is assigned as "", even
                                // though Write never emits one.
                                if (s != null) obj.name = s;
                                break;
                        case 2:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                // value is declared in case 2 and shared by cases 3 to 14 through
                                // the switch's single scope. Each case assigns it before use.
                                int value = pr.ReadInt32();
                                obj.level = value;
                                break;
                        case 3:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.vip = value;
                                break;
                        case 4:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                // money is read as Int32, matching the Int32 that Write uses for
                                // field 4.
                                obj.money = value;
                                break;
                        case 5:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.ingot = value;
                                break;
                        case 6:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.modelID = value;
                                break;
                        case 7:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.score = value;
                                break;
                        case 8:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.petID = value;
                                break;
                        case 9:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.skinID = value;
                                break;
                        case 10:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.LastLogin = value;
                                break;
                        case 11:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.LastMapID = value;
                                break;
                        case 12:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.LastPosX = value;
                                break;
                        case 13:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                // LastPosY is field 13, one number after LastPosX. Swapping 12 and
                                // 13 on either side would swap the coordinates.
                                obj.LastPosY = value;
                                break;
                        case 14:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                value = pr.ReadInt32();
                                obj.createDate = value;
                                break;
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                                // Unknown fields in a cached record are kept, so writing the
                                // record back preserves fields this model does not declare.
                                pr.AppendExtensionData(obj);
                                break;
                }
                // An empty cached record still yields a CACHE_DB_PLAYER whose numbers are all zero
                // and whose name is its constructor value.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CACHE_DB_PLAYER(), pr);
                return obj;
        }
        /// <summary>
        /// Writes a team candidate in this order: player_id as Int64, player_name as a string,
        /// level as Int32, then desc as a string. Fields 1 to 4 match Read below.
        /// </summary>
        private static void Write(global::WelvoVo.CAN_TEAM_PLAYER_PROTO obj, ProtoWriter pw)
        {
                // A subclass of CAN_TEAM_PLAYER_PROTO throws here, even if it adds no members.
                if (obj.GetType() != typeof(global::WelvoVo.CAN_TEAM_PLAYER_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.CAN_TEAM_PLAYER_PROTO), obj.GetType());
                // player_id is a 64-bit varint. Ids up to 127 take one byte, while any negative id
                // takes ten.
                long lon = obj.player_id;
                // Field 1 uses header 0x08. A player_id of 300 is written as 0x08 0xAC 0x02.
                if (lon != default(long)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw); ProtoWriter.WriteInt64(lon, pw); }
                string s = obj.player_name;
                // player_name uses header (2 << 3) | 2 = 0x12, followed by the byte count of its
                // UTF-8 form and then those bytes.
                if (s != null) { if (s != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, pw); ProtoWriter.WriteString(s, pw); } }
                int num = obj.level;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                s = obj.desc;
                // desc is field 4 with header 0x22. When desc is null or empty, nothing about it
                // is written.
                if (s != null) { if (s != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, pw); ProtoWriter.WriteString(s, pw); } }
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads a team candidate, merging fields into obj or into a new object created when the
        /// first field arrives.
        /// </summary>
        private static global::WelvoVo.CAN_TEAM_PLAYER_PROTO Read(global::WelvoVo.CAN_TEAM_PLAYER_PROTO obj, ProtoReader pr)
        {
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CAN_TEAM_PLAYER_PROTO(), pr);
                                // The Int64 is read and assigned in one step. Unlike the other
                                // Read methods, no temporary variable is used.
                                obj.player_id = pr.ReadInt64();
                                break;
                        case 2:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CAN_TEAM_PLAYER_PROTO(), pr);
                                string s = pr.ReadString();
                                // A null from ReadString leaves player_name unchanged instead of
                                // overwriting it.
                                if (s != null) obj.player_name = s;
                                break;
                        case 3:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CAN_TEAM_PLAYER_PROTO(), pr);
                                // level is read as Int32 to match Write's WriteInt32 for field 3.
                                // Reading it as Int64 would change nothing on the wire but would
                                // widen the member type.
                                obj.level = pr.ReadInt32();
                                break;
                        case 4:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CAN_TEAM_PLAYER_PROTO(), pr);
                                // s is declared in case 2 and reused here. Removing case 2 would
                                // break this case.
                                s = pr.ReadString();
                                if (s != null) obj.desc = s;
                                break;
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CAN_TEAM_PLAYER_PROTO(), pr);
                                // Unknown fields are kept on the object, so a later Write of it
                                // emits them again.
                                pr.AppendExtensionData(obj);
                                break;
                }
                // An empty message gives a CAN_TEAM_PLAYER_PROTO with player_id and level at 0.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CAN_TEAM_PLAYER_PROTO(), pr);
                return obj;
        }
        /// <summary>
        /// Writes a chat message as nine fields. Numbers 1 and 6 to 9 are Int32, 3 and 4 are Int64,
        /// and 2 and 5 are strings.
        /// </summary>
        private static void Write(global::WelvoVo.CHAT_INFO_PROTO obj, ProtoWriter pw)
        {
                // A subclass of CHAT_INFO_PROTO throws before any field is written.
                if (obj.GetType() != typeof(global::WelvoVo.CHAT_INFO_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.CHAT_INFO_PROTO), obj.GetType());
                int num = obj.chat_type;
                // chat_type uses header 0x08. Because a zero chat_type is left out, zero cannot be
                // told apart from a missing field.
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // chat_contex keeps its existing spelling. Only field number 2 travels on the
                // wire, so renaming the member leaves the format unchanged.
                string s = obj.chat_contex;
                if (s != null) { if (s != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, pw); ProtoWriter.WriteString(s, pw); } }
                // player_id and target_id are both 64-bit varints. Swapping field numbers 3 and 4
                // would silently exchange the two ids on the other side.
                long lon = obj.player_id;
                if (lon != default(long)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, pw); ProtoWriter.WriteInt64(lon, pw); }
                lon = obj.target_id;
                if (lon != default(long)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, pw); ProtoWriter.WriteInt64(lon, pw); }
                s = obj.name;
                // name is field 5 with header (5 << 3) | 2 = 0x2A, followed by the length and the
                // UTF-8 bytes.
                if (s != null) { if (s != "") { ProtoWriter.WriteFieldHeader(5, WireType.String, pw); ProtoWriter.WriteString(s, pw); } }
                num = obj.level;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.icon;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                // chat_time is an Int32 varint. A zero value is left out and reads back as
                // whatever the target held.
                num = obj.chat_time;
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                num = obj.entityID;
                // entityID, field 9, is the last known field, so AppendExtensionData writes after
                // it.
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads a chat message. num, s and lon are declared in cases 1, 2 and 3 and reused by
        /// later cases, so those three cases anchor the declarations.
        /// </summary>
        private static global::WelvoVo.CHAT_INFO_PROTO Read(global::WelvoVo.CHAT_INFO_PROTO obj, ProtoReader pr)
        {
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                // num declared here is reused by cases 6 to 9.
                                int num = pr.ReadInt32();
                                obj.chat_type = num;
                                break;
                        case 2:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                string s = pr.ReadString();
                                if (s != null) obj.chat_contex = s;
                                break;
                        case 3:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                // lon declared here is reused by case 4 for target_id.
                                long lon = pr.ReadInt64();
                                obj.player_id = lon;
                                break;
                        case 4:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                // target_id is read with ReadInt64, matching the WriteInt64 used
                                // for field 4.
                                lon = pr.ReadInt64();
                                obj.target_id = lon;
                                break;
                        case 5:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                s = pr.ReadString();
                                if (s != null) obj.name = s;
                                break;
                        case 6:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                num = pr.ReadInt32();
                                obj.level = num;
                                break;
                        case 7:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                num = pr.ReadInt32();
                                obj.icon = num;
                                break;
                        case 8:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                num = pr.ReadInt32();
                                obj.chat_time = num;
                                break;
                        case 9:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                num = pr.ReadInt32();
                                obj.entityID = num;
                                break;
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                                // Unknown chat fields are stored as extension data, not dropped.
                                pr.AppendExtensionData(obj);
                                break;
                }
                // A chat message with no fields becomes a CHAT_INFO_PROTO whose numbers are all
                // zero.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.CHAT_INFO_PROTO(), pr);
                return obj;
        }
        /// <summary>
        /// Writes a single Int32 index as field 1. An index of 3 becomes the two bytes 0x08 0x03.
        /// </summary>
        private static void Write(global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO obj, ProtoWriter pw)
        {
                if (obj.GetType() != typeof(global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO), obj.GetType());
                // With index 0 only extension data is written, so the message can be zero bytes
                // long. Read then still returns a new object with index 0.
                int num = obj.index;
                // Any non-zero index is written, including negatives, which take ten bytes.
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads index from field 1. Any other field number is kept as extension data.
        /// </summary>
        private static global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO Read(global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO obj, ProtoReader pr)
        {
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO(), pr);
                                // If index appears more than once, the last value read wins.
                                obj.index = pr.ReadInt32();
                                break;
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO(), pr);
                                pr.AppendExtensionData(obj);
                                break;
                }
                // With no fields, a new FIGHT_CS_BUY_RUNE_PROTO is returned with index left at its
                // constructor value.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_BUY_RUNE_PROTO(), pr);
                return obj;
        }
        /// <summary>
        /// Same wire layout as FIGHT_CS_BUY_RUNE_PROTO, a single Int32 in field 1. The bytes alone
        /// do not tell the two messages apart.
        /// </summary>
        private static void Write(global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO obj, ProtoWriter pw)
        {
                // A subclass of FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO throws here.
                if (obj.GetType() != typeof(global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO), obj.GetType());
                int num = obj.index;
                // Header 0x08 is followed by the index varint. An index of 0 is left out, so the
                // message may be empty.
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads index from field 1 into obj, creating obj when a field first arrives.
        /// </summary>
        private static global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO Read(global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO obj, ProtoReader pr)
        {
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO(), pr);
                                // index is read as Int32, matching Write. A value written as a
                                // larger varint would be read back as Int32.
                                obj.index = pr.ReadInt32();
                                break;
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO(), pr);
                                pr.AppendExtensionData(obj);
                                break;
                }
                // An empty message still returns an object, so callers never see null from this
                // Read.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO(), pr);
                return obj;
        }
        /// <summary>
        /// Writes the buff value as Int32 field 1, followed by any kept unknown fields.
        /// </summary>
        private static void Write(global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO obj, ProtoWriter pw)
        {
                if (obj.GetType() != typeof(global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO), obj.GetType());
                // A buff of 0 is indistinguishable from an absent field on the receiving side.
                int num = obj.buff;
                // A buff of 7 is written as 0x08 0x07. A negative buff takes ten bytes.
                if (num != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, pw); ProtoWriter.WriteInt32(num, pw); }
                ProtoWriter.AppendExtensionData(obj, pw);
        }
        /// <summary>
        /// Reads buff from field 1. Anything else goes to extension data.
        /// </summary>
        private static global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO Read(global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO obj, ProtoReader pr)
        {
                int field; while ((field = pr.ReadFieldHeader()) > 0) switch (field)
                {
                        case 1:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO(), pr);
                                // Assigning straight from ReadInt32 overwrites any earlier buff,
                                // so the last occurrence wins.
                                obj.buff = pr.ReadInt32();
                                break;
                        default:
                                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO(), pr);
                                pr.AppendExtensionData(obj);
                                break;
                }
                // With an empty stream, a new FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO is returned and
                // buff reads as its constructor value.
                if (obj == null) ProtoReader.NoteObject(obj = new global::WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO(), pr);
                return obj;
        }
}
