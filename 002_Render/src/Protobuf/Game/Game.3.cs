#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {

  #region Messages
  public sealed partial class Game : pb::IMessage<Game> {
    public static partial class Types {
      public sealed partial class Element : pb::IMessage<Element>, pb::IBufferMessage {

        /// <summary>
        /// Only set or non-default fields are XORed in, so an absent field and a default field hash
        /// alike. Equal strings in two fields cancel each other, for example Cid "a" and Name "a"
        /// leave hash at 1. This only makes collisions more likely.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (Cid.Length != 0) hash ^= Cid.GetHashCode();
          if (Name.Length != 0) hash ^= Name.GetHashCode();
          if (Type.Length != 0) hash ^= Type.GetHashCode();
          if (HasIsActive) hash ^= IsActive.GetHashCode();
          if (HasRenderOnTemplatePath) hash ^= RenderOnTemplatePath.GetHashCode();
          if (GroupId.Length != 0) hash ^= GroupId.GetHashCode();
          if (Lock != false) hash ^= Lock.GetHashCode();
          if (editorConfig_ != null) hash ^= EditorConfig.GetHashCode();
          // Repeated fields are hashed even when empty, which adds the empty list's fixed hash
          // every time.
          hash ^= t_.GetHashCode();
          if (HasUrl) hash ^= Url.GetHashCode();
          hash ^= classes_.GetHashCode();
          if (style_ != null) hash ^= Style.GetHashCode();
          if (HasRepeat) hash ^= Repeat.GetHashCode();
          if (HasVolume) hash ^= Volume.GetHashCode();
          hash ^= stopTypeList_.GetHashCode();
          hash ^= stopList_.GetHashCode();
          if (HasAutoplay) hash ^= Autoplay.GetHashCode();
          if (HasDelay) hash ^= Delay.GetHashCode();
          if (HasFor) hash ^= For.GetHashCode();
          if (HasText) hash ^= Text.GetHashCode();
          hash ^= effects_.GetHashCode();
          if (HasFrom) hash ^= From.GetHashCode();
          if (config_ != null) hash ^= Config.GetHashCode();
          if (animation_ != null) hash ^= Animation.GetHashCode();
          if (params_ != null) hash ^= Params.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        /// <summary>
        /// This returns the JSON diagnostic form, which is meant for logs and not for parsing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// WriteRawMessage routes to InternalWriteTo below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        /// <summary>
        /// Fields are written in ascending field-number order, and unknown fields go last. A new
        /// field needs the same guard here, in CalculateSize, in both MergeFrom methods and in
        /// GetHashCode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Cid.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Cid);
          }
          if (Name.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Name);
          }
          if (Type.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Type);
          }
          // This is guarded by HasIsActive rather than by value, so an explicitly set false is
          // still written. Lock below is only written when true, so a reader cannot tell an unset
          // Lock from a false one.
          if (HasIsActive) {
            output.WriteRawTag(32);
            output.WriteBool(IsActive);
          }
          if (HasRenderOnTemplatePath) {
            output.WriteRawTag(42);
            output.WriteString(RenderOnTemplatePath);
          }
          if (GroupId.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(GroupId);
          }
          if (Lock != false) {
            output.WriteRawTag(56);
            output.WriteBool(Lock);
          }
          if (editorConfig_ != null) {
            output.WriteRawTag(66);
            output.WriteMessage(EditorConfig);
          }
          // Each T element is written as its own field 9 entry (tag 74, length-delimited). An
          // empty list adds no bytes.
          t_.WriteTo(ref output, _repeated_t_codec);
          if (HasUrl) {
            output.WriteRawTag(82);
            output.WriteString(Url);
          }
          classes_.WriteTo(ref output, _repeated_classes_codec);
          if (style_ != null) {
            output.WriteRawTag(98);
            output.WriteMessage(Style);
          }
          if (HasRepeat) {
            output.WriteRawTag(106);
            output.WriteString(Repeat);
          }
          if (HasVolume) {
            output.WriteRawTag(114);
            output.WriteString(Volume);
          }
          // Tag 122 is field 15 with wire type 2, which still fits in one byte. stopList_ uses 130
          // (field 16), which the codec writes as two bytes. An empty list writes nothing.
          stopTypeList_.WriteTo(ref output, _repeated_stopTypeList_codec);
          stopList_.WriteTo(ref output, _repeated_stopList_codec);
          if (HasAutoplay) {
            // Field 17 with wire type 0 gives tag 17 << 3 = 136. That is at least 128, so its
            // varint takes two bytes: 136 (low seven bits 8 plus the continuation bit) and then 1.
            // Every field numbered 16 or higher here is written with a two-byte tag.
            output.WriteRawTag(136, 1);
            output.WriteBool(Autoplay);
          }
          if (HasDelay) {
            output.WriteRawTag(146, 1);
            output.WriteString(Delay);
          }
          if (HasFor) {
            output.WriteRawTag(154, 1);
            output.WriteString(For);
          }
          if (HasText) {
            output.WriteRawTag(162, 1);
            output.WriteString(Text);
          }
          effects_.WriteTo(ref output, _repeated_effects_codec);
          if (HasFrom) {
            output.WriteRawTag(178, 1);
            output.WriteString(From);
          }
          if (config_ != null) {
            output.WriteRawTag(186, 1);
            output.WriteMessage(Config);
          }
          if (animation_ != null) {
            output.WriteRawTag(194, 1);
            output.WriteMessage(Animation);
          }
          if (params_ != null) {
            output.WriteRawTag(202, 1);
            output.WriteMessage(Params);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Every condition here must match InternalWriteTo exactly. The result becomes the length
        /// prefix when this message is nested in another, so any mismatch corrupts the surrounding
        /// bytes. Fields 1 to 15 cost one tag byte and fields 16 and up cost two.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Cid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
          }
          if (Name.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (Type.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
          }
          if (HasIsActive) {
            // One tag byte plus one byte for the bool value.
            size += 1 + 1;
          }
          if (HasRenderOnTemplatePath) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnTemplatePath);
          }
          if (GroupId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupId);
          }
          if (Lock != false) {
            size += 1 + 1;
          }
          if (editorConfig_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EditorConfig);
          }
          size += t_.CalculateSize(_repeated_t_codec);
          if (HasUrl) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
          }
          size += classes_.CalculateSize(_repeated_classes_codec);
          if (style_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Style);
          }
          if (HasRepeat) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Repeat);
          }
          if (HasVolume) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Volume);
          }
          size += stopTypeList_.CalculateSize(_repeated_stopTypeList_codec);
          size += stopList_.CalculateSize(_repeated_stopList_codec);
          if (HasAutoplay) {
            // Two tag bytes for field 17 plus one byte for the bool.
            size += 2 + 1;
          }
          if (HasDelay) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Delay);
          }
          if (HasFor) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(For);
          }
          if (HasText) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Text);
          }
          size += effects_.CalculateSize(_repeated_effects_codec);
          if (HasFrom) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(From);
          }
          if (config_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Config);
          }
          if (animation_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Animation);
          }
          if (params_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Params);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Singular strings and bools are copied only when other holds a non-default or present
        /// value. An empty Cid in other leaves this Cid unchanged. Repeated fields are
        /// concatenated, and message fields are merged recursively.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Element other) {
          if (other == null) {
            return;
          }
          if (other.Cid.Length != 0) {
            Cid = other.Cid;
          }
          if (other.Name.Length != 0) {
            Name = other.Name;
          }
          if (other.Type.Length != 0) {
            Type = other.Type;
          }
          if (other.HasIsActive) {
            IsActive = other.IsActive;
          }
          if (other.HasRenderOnTemplatePath) {
            RenderOnTemplatePath = other.RenderOnTemplatePath;
          }
          if (other.GroupId.Length != 0) {
            GroupId = other.GroupId;
          }
          if (other.Lock != false) {
            Lock = other.Lock;
          }
          // An empty Struct is created before merging, so other's entries are merged in and the
          // instance is never shared with other.
          if (other.editorConfig_ != null) {
            if (editorConfig_ == null) {
              EditorConfig = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            EditorConfig.MergeFrom(other.EditorConfig);
          }
          // This appends other's elements after the existing ones; nothing is replaced or removed.
          t_.Add(other.t_);
          if (other.HasUrl) {
            Url = other.Url;
          }
          classes_.Add(other.classes_);
          if (other.style_ != null) {
            if (style_ == null) {
              Style = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Style.MergeFrom(other.Style);
          }
          if (other.HasRepeat) {
            Repeat = other.Repeat;
          }
          if (other.HasVolume) {
            Volume = other.Volume;
          }
          stopTypeList_.Add(other.stopTypeList_);
          stopList_.Add(other.stopList_);
          if (other.HasAutoplay) {
            Autoplay = other.Autoplay;
          }
          if (other.HasDelay) {
            Delay = other.Delay;
          }
          if (other.HasFor) {
            For = other.For;
          }
          if (other.HasText) {
            Text = other.Text;
          }
          effects_.Add(other.effects_);
          if (other.HasFrom) {
            From = other.From;
          }
          if (other.config_ != null) {
            if (config_ == null) {
              Config = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Config.MergeFrom(other.Config);
          }
          // The nested Animation merges field by field, so an empty Delay or a false Yoyo in other
          // does not reset this one.
          if (other.animation_ != null) {
            if (animation_ == null) {
              Animation = new global::Render.Protobuf.Game.Game.Types.Element.Types.Animation();
            }
            Animation.MergeFrom(other.Animation);
          }
          if (other.params_ != null) {
            if (params_ == null) {
              Params = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Params.MergeFrom(other.Params);
          }
          // Unknown fields from both messages are combined. If both sets are null, the result
          // stays null.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// ReadRawMessage routes to InternalMergeFrom, which merges into the current values rather
        /// than clearing them first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in
          // any order and may repeat.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Tags this class does not know are kept in _unknownFields rather than dropped.
                // InternalWriteTo then emits them again after the known fields, so a parse
                // followed by a write keeps them.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Cid = input.ReadString();
                break;
              }
              case 18: {
                Name = input.ReadString();
                break;
              }
              case 26: {
                Type = input.ReadString();
                break;
              }
              case 32: {
                IsActive = input.ReadBool();
                break;
              }
              case 42: {
                RenderOnTemplatePath = input.ReadString();
                break;
              }
              case 50: {
                GroupId = input.ReadString();
                break;
              }
              case 56: {
                Lock = input.ReadBool();
                break;
              }
              // When field 8 appears more than once, each occurrence merges into the existing
              // Struct rather than replacing it. Strings and bools just take the last value read.
              case 66: {
                if (editorConfig_ == null) {
                  EditorConfig = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(EditorConfig);
                break;
              }
              case 74: {
                // Each occurrence appends to the list. A parse into a message that already has
                // entries keeps those entries.
                t_.AddEntriesFrom(ref input, _repeated_t_codec);
                break;
              }
              case 82: {
                Url = input.ReadString();
                break;
              }
              case 90: {
                classes_.AddEntriesFrom(ref input, _repeated_classes_codec);
                break;
              }
              case 98: {
                if (style_ == null) {
                  Style = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Style);
                break;
              }
              case 106: {
                Repeat = input.ReadString();
                break;
              }
              case 114: {
                Volume = input.ReadString();
                break;
              }
              case 122: {
                stopTypeList_.AddEntriesFrom(ref input, _repeated_stopTypeList_codec);
                break;
              }
              case 130: {
                stopList_.AddEntriesFrom(ref input, _repeated_stopList_codec);
                break;
              }
              // The case labels hold the decoded tag value, not the raw bytes. The writer emits
              // 136, 1 for this field, and ReadTag turns those two bytes back into 136.
              case 136: {
                Autoplay = input.ReadBool();
                break;
              }
              case 146: {
                Delay = input.ReadString();
                break;
              }
              case 154: {
                For = input.ReadString();
                break;
              }
              case 162: {
                Text = input.ReadString();
                break;
              }
              case 170: {
                effects_.AddEntriesFrom(ref input, _repeated_effects_codec);
                break;
              }
              case 178: {
                From = input.ReadString();
                break;
              }
              case 186: {
                if (config_ == null) {
                  Config = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Config);
                break;
              }
              case 194: {
                if (animation_ == null) {
                  Animation = new global::Render.Protobuf.Game.Game.Types.Element.Types.Animation();
                }
                input.ReadMessage(Animation);
                break;
              }
              case 202: {
                if (params_ == null) {
                  Params = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Params);
                break;
              }
            }
          }
        }

        /// <summary>
        /// Each parse starts from a freshly constructed Element.
        /// </summary>
        private static readonly pb::MessageParser<Element> _parser 
          = new pb::MessageParser<Element>(() => new Element());
          /// <summary>
          /// The tag given to each codec must equal the case label that reads the field. Here 74 is
          /// field 9 with wire type 2.
          /// </summary>
          private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.T> _repeated_t_codec
              = pb::FieldCodec.ForMessage(74, global::Render.Protobuf.Game.Game.Types.T.Parser);
          private static readonly pb::FieldCodec<string> _repeated_classes_codec
              = pb::FieldCodec.ForString(90);
          private static readonly pb::FieldCodec<string> _repeated_stopTypeList_codec
              = pb::FieldCodec.ForString(122);
          /// <summary>
          /// Tag 130 is field 16, and the codec writes it as two bytes.
          /// </summary>
          private static readonly pb::FieldCodec<string> _repeated_stopList_codec
              = pb::FieldCodec.ForString(130);
          private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Effect> _repeated_effects_codec
              = pb::FieldCodec.ForMessage(170, global::Render.Protobuf.Game.Game.Types.Effect.Parser);

        #region Nested types
        /// <summary>Container for nested types declared in the Element message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static class Types {
          /// <summary>
          /// This is the message nested in Element as field 24. Its strings default to "" and its
          /// bools to false, and only non-default values go on the wire.
          /// </summary>
          public sealed class Animation : pb::IMessage<Animation>, pb::IBufferMessage {
            private static readonly pb::MessageParser<Animation> _parser = new pb::MessageParser<Animation>(() => new Animation());
            private pb::UnknownFieldSet _unknownFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Animation> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              // This is index 0 of Element's nested types, so it follows the declaration order in
              // the descriptor.
              get { return global::Render.Protobuf.Game.Game.Types.Element.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Animation() {
            }

            /// <summary>
            /// Every field is a string or a bool, so copying the references gives an independent
            /// copy. Unknown fields are cloned separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Animation(Animation other) : this() {
              delay_ = other.delay_;
              interval_ = other.interval_;
              repeat_ = other.repeat_;
              yoyo_ = other.yoyo_;
              autoplay_ = other.autoplay_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Animation Clone() {
              return new Animation(this);
            }

            /// <summary>Field number for the "delay" field.</summary>
            public const int DelayFieldNumber = 1;
            private string delay_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Delay {
              get { return delay_; }
              set {
                // Null is rejected with an exception; use "" to clear the field.
                delay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "interval" field.</summary>
            public const int IntervalFieldNumber = 2;
            private string interval_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Interval {
              get { return interval_; }
              set {
                interval_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "repeat" field.</summary>
            public const int RepeatFieldNumber = 3;
            private string repeat_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Repeat {
              get { return repeat_; }
              set {
                repeat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "yoyo" field.</summary>
            public const int YoyoFieldNumber = 4;
            private bool yoyo_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Yoyo {
              get { return yoyo_; }
              set {
                yoyo_ = value;
              }
            }

            /// <summary>Field number for the "autoplay" field.</summary>
            public const int AutoplayFieldNumber = 5;
            private bool autoplay_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Autoplay {
              get { return autoplay_; }
              set {
                autoplay_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as Animation);
            }

            /// <summary>
            /// Strings are compared by value. Two null unknown-field sets count as equal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Animation other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (Delay != other.Delay) return false;
              if (Interval != other.Interval) return false;
              if (Repeat != other.Repeat) return false;
              if (Yoyo != other.Yoyo) return false;
              if (Autoplay != other.Autoplay) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            /// <summary>
            /// Fields at their defaults are skipped, which keeps this consistent with Equals. A
            /// message with all defaults hashes to 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (Delay.Length != 0) hash ^= Delay.GetHashCode();
              if (Interval.Length != 0) hash ^= Interval.GetHashCode();
              if (Repeat.Length != 0) hash ^= Repeat.GetHashCode();
              // A false Yoyo adds nothing, so false and unset hash the same, just as they compare
              // equal.
              if (Yoyo != false) hash ^= Yoyo.GetHashCode();
              if (Autoplay != false) hash ^= Autoplay.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void WriteTo(pb::CodedOutputStream output) {
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // As in Element, these guards must stay identical to those in CalculateSize.
              if (Delay.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Delay);
              }
              if (Interval.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Interval);
              }
              if (Repeat.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(Repeat);
              }
              if (Yoyo != false) {
                output.WriteRawTag(32);
                output.WriteBool(Yoyo);
              }
              if (Autoplay != false) {
                // Tag 40 is field 5 with wire type 0.
                output.WriteRawTag(40);
                output.WriteBool(Autoplay);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (Delay.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Delay);
              }
              if (Interval.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Interval);
              }
              if (Repeat.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Repeat);
              }
              if (Yoyo != false) {
                size += 1 + 1;
              }
              if (Autoplay != false) {
                size += 1 + 1;
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// A false bool or an empty string in other never overwrites this message's value.
            /// Merging cannot turn Yoyo or Autoplay from true back to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(Animation other) {
              if (other == null) {
                return;
              }
              if (other.Delay.Length != 0) {
                Delay = other.Delay;
              }
              if (other.Interval.Length != 0) {
                Interval = other.Interval;
              }
              if (other.Repeat.Length != 0) {
                Repeat = other.Repeat;
              }
              if (other.Yoyo != false) {
                Yoyo = other.Yoyo;
              }
              if (other.Autoplay != false) {
                Autoplay = other.Autoplay;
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
              // The loop ends when ReadTag returns 0. Unrecognised tags go to _unknownFields.
              while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    Delay = input.ReadString();
                    break;
                  }
                  case 18: {
                    Interval = input.ReadString();
                    break;
                  }
                  case 26: {
                    Repeat = input.ReadString();
                    break;
                  }
                  case 32: {
                    Yoyo = input.ReadBool();
                    break;
                  }
                  case 40: {
                    Autoplay = input.ReadBool();
                    break;
                  }
                }
              }
            }

          }

        }
        #endregion

      }

      public sealed partial class Effect : pb::IMessage<Effect>, pb::IBufferMessage {
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// This holds presence bits for optional scalar fields. The copy constructor copies it so
        /// that presence carries over to clones.
        /// </summary>
        private int _hasBits0;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<global::Render.Protobuf.Game.Game.Types.Effect> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // This is index 3 among Game's nested types, which depends on the declaration order in
          // the descriptor.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>Field number for the "cid" field.</summary>
        public const int CidFieldNumber = 1;
        private string Cid_ = "";

        /// <summary>Field number for the "type" field.</summary>
        public const int TypeFieldNumber = 2;
        private string type_ = "";

        /// <summary>Field number for the "renderOnTemplatePath" field.</summary>
        public const int RenderOnTemplatePathFieldNumber = 3;
        /// <summary>
        /// There is no initializer, so the field stays null until it is set. Intensity, scale,
        /// fromAlpha and toAlpha follow the same pattern.
        /// </summary>
        private string renderOnTemplatePath_;

        /// <summary>Field number for the "for" field.</summary>
        public const int ForFieldNumber = 4;
        private string for_ = "";

        /// <summary>Field number for the "tweenConfig" field.</summary>
        public const int TweenConfigFieldNumber = 5;
        private global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig tweenConfig_;

        /// <summary>Field number for the "intensity" field.</summary>
        public const int IntensityFieldNumber = 6;
        private string intensity_;

        /// <summary>Field number for the "scale" field.</summary>
        public const int ScaleFieldNumber = 7;
        private string scale_;

        /// <summary>Field number for the "dryrun" field.</summary>
        public const int DryrunFieldNumber = 8;
        private bool dryrun_;

        /// <summary>Field number for the "fromAlpha" field.</summary>
        public const int FromAlphaFieldNumber = 9;
        private string fromAlpha_;

        /// <summary>Field number for the "toAlpha" field.</summary>
        public const int ToAlphaFieldNumber = 10;
        private string toAlpha_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect(Effect other) : this() {
          // Presence bits are copied first, so optional scalars that are set in other read as set
          // in the copy.
          _hasBits0 = other._hasBits0;
          Cid_ = other.Cid_;
          type_ = other.type_;
          renderOnTemplatePath_ = other.renderOnTemplatePath_;
          for_ = other.for_;
          // The nested message is deep-cloned so that the copy and the source do not share one
          // TweenConfig. A null stays null.
          tweenConfig_ = other.tweenConfig_ != null ? other.tweenConfig_.Clone() : null;
          intensity_ = other.intensity_;
          scale_ = other.scale_;
          dryrun_ = other.dryrun_;
          fromAlpha_ = other.fromAlpha_;
          toAlpha_ = other.toAlpha_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect Clone() {
          return new Effect(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Cid {
          get { return Cid_; }
          set {
            // Null is rejected with an exception, so Cid is never null.
            Cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
      }

    }
  }
  #endregion

}

#endregion Designer generated code
