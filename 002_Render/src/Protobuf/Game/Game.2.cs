#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {

  #region Messages
  /// <summary>
  /// 整个游戏的渲染信息
  /// </summary>
  public sealed partial class Game : pb::IMessage<Game>
      , pb::IBufferMessage
  {
    /// <summary>Container for nested types declared in the Game message type.</summary>
    public static partial class Types {
      /// <summary>
      /// 任务队列, 控制音频或视觉动画的执行顺序
      /// </summary>
      public sealed partial class Job : pb::IMessage<Job>
          , pb::IBufferMessage
      {

        /// <summary>Container for nested types declared in the Job message type.</summary>
        public static partial class Types {
          /// <summary>
          /// 类型中没有的对象的扩展属性
          /// </summary>
          public sealed partial class ElseObj : pb::IMessage<ElseObj>
              , pb::IBufferMessage
          {
            /// <summary>
            /// The factory builds a fresh instance for each parse, so parsed messages never share
            /// state.
            /// </summary>
            private static readonly pb::MessageParser<ElseObj> _parser = new pb::MessageParser<ElseObj>(() => new ElseObj());
            /// <summary>
            /// Tag 26 is field 3 with the length-delimited wire type. This codec reads and writes
            /// each Job entry of that repeated field as one length-prefixed message.
            /// </summary>
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
                = pb::FieldCodec.ForMessage(26, global::Render.Protobuf.Game.Game.Types.Job.Parser);
          }

          /// <summary>
          /// 需要给特效提前绑定的动画参数
          /// </summary>
          public sealed class Args : pb::IMessage<Args>
              , pb::IBufferMessage
          {
            private pb::UnknownFieldSet _unknownFields;
            public const int KeyFieldNumber = 1;
            /// <summary>
            /// 键
            /// </summary>
            public string Key {
              get { return key_; }
              set {
                // Assigning null throws. To leave a field at its default, assign "".
                key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int CodeFieldNumber = 2;
            /// <summary>
            /// code
            /// </summary>
            public string Code {
              get { return code_; }
              set {
                code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int OpenFieldNumber = 3;
            /// <summary>
            /// 程序中的 this.path + code
            /// </summary>
            public string Open {
              get { return open_; }
              set {
                open_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int VolumeFieldNumber = 4;
            /// <summary>
            /// 音量
            /// </summary>
            public string Volume {
              get { return volume_; }
              set {
                volume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int TypeFieldNumber = 5;
            /// <summary>
            /// 字符类型 img/video
            /// </summary>
            public string Type {
              get { return type_; }
              set {
                type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int WidthFieldNumber = 6;
            /// <summary>
            /// 宽度
            /// </summary>
            public string Width {
              get { return width_; }
              set {
                width_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int HeightFieldNumber = 7;
            /// <summary>
            /// 高度
            /// </summary>
            public string Height {
              get { return height_; }
              set {
                height_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Args> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              // Args must stay the fourth message type declared inside Job in the schema.
              // Reordering nested types there without rebuilding this class returns another type's
              // descriptor, and reflection and JSON formatting would then describe the wrong
              // message.
              get { return global::Render.Protobuf.Game.Game.Types.Job.Descriptor.NestedTypes[3]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            /// <summary>
            /// Plain string fields start as "", so reading them never yields null, even on a fresh
            /// instance.
            /// </summary>
            private string key_ = "";
            private string code_ = "";
            private string open_ = "";
            private string volume_ = "";
            private string type_ = "";
            private string width_ = "";
            private string height_ = "";

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Args() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Args(Args other) : this() {
              key_ = other.key_;
              code_ = other.code_;
              open_ = other.open_;
              volume_ = other.volume_;
              type_ = other.type_;
              width_ = other.width_;
              height_ = other.height_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Args Clone() {
              // The copy is independent of this instance, following the rules of the copy
              // constructor.
              return new Args(this);
            }

            private static readonly pb::MessageParser<Args> _parser = new pb::MessageParser<Args>(() => new Args());

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as Args);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Args other) {
              // A null argument is never equal, while comparing with itself short-circuits to true
              // before any field is read.
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (Key != other.Key) return false;
              if (Code != other.Code) return false;
              if (Open != other.Open) return false;
              if (Volume != other.Volume) return false;
              if (Type != other.Type) return false;
              if (Width != other.Width) return false;
              if (Height != other.Height) return false;
              // Unknown fields are part of equality, so two messages with the same known values
              // but different preserved unknown data are not equal.
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              // Empty strings are skipped so a default message hashes the same as one whose fields
              // were set to "". This matches Equals, which treats them as equal. Because XOR is
              // used, swapping the values of two fields gives the same hash.
              if (Key.Length != 0) hash ^= Key.GetHashCode();
              if (Code.Length != 0) hash ^= Code.GetHashCode();
              if (Open.Length != 0) hash ^= Open.GetHashCode();
              if (Volume.Length != 0) hash ^= Volume.GetHashCode();
              if (Type.Length != 0) hash ^= Type.GetHashCode();
              if (Width.Length != 0) hash ^= Width.GetHashCode();
              if (Height.Length != 0) hash ^= Height.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override string ToString() {
              // This gives a diagnostic JSON form, meant for logging rather than round-tripping.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void WriteTo(pb::CodedOutputStream output) {
              // This routes through InternalWriteTo, which writes fields in ascending field-number
              // order and skips empty strings.
              output.WriteRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (Key.Length != 0) {
                // Each tag byte is (field number << 3) | 2, where 2 is the length-delimited wire
                // type used for strings. Key is field 1, so 1 << 3 | 2 = 10; Height is field 7, so
                // 7 << 3 | 2 = 58. Changing a field number in the schema means changing this byte,
                // the matching case in InternalMergeFrom and the leading 1 in CalculateSize.
                output.WriteRawTag(10);
                output.WriteString(Key);
              }
              if (Code.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Code);
              }
              if (Open.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(Open);
              }
              if (Volume.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(Volume);
              }
              if (Type.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(Type);
              }
              if (Width.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(Width);
              }
              if (Height.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(Height);
              }
              // Unknown fields are written after all known ones, in the order they were read.
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (Key.Length != 0) {
                // The leading 1 is the tag byte. Every field number here is at most 15, so its tag
                // fits in one varint byte. ComputeStringSize adds the length prefix and the UTF-8
                // bytes, so Key "ab" costs 1 + 1 + 2 = 4 bytes. A field number above 15 would need
                // a two-byte tag.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
              }
              if (Code.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Code);
              }
              if (Open.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Open);
              }
              if (Volume.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Volume);
              }
              if (Type.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
              }
              if (Width.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Width);
              }
              if (Height.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Height);
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(Args other) {
              // Merging from null leaves this message unchanged.
              if (other == null) {
                return;
              }
              // Only non-empty strings overwrite. Merging can therefore never reset a field back
              // to "", and a field that is empty in other keeps this message's value.
              if (other.Key.Length != 0) {
                Key = other.Key;
              }
              if (other.Code.Length != 0) {
                Code = other.Code;
              }
              if (other.Open.Length != 0) {
                Open = other.Open;
              }
              if (other.Volume.Length != 0) {
                Volume = other.Volume;
              }
              if (other.Type.Length != 0) {
                Type = other.Type;
              }
              if (other.Width.Length != 0) {
                Width = other.Width;
              }
              if (other.Height.Length != 0) {
                Height = other.Height;
              }
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // ReadTag returns 0 at the end of the input or of the current length-limited
              // message, which ends the loop.
              while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                  default:
                    // Tags this class does not know are kept rather than dropped. InternalWriteTo
                    // writes them out again, so data from a newer schema survives a parse and
                    // re-serialize round trip.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  // If a field appears more than once in the input, each read replaces the
                  // previous one, so the last occurrence wins.
                  case 10: {
                    Key = input.ReadString();
                    break;
                  }
                  case 18: {
                    Code = input.ReadString();
                    break;
                  }
                  case 26: {
                    Open = input.ReadString();
                    break;
                  }
                  case 34: {
                    Volume = input.ReadString();
                    break;
                  }
                  case 42: {
                    Type = input.ReadString();
                    break;
                  }
                  case 50: {
                    Width = input.ReadString();
                    break;
                  }
                  case 58: {
                    Height = input.ReadString();
                    break;
                  }
                }
              }
            }
          }

        }

      }

      /// <summary>
      /// 元素消息
      /// </summary>
      public sealed partial class Element : pb::IMessage<Element>
          , pb::IBufferMessage
      {
        private pb::UnknownFieldSet _unknownFields;
        private int _hasBits0;

        public static pb::MessageParser<Element> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
          // Element must stay the third message type nested in Game, for the same reason as the
          // index on Args.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[2]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Element() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Element(Element other) : this() {
          // The presence bits are copied along with the values, so HasIsActive and HasAutoplay
          // survive a clone.
          _hasBits0 = other._hasBits0;
          Cid_ = other.Cid_;
          name_ = other.name_;
          type_ = other.type_;
          isActive_ = other.isActive_;
          renderOnTemplatePath_ = other.renderOnTemplatePath_;
          groupId_ = other.groupId_;
          lock_ = other.lock_;
          // Nested messages are cloned rather than shared, so editing the copy's EditorConfig,
          // Style, Config, Animation or Params leaves the original untouched. A null field stays
          // null.
          editorConfig_ = other.editorConfig_ != null ? other.editorConfig_.Clone() : null;
          // Repeated fields are readonly and always non-null, so they are cloned without a null
          // check. Strings are immutable and are shared as they are.
          t_ = other.t_.Clone();
          url_ = other.url_;
          classes_ = other.classes_.Clone();
          style_ = other.style_ != null ? other.style_.Clone() : null;
          repeat_ = other.repeat_;
          volume_ = other.volume_;
          stopTypeList_ = other.stopTypeList_.Clone();
          stopList_ = other.stopList_.Clone();
          autoplay_ = other.autoplay_;
          delay_ = other.delay_;
          for_ = other.for_;
          text_ = other.text_;
          effects_ = other.effects_.Clone();
          from_ = other.from_;
          config_ = other.config_ != null ? other.config_.Clone() : null;
          animation_ = other.animation_ != null ? other.animation_.Clone() : null;
          params_ = other.params_ != null ? other.params_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Element Clone() {
          return new Element(this);
        }

        public const int CidFieldNumber = 1;
        private string Cid_ = "";
        /// <summary>
        /// 本身ID
        /// </summary>
        public string Cid {
          get { return Cid_; }
          set {
            Cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int NameFieldNumber = 2;
        private string name_ = "";
        /// <summary>
        /// 定义当前实例的变量名
        /// </summary>
        public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int TypeFieldNumber = 3;
        private string type_ = "";
        /// <summary>
        /// 类型,具体可前往官方文档查询
        /// </summary>
        public string Type {
          get { return type_; }
          set {
            type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int IsActiveFieldNumber = 4;
        private bool isActive_;
        /// <summary>
        /// 是否关闭
        /// </summary>
        public bool IsActive {
          // The value only counts while bit 1 of _hasBits0 is set. ClearIsActive drops the bit but
          // leaves isActive_ as it was, so the getter must mask it or a cleared field would still
          // read as its old value.
          get { return (_hasBits0 & 1) != 0 ? isActive_ : false; }
          set {
            _hasBits0 |= 1;
            isActive_ = value;
          }
        }
        /// <summary>Gets whether the "isActive" field is set</summary>
        public bool HasIsActive {
          get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the "isActive" field</summary>
        public void ClearIsActive() {
          // Only the presence bit is reset. The stored bool stays as it was and is hidden by the
          // getter until the next set.
          _hasBits0 &= ~1;
        }

        public const int RenderOnTemplatePathFieldNumber = 5;
        private string renderOnTemplatePath_;
        /// <summary>
        /// 绑定到的模板路径,如果为所有模板json中的根,那么就放空
        /// </summary>
        public string RenderOnTemplatePath {
          // null in the backing field means "not set". The getter still returns "" so callers
          // never see null, and HasRenderOnTemplatePath is the only way to tell the two states
          // apart.
          get { return renderOnTemplatePath_ ?? ""; }
          set {
            renderOnTemplatePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "renderOnTemplatePath" field is set</summary>
        public bool HasRenderOnTemplatePath {
          get { return renderOnTemplatePath_ != null; }
        }
        /// <summary>Clears the value of the "renderOnTemplatePath" field</summary>
        public void ClearRenderOnTemplatePath() {
          // The field is cleared by storing null directly, because the setter rejects null.
          renderOnTemplatePath_ = null;
        }

        public const int GroupIdFieldNumber = 6;
        private string groupId_ = "";
        /// <summary>
        /// 存储到高层的组件组id,方便操作
        /// </summary>
        public string GroupId {
          get { return groupId_; }
          set {
            groupId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        public const int LockFieldNumber = 7;
        private bool lock_;
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool Lock {
          // Lock has no presence bit, so false and unset are indistinguishable.
          get { return lock_; }
          set {
            lock_ = value;
          }
        }

        public const int EditorConfigFieldNumber = 8;
        private global::Google.Protobuf.WellKnownTypes.Struct editorConfig_;
        /// <summary>
        /// 编辑器额外的配置
        /// </summary>
        public global::Google.Protobuf.WellKnownTypes.Struct EditorConfig {
          get { return editorConfig_; }
          set {
            editorConfig_ = value;
          }
        }

        public const int TFieldNumber = 9;
        /// <summary>
        /// The list is readonly and exposed without a setter. Callers add to or clear it in place;
        /// they cannot replace it.
        /// </summary>
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> t_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T>();
        /// <summary>
        /// 函数对象,类似于路由的静态模组,当新建一个组件/更新一个组件时,前置执行的函数数组
        /// </summary>
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> T {
          get { return t_; }
        }

        public const int UrlFieldNumber = 10;
        private string url_;
        /// <summary>
        /// 静态页面的url path,该参数为了兼容传统渲染体制
        /// </summary>
        public string Url {
          get { return url_ ?? ""; }
          set {
            url_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "url" field is set</summary>
        public bool HasUrl {
          get { return url_ != null; }
        }
        /// <summary>Clears the value of the "url" field</summary>
        public void ClearUrl() {
          url_ = null;
        }

        public const int ClassesFieldNumber = 11;
        private readonly pbc::RepeatedField<string> classes_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// class类样式
        /// </summary>
        public pbc::RepeatedField<string> Classes {
          get { return classes_; }
        }

        public const int StyleFieldNumber = 12;
        private global::Google.Protobuf.WellKnownTypes.Struct style_;
        /// <summary>
        /// style内联样式
        /// </summary>
        public global::Google.Protobuf.WellKnownTypes.Struct Style {
          get { return style_; }
          set {
            style_ = value;
          }
        }

        public const int RepeatFieldNumber = 13;
        private string repeat_;
        /// <summary>
        /// 视觉渲染专属属性
        ///
        /// 视频循环
        ///
        /// 音频循环(bool)
        /// </summary>
        public string Repeat {
          get { return repeat_ ?? ""; }
          set {
            repeat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "repeat" field is set</summary>
        public bool HasRepeat {
          get { return repeat_ != null; }
        }
        /// <summary>Clears the value of the "repeat" field</summary>
        public void ClearRepeat() {
          repeat_ = null;
        }

        public const int VolumeFieldNumber = 14;
        private string volume_;
        /// <summary>
        /// 渲染音频的音量
        /// </summary>
        public string Volume {
          get { return volume_ ?? ""; }
          set {
            volume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "volume" field is set</summary>
        public bool HasVolume {
          get { return volume_ != null; }
        }
        /// <summary>Clears the value of the "volume" field</summary>
        public void ClearVolume() {
          volume_ = null;
        }

        public const int StopTypeListFieldNumber = 15;
        private readonly pbc::RepeatedField<string> stopTypeList_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// 当前的元素被新建后,需要暂停播放的类型数组
        /// </summary>
        public pbc::RepeatedField<string> StopTypeList {
          get { return stopTypeList_; }
        }

        public const int StopListFieldNumber = 16;
        private readonly pbc::RepeatedField<string> stopList_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// 当前的元素被新建后,需要暂停播放的id数组
        /// </summary>
        public pbc::RepeatedField<string> StopList {
          get { return stopList_; }
        }

        public const int AutoplayFieldNumber = 17;
        private bool autoplay_;
        /// <summary>
        /// 视觉渲染用的: 开启自动播放视频
        /// 音频用的: 开启自动播放
        /// </summary>
        public bool Autoplay {
          // Autoplay uses bit 2 of _hasBits0, so it is independent of IsActive's bit 1. Any new
          // field with presence needs the next free bit (4).
          get { return (_hasBits0 & 2) != 0 ? autoplay_ : false; }
          set {
            _hasBits0 |= 2;
            autoplay_ = value;
          }
        }
        /// <summary>Gets whether the "autoplay" field is set</summary>
        public bool HasAutoplay {
          get { return (_hasBits0 & 2) != 0; }
        }
        /// <summary>Clears the value of the "autoplay" field</summary>
        public void ClearAutoplay() {
          _hasBits0 &= ~2;
        }

        public const int DelayFieldNumber = 18;
        private string delay_;
        /// <summary>
        /// 决定当前的元素组什么时候被渲染出来
        /// </summary>
        public string Delay {
          get { return delay_ ?? ""; }
          set {
            delay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "delay" field is set</summary>
        public bool HasDelay {
          get { return delay_ != null; }
        }
        /// <summary>Clears the value of the "delay" field</summary>
        public void ClearDelay() {
          delay_ = null;
        }

        public const int ForFieldNumber = 19;
        private string for_;
        /// <summary>
        /// 渲染新实例的数量
        /// </summary>
        public string For {
          get { return for_ ?? ""; }
          set {
            for_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "for" field is set</summary>
        public bool HasFor {
          get { return for_ != null; }
        }
        /// <summary>Clears the value of the "for" field</summary>
        public void ClearFor() {
          for_ = null;
        }

        public const int TextFieldNumber = 20;
        private string text_;
        /// <summary>
        /// 视觉渲染专属属性
        /// 文本渲染组件的文本
        /// </summary>
        public string Text {
          get { return text_ ?? ""; }
          set {
            text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "text" field is set</summary>
        public bool HasText {
          get { return text_ != null; }
        }
        /// <summary>Clears the value of the "text" field</summary>
        public void ClearText() {
          text_ = null;
        }

        public const int EffectsFieldNumber = 21;
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> effects_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect>();
        /// <summary>
        /// 当前元素被渲染后立刻反映在其他元素上的一些js效果,字符串数组,数组内容根据type的不同而不一样
        /// </summary>
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        public const int FromFieldNumber = 22;
        private string from_;
        /// <summary>
        /// 从哪个组件复制
        /// </summary>
        public string From {
          get { return from_ ?? ""; }
          set {
            from_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "from" field is set</summary>
        public bool HasFrom {
          get { return from_ != null; }
        }
        /// <summary>Clears the value of the "from" field</summary>
        public void ClearFrom() {
          from_ = null;
        }

        public const int ConfigFieldNumber = 23;
        private global::Google.Protobuf.WellKnownTypes.Struct config_;
        /// <summary>
        /// github仓库地址:https://github.com/animejs/anime
        /// 动画api中的props属性值,如果含有动画参数,那么启用动画#Animation
        /// 管动画路径在Animation中,config中有时候需要动态地指向动画的路径,该功能可以借助#ElseObj
        /// </summary>
        public global::Google.Protobuf.WellKnownTypes.Struct Config {
          get { return config_; }
          set {
            config_ = value;
          }
        }

        public const int AnimationFieldNumber = 24;
        private global::Render.Protobuf.Game.Game.Types.Element.Types.Animation animation_;
        /// <summary>
        /// 需要动画的属性
        /// </summary>
        public global::Render.Protobuf.Game.Game.Types.Element.Types.Animation Animation {
          get { return animation_; }
          set {
            animation_ = value;
          }
        }

        public const int ParamsFieldNumber = 25;
        private global::Google.Protobuf.WellKnownTypes.Struct params_;
        /// <summary>
        /// 视觉渲染专属属性
        /// 执行新建渲染实例时,元素模板会使用到该参数
        /// </summary>
        public global::Google.Protobuf.WellKnownTypes.Struct Params {
          get { return params_; }
          set {
            params_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Element);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Element other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Cid != other.Cid) return false;
          if (Name != other.Name) return false;
          if (Type != other.Type) return false;
          // The comparison goes through the getter, so an unset IsActive and one explicitly set to
          // false compare equal, even though HasIsActive differs.
          if (IsActive != other.IsActive) return false;
          // Optional strings compare through getters that map null to "", so an unset field equals
          // one explicitly set to "".
          if (RenderOnTemplatePath != other.RenderOnTemplatePath) return false;
          if (GroupId != other.GroupId) return false;
          if (Lock != other.Lock) return false;
          // object.Equals handles a null on either side, so two absent nested messages count as
          // equal.
          if (!object.Equals(EditorConfig, other.EditorConfig)) return false;
          // Repeated fields compare element by element, so the same items in a different order are
          // not equal.
          if(!t_.Equals(other.t_)) return false;
          if (Url != other.Url) return false;
          if(!classes_.Equals(other.classes_)) return false;
          if (!object.Equals(Style, other.Style)) return false;
          if (Repeat != other.Repeat) return false;
          if (Volume != other.Volume) return false;
          if(!stopTypeList_.Equals(other.stopTypeList_)) return false;
          if(!stopList_.Equals(other.stopList_)) return false;
          if (Autoplay != other.Autoplay) return false;
          if (Delay != other.Delay) return false;
          if (For != other.For) return false;
          if (Text != other.Text) return false;
          if(!effects_.Equals(other.effects_)) return false;
          if (From != other.From) return false;
          if (!object.Equals(Config, other.Config)) return false;
          if (!object.Equals(Animation, other.Animation)) return false;
          if (!object.Equals(Params, other.Params)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
