using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {
#region Messages
public sealed partial class Game : pb::IMessage<Game>, pb::IBufferMessage {
  public static partial class Types {

    public sealed partial class Effect : pb::IMessage<Effect>, pb::IBufferMessage {

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Type {
        get { return type_; }
        set {
          // Null is rejected with ArgumentNullException. Type has no presence, so assigning "" is
          // what keeps it off the wire.
          type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string RenderOnTemplatePath {
        // A null backing field means unset. The getter maps it to "" so callers never see null,
        // and HasRenderOnTemplatePath tells unset apart from an explicit "".
        get { return renderOnTemplatePath_ ?? ""; }
        set {
          renderOnTemplatePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool HasRenderOnTemplatePath {
        get { return renderOnTemplatePath_ != null; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void ClearRenderOnTemplatePath() {
        renderOnTemplatePath_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string For {
        get { return for_; }
        set {
          for_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig TweenConfig {
        get { return tweenConfig_; }
        set {
          // There is no null check here because null is how an absent config is represented. A
          // null value stops field 5 from being written and from counting in the size.
          tweenConfig_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Intensity {
        get { return intensity_ ?? ""; }
        set {
          intensity_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool HasIntensity {
        get { return intensity_ != null; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void ClearIntensity() {
        intensity_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Scale {
        get { return scale_ ?? ""; }
        set {
          scale_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool HasScale {
        get { return scale_ != null; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void ClearScale() {
        scale_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Dryrun {
        // Dryrun's presence lives in bit 0 of _hasBits0, separately from the value. An unset
        // Dryrun reads as false, and only HasDryrun tells it apart from an explicit false.
        get { if ((_hasBits0 & 1) != 0) { return dryrun_; } else { return false; } }
        set {
          _hasBits0 |= 1;
          dryrun_ = value;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool HasDryrun {
        get { return (_hasBits0 & 1) != 0; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void ClearDryrun() {
        // This clears only the presence bit. dryrun_ keeps its old value, but the getter then
        // returns false and the field is no longer written.
        _hasBits0 &= ~1;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string FromAlpha {
        get { return fromAlpha_ ?? ""; }
        set {
          fromAlpha_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool HasFromAlpha {
        get { return fromAlpha_ != null; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void ClearFromAlpha() {
        fromAlpha_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string ToAlpha {
        get { return toAlpha_ ?? ""; }
        set {
          toAlpha_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool HasToAlpha {
        get { return toAlpha_ != null; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void ClearToAlpha() {
        toAlpha_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        // The `as` cast yields null for any object that is not an Effect, and the typed overload
        // then returns false.
        return Equals(other as Effect);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(Effect other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (Cid != other.Cid) return false;
        if (Type != other.Type) return false;
        if (RenderOnTemplatePath != other.RenderOnTemplatePath) return false;
        if (For != other.For) return false;
        if (!object.Equals(TweenConfig, other.TweenConfig)) return false;
        if (Intensity != other.Intensity) return false;
        if (Scale != other.Scale) return false;
        if (Dryrun != other.Dryrun) return false;
        if (FromAlpha != other.FromAlpha) return false;
        if (ToAlpha != other.ToAlpha) return false;
        // Unknown fields take part in equality. Two messages with identical known fields but
        // different preserved unknown data compare unequal.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // Only fields that would be written contribute to the hash. Each present field's hash is
        // folded in with XOR, starting from 1.
        int hash = 1;
        if (Cid.Length != 0) hash ^= Cid.GetHashCode();
        if (Type.Length != 0) hash ^= Type.GetHashCode();
        if (HasRenderOnTemplatePath) hash ^= RenderOnTemplatePath.GetHashCode();
        if (For.Length != 0) hash ^= For.GetHashCode();
        if (tweenConfig_ != null) hash ^= TweenConfig.GetHashCode();
        if (HasIntensity) hash ^= Intensity.GetHashCode();
        if (HasScale) hash ^= Scale.GetHashCode();
        if (HasDryrun) hash ^= Dryrun.GetHashCode();
        if (HasFromAlpha) hash ^= FromAlpha.GetHashCode();
        if (HasToAlpha) hash ^= ToAlpha.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        // This produces diagnostic JSON for logs and debugging, not the binary wire format.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // This goes through the buffer-based path, which ends in InternalWriteTo below.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Cid, Type and For have no presence tracking. The empty string is their default and is
        // never written, so after a round trip an empty value and an unset one cannot be told
        // apart.
        if (Cid.Length != 0) {
          // The tag byte is (field number << 3) | wire type. Here 10 = (1 << 3) | 2, which is
          // field 1 as length-delimited. Every field number in these messages is at most 15, so
          // each tag fits in one byte. CalculateSize relies on this when it adds 1 per field.
          output.WriteRawTag(10);
          output.WriteString(Cid);
        }
        if (Type.Length != 0) {
          output.WriteRawTag(18);
          output.WriteString(Type);
        }
        if (HasRenderOnTemplatePath) {
          output.WriteRawTag(26);
          output.WriteString(RenderOnTemplatePath);
        }
        if (For.Length != 0) {
          output.WriteRawTag(34);
          output.WriteString(For);
        }
        if (tweenConfig_ != null) {
          output.WriteRawTag(42);
          output.WriteMessage(TweenConfig);
        }
        if (HasIntensity) {
          output.WriteRawTag(50);
          output.WriteString(Intensity);
        }
        if (HasScale) {
          output.WriteRawTag(58);
          output.WriteString(Scale);
        }
        if (HasDryrun) {
          // 64 = (8 << 3) | 0, which is field 8 as a varint. It is written whenever the has-bit is
          // set, even for false, so an explicit false survives a round trip as the two bytes 64,
          // 0.
          output.WriteRawTag(64);
          output.WriteBool(Dryrun);
        }
        if (HasFromAlpha) {
          output.WriteRawTag(74);
          output.WriteString(FromAlpha);
        }
        if (HasToAlpha) {
          output.WriteRawTag(82);
          output.WriteString(ToAlpha);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (Cid.Length != 0) {
          // ComputeStringSize counts the varint length prefix plus the UTF-8 bytes. For example,
          // Cid = "abc" costs 1 tag + 1 length + 3 = 5 bytes.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
        }
        if (Type.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
        }
        if (HasRenderOnTemplatePath) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnTemplatePath);
        }
        if (For.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(For);
        }
        if (tweenConfig_ != null) {
          // ComputeMessageSize includes the nested length prefix as well as the body. A 20-byte
          // TweenConfig therefore adds 1 + 1 + 20 = 22 bytes here.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(TweenConfig);
        }
        if (HasIntensity) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Intensity);
        }
        if (HasScale) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Scale);
        }
        if (HasDryrun) {
          // This is one tag byte plus one value byte. A bool is encoded as the varint 0 or 1, so
          // the value never needs more than one byte.
          size += 1 + 1;
        }
        if (HasFromAlpha) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(FromAlpha);
        }
        if (HasToAlpha) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(ToAlpha);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(Effect other) {
        if (other == null) {
          return;
        }
        // Strings without presence only overwrite when the other side's value is non-empty.
        // Merging can therefore never reset Cid, Type or For to "".
        if (other.Cid.Length != 0) {
          Cid = other.Cid;
        }
        if (other.Type.Length != 0) {
          Type = other.Type;
        }
        // Optional strings overwrite whenever the other side has them set, even to "". That does
        // replace a non-empty value here.
        if (other.HasRenderOnTemplatePath) {
          RenderOnTemplatePath = other.RenderOnTemplatePath;
        }
        if (other.For.Length != 0) {
          For = other.For;
        }
        // The nested config is merged field by field, not replaced. Values set only on this side's
        // TweenConfig survive the merge.
        if (other.tweenConfig_ != null) {
          // The config is allocated only when the other side has one. Merging from a message
          // without a config therefore leaves tweenConfig_ null, and field 5 stays unwritten.
          if (tweenConfig_ == null) {
            TweenConfig = new global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig();
          }
          TweenConfig.MergeFrom(other.TweenConfig);
        }
        if (other.HasIntensity) {
          Intensity = other.Intensity;
        }
        if (other.HasScale) {
          Scale = other.Scale;
        }
        if (other.HasDryrun) {
          Dryrun = other.Dryrun;
        }
        if (other.HasFromAlpha) {
          FromAlpha = other.FromAlpha;
        }
        if (other.HasToAlpha) {
          ToAlpha = other.ToAlpha;
        }
        // Unknown fields from the other message are added to this one's set, so they are written
        // out again with this message.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
        // nested message, and that ends the loop.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Unrecognised tags are kept in _unknownFields rather than dropped. InternalWriteTo
            // writes them back out after the known fields, so data from a newer schema passes
            // through unchanged.
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              Cid = input.ReadString();
              break;
            }
            case 18: {
              Type = input.ReadString();
              break;
            }
            case 26: {
              // Assigning through the setter marks the optional field as present even when the
              // string read is empty. A later write will then emit it again.
              RenderOnTemplatePath = input.ReadString();
              break;
            }
            case 34: {
              For = input.ReadString();
              break;
            }
            // If field 5 appears more than once in the input, the occurrences are merged into one
            // TweenConfig rather than the later one replacing the earlier. String fields instead
            // keep the last value read.
            case 42: {
              if (tweenConfig_ == null) {
                TweenConfig = new global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig();
              }
              input.ReadMessage(TweenConfig);
              break;
            }
            case 50: {
              Intensity = input.ReadString();
              break;
            }
            case 58: {
              Scale = input.ReadString();
              break;
            }
            case 64: {
              // The setter also sets the has-bit, so a Dryrun read from the wire counts as present
              // even when false.
              Dryrun = input.ReadBool();
              break;
            }
            case 74: {
              FromAlpha = input.ReadString();
              break;
            }
            case 82: {
              ToAlpha = input.ReadString();
              break;
            }
          }
        }
      }

      /// <summary>
      /// This parser is shared, and its factory gives each parse a fresh Effect to fill.
      /// </summary>
      private static readonly pb::MessageParser<Effect> _parser = new pb::MessageParser<Effect>(() => new Effect());

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static partial class Types {

        public sealed partial class TweenConfig : pb::IMessage<TweenConfig>, pb::IBufferMessage {
          private pb::UnknownFieldSet _unknownFields;

          /// <summary>Field number for the "delay" field.</summary>
          public const int DelayFieldNumber = 1;

          /// <summary>Field number for the "duration" field.</summary>
          public const int DurationFieldNumber = 2;

          /// <summary>Field number for the "props" field.</summary>
          public const int PropsFieldNumber = 3;
          private global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop props_;

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static pb::MessageParser<TweenConfig> Parser { get { return _parser; } }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static pbr::MessageDescriptor Descriptor {
            // Index 0 ties this type to being the first message nested in Effect in the schema.
            // Reordering the nested types there changes what this returns.
            get { return global::Render.Protobuf.Game.Game.Types.Effect.Descriptor.NestedTypes[0]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          /// <summary>
          /// Delay and Duration default to "" and have no presence, so an empty value is never
          /// written.
          /// </summary>
          private string delay_ = "";
          private string duration_ = "";

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public TweenConfig() {
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public TweenConfig(TweenConfig other) : this() {
            delay_ = other.delay_;
            duration_ = other.duration_;
            // Props is deep-copied so that editing the clone's Props leaves the original
            // untouched. Strings are immutable and can be shared.
            props_ = other.props_ != null ? other.props_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public TweenConfig Clone() {
            return new TweenConfig(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public string Delay {
            get { return delay_; }
            set {
              delay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public string Duration {
            get { return duration_; }
            set {
              duration_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop Props {
            get { return props_; }
            set {
              props_ = value;
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public override bool Equals(object other) {
            return Equals(other as TweenConfig);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool Equals(TweenConfig other) {
            if (ReferenceEquals(other, null)) {
              return false;
            }
            if (ReferenceEquals(other, this)) {
              return true;
            }
            if (Delay != other.Delay) return false;
            if (Duration != other.Duration) return false;
            if (!object.Equals(Props, other.Props)) return false;
            return Equals(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public override int GetHashCode() {
            int hash = 1;
            if (Delay.Length != 0) hash ^= Delay.GetHashCode();
            if (Duration.Length != 0) hash ^= Duration.GetHashCode();
            if (props_ != null) hash ^= Props.GetHashCode();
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
            if (Delay.Length != 0) {
              output.WriteRawTag(10);
              output.WriteString(Delay);
            }
            if (Duration.Length != 0) {
              output.WriteRawTag(18);
              output.WriteString(Duration);
            }
            // Props is written whenever the instance exists, even if none of its fields are set.
            // In that case it encodes as tag 26 followed by a zero length, i.e. two bytes.
            if (props_ != null) {
              output.WriteRawTag(26);
              output.WriteMessage(Props);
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
            if (Duration.Length != 0) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(Duration);
            }
            if (props_ != null) {
              size += 1 + pb::CodedOutputStream.ComputeMessageSize(Props);
            }
            if (_unknownFields != null) {
              size += _unknownFields.CalculateSize();
            }
            return size;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public void MergeFrom(TweenConfig other) {
            if (other == null) {
              return;
            }
            // An empty Delay on the other side never clears this one's value.
            if (other.Delay.Length != 0) {
              Delay = other.Delay;
            }
            if (other.Duration.Length != 0) {
              Duration = other.Duration;
            }
            if (other.props_ != null) {
              if (props_ == null) {
                Props = new global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop();
              }
              Props.MergeFrom(other.Props);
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
                  Duration = input.ReadString();
                  break;
                }
                case 26: {
                  // As in Effect, repeated occurrences of field 3 merge into the existing Prop
                  // rather than replacing it.
                  if (props_ == null) {
                    Props = new global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop();
                  }
                  input.ReadMessage(Props);
                  break;
                }
              }
            }
          }

          private static readonly pb::MessageParser<TweenConfig> _parser = new pb::MessageParser<TweenConfig>(() => new TweenConfig());

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static partial class Types {

            public sealed partial class Prop : pb::IMessage<Prop>, pb::IBufferMessage {
              private pb::UnknownFieldSet _unknownFields;

              /// <summary>Field number for the "x" field.</summary>
              public const int XFieldNumber = 1;
              private string x_;

              /// <summary>Field number for the "y" field.</summary>
              public const int YFieldNumber = 2;
              private string y_;

              /// <summary>Field number for the "scaleX" field.</summary>
              public const int ScaleXFieldNumber = 3;
              private string scaleX_;

              /// <summary>Field number for the "scaleY" field.</summary>
              public const int ScaleYFieldNumber = 4;
              private string scaleY_;

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public static pb::MessageParser<Prop> Parser { get { return _parser; } }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public static pbr::MessageDescriptor Descriptor {
                // Index 0 ties Prop to being the first message nested in TweenConfig in the
                // schema.
                get { return global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Descriptor.NestedTypes[0]; }
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              pbr::MessageDescriptor pb::IMessage.Descriptor {
                get { return Descriptor; }
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public Prop() {
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public Prop(Prop other) : this() {
                x_ = other.x_;
                y_ = other.y_;
                scaleX_ = other.scaleX_;
                scaleY_ = other.scaleY_;
                _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public Prop Clone() {
                return new Prop(this);
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public string X {
                // A null x_ means unset. The getter reports "" so readers need no null checks, and
                // HasX is the only way to tell unset from "".
                get { return x_ ?? ""; }
                set {
                  x_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public bool HasX {
                get { return x_ != null; }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public void ClearX() {
                x_ = null;
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public string Y {
                get { return y_ ?? ""; }
                set {
                  y_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public bool HasY {
                get { return y_ != null; }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public void ClearY() {
                y_ = null;
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public string ScaleX {
                get { return scaleX_ ?? ""; }
                set {
                  scaleX_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public bool HasScaleX {
                get { return scaleX_ != null; }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public void ClearScaleX() {
                scaleX_ = null;
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public string ScaleY {
                get { return scaleY_ ?? ""; }
                set {
                  scaleY_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public bool HasScaleY {
                get { return scaleY_ != null; }
              }
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public void ClearScaleY() {
                scaleY_ = null;
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public override bool Equals(object other) {
                return Equals(other as Prop);
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public bool Equals(Prop other) {
                if (ReferenceEquals(other, null)) {
                  return false;
                }
                if (ReferenceEquals(other, this)) {
                  return true;
                }
                if (X != other.X) return false;
                if (Y != other.Y) return false;
                if (ScaleX != other.ScaleX) return false;
                if (ScaleY != other.ScaleY) return false;
                return Equals(_unknownFields, other._unknownFields);
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public override int GetHashCode() {
                int hash = 1;
                // Presence decides whether a field contributes, mirroring what InternalWriteTo
                // would emit.
                if (HasX) hash ^= X.GetHashCode();
                if (HasY) hash ^= Y.GetHashCode();
                if (HasScaleX) hash ^= ScaleX.GetHashCode();
                if (HasScaleY) hash ^= ScaleY.GetHashCode();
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
                // Every Prop field has explicit presence. An explicitly set "" is written as a tag
                // plus a zero length (two bytes), while an unset field writes nothing.
                if (HasX) {
                  output.WriteRawTag(10);
                  output.WriteString(X);
                }
                if (HasY) {
                  output.WriteRawTag(18);
                  output.WriteString(Y);
                }
                if (HasScaleX) {
                  output.WriteRawTag(26);
                  output.WriteString(ScaleX);
                }
                if (HasScaleY) {
                  output.WriteRawTag(34);
                  output.WriteString(ScaleY);
                }
                if (_unknownFields != null) {
                  _unknownFields.WriteTo(ref output);
                }
              }

              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public int CalculateSize() {
                int size = 0;
                if (HasX) {
                  // For example, X = "1.5" costs 1 tag + 1 length + 3 bytes = 5 bytes.
                  size += 1 + pb::CodedOutputStream.ComputeStringSize(X);
                }
                if (HasY) {
                  size += 1 + pb::CodedOutputStream.ComputeStringSize(Y);
                }
                if (HasScaleX) {
                  size += 1 + pb::CodedOutputStream.ComputeStringSize(ScaleX);
                }
                if (HasScaleY) {
                  size += 1 + pb::CodedOutputStream.ComputeStringSize(ScaleY);
                }
                if (_unknownFields != null) {
                  size += _unknownFields.CalculateSize();
                }
                return size;
              }
            }
          }
        }
      }
    }
  }
}
#endregion
}
