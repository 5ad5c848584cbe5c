#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {

  #region Messages
  public sealed partial class Game : pb::IMessage<Game>
      , pb::IBufferMessage
  {
    #region Nested types
    /// <summary>Container for nested types declared in the Game message type.</summary>
    public static partial class Types {
      public sealed partial class Job : pb::IMessage<Job>
          , pb::IBufferMessage
      {
        #region Nested types
        /// <summary>Container for nested types declared in the Job message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class From : pb::IMessage<From>
              , pb::IBufferMessage
          {
            private pb::UnknownFieldSet _unknownFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<From> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              // Index 0 ties this type to the first nested message declared under Job. Reordering
              // nested types in the schema changes which descriptor this resolves to.
              get { return global::Render.Protobuf.Game.Game.Types.Job.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public From() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public From(From other) : this() {
              // This is a deep copy of the Value sub-message, so later edits to the clone do not
              // reach the original. Option is a string, which is immutable, so copying the
              // reference is enough.
              from_ = other.from_ != null ? other.from_.Clone() : null;
              option_ = other.option_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public From Clone() {
              return new From(this);
            }

            /// <summary>Field number for the "from" field.</summary>
            public const int From_FieldNumber = 1;
            private global::Google.Protobuf.WellKnownTypes.Value from_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Google.Protobuf.WellKnownTypes.Value From_ {
              get { return from_; }
              set {
                from_ = value;
              }
            }

            /// <summary>Field number for the "option" field.</summary>
            public const int OptionFieldNumber = 2;
            private string option_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Option {
              get { return option_; }
              set {
                // Option is a plain string with no presence tracking: null is rejected and "" is
                // the unset value.
                option_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as From);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(From other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (!object.Equals(From_, other.From_)) return false;
              if (Option != other.Option) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              // The seed 1 keeps a message with no fields set from hashing to 0.
              int hash = 1;
              // From_ is a message reference, so null means unset and is skipped here. It is
              // compared in Equals with object.Equals, which treats two nulls as equal.
              if (from_ != null) hash ^= From_.GetHashCode();
              if (Option.Length != 0) hash ^= Option.GetHashCode();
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
          }
        }
        #endregion

        /// <summary>Gets whether the "renderOnSceneType" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasRenderOnSceneType {
          // Presence of RenderOnSceneType is tracked by null, separately from the value. This is
          // what lets an explicit "" be written, hashed and merged.
          get { return renderOnSceneType_ != null; }
        }
        /// <summary>Clears the value of the "renderOnSceneType" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearRenderOnSceneType() {
          renderOnSceneType_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SortOrder {
          get { return sortOrder_; }
          set {
            sortOrder_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> T {
          get { return t_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Job.Types.From From {
          get { return from_; }
          set {
            from_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
          // A null backing field means "not set". The getter still returns "" so callers never see
          // null. The setter rejects null; use ClearName to unset the field.
          get { return name_ ?? ""; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "name" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasName {
          get { return name_ != null; }
        }
        /// <summary>Clears the value of the "name" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearName() {
          name_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string For {
          get { return for_ ?? ""; }
          set {
            for_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "for" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasFor {
          get { return for_ != null; }
        }
        /// <summary>Clears the value of the "for" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearFor() {
          for_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj> Ifs {
          get { return ifs_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj Else {
          get { return else_; }
          set {
            else_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Event {
          get { return event_ ?? ""; }
          set {
            event_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "event" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasEvent {
          get { return event_ != null; }
        }
        /// <summary>Clears the value of the "event" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearEvent() {
          event_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Delay {
          get { return delay_ ?? ""; }
          set {
            delay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "delay" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasDelay {
          get { return delay_ != null; }
        }
        /// <summary>Clears the value of the "delay" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearDelay() {
          delay_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Element {
          get { return element_ ?? ""; }
          set {
            element_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "element" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasElement {
          get { return element_ != null; }
        }
        /// <summary>Clears the value of the "element" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearElement() {
          element_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Jobs {
          get { return jobs_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool UseAsync {
          get { return useAsync_; }
          set {
            useAsync_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Element Payload {
          get { return payload_; }
          set {
            payload_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Command {
          get { return command_ ?? ""; }
          set {
            command_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "command" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasCommand {
          get { return command_ != null; }
        }
        /// <summary>Clears the value of the "command" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearCommand() {
          command_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Job.Types.Args Args {
          get { return args_; }
          set {
            args_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Key {
          get { return key_ ?? ""; }
          set {
            key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Gets whether the "key" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasKey {
          get { return key_ != null; }
        }
        /// <summary>Clears the value of the "key" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearKey() {
          key_ = null;
        }

        private static readonly pb::MessageParser<global::Render.Protobuf.Game.Game.Types.Job> _parser = new pb::MessageParser<global::Render.Protobuf.Game.Game.Types.Job>(() => new global::Render.Protobuf.Game.Game.Types.Job());
        /// <summary>
        /// Codec tags are (field &lt;&lt; 3) | 2, the length-delimited wire type: 74 is field 9,
        /// 106 is field 13, 146 is field 18 and 154 is field 19. Each element is written as its own
        /// tagged entry, so an empty list contributes nothing.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.T> _repeated_t_codec
            = pb::FieldCodec.ForMessage(74, global::Render.Protobuf.Game.Game.Types.T.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj> _repeated_ifs_codec
            = pb::FieldCodec.ForMessage(106, global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
            = pb::FieldCodec.ForMessage(146, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Effect> _repeated_effects_codec
            = pb::FieldCodec.ForMessage(154, global::Render.Protobuf.Game.Game.Types.Effect.Parser);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Params {
          get { return params_; }
          set {
            params_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Job);
        }

        /// <summary>
        /// Every field is compared, including unknown fields, so two messages parsed from inputs
        /// that differ only in unrecognised tags are not equal. Repeated fields compare element by
        /// element in order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Job other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Getters are compared, so an unset Name and one set to "" compare equal even though
          // HasName differs and they serialize differently.
          if (Cid != other.Cid) return false;
          if (Type != other.Type) return false;
          if (To != other.To) return false;
          if (Action != other.Action) return false;
          if (IsActive != other.IsActive) return false;
          if (RenderOnTemplatePath != other.RenderOnTemplatePath) return false;
          if (RenderOnSceneType != other.RenderOnSceneType) return false;
          if (SortOrder != other.SortOrder) return false;
          if(!t_.Equals(other.t_)) return false;
          if (!object.Equals(From, other.From)) return false;
          if (Name != other.Name) return false;
          if (For != other.For) return false;
          if(!ifs_.Equals(other.ifs_)) return false;
          if (!object.Equals(Else, other.Else)) return false;
          if (Event != other.Event) return false;
          if (Delay != other.Delay) return false;
          if (Element != other.Element) return false;
          if(!jobs_.Equals(other.jobs_)) return false;
          if(!effects_.Equals(other.effects_)) return false;
          if (UseAsync != other.UseAsync) return false;
          if (!object.Equals(Payload, other.Payload)) return false;
          if (Command != other.Command) return false;
          if (!object.Equals(Args, other.Args)) return false;
          if (Key != other.Key) return false;
          if (!object.Equals(Params, other.Params)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Fields are combined with XOR, so the result does not depend on the order they are
        /// combined. Unset fields are skipped, which keeps equal messages hashing equally. Repeated
        /// fields always take part, and an empty list still contributes its own hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (Cid.Length != 0) hash ^= Cid.GetHashCode();
          if (Type.Length != 0) hash ^= Type.GetHashCode();
          if (HasTo) hash ^= To.GetHashCode();
          if (HasAction) hash ^= Action.GetHashCode();
          if (HasIsActive) hash ^= IsActive.GetHashCode();
          if (HasRenderOnTemplatePath) hash ^= RenderOnTemplatePath.GetHashCode();
          if (HasRenderOnSceneType) hash ^= RenderOnSceneType.GetHashCode();
          if (SortOrder != 0) hash ^= SortOrder.GetHashCode();
          hash ^= t_.GetHashCode();
          if (from_ != null) hash ^= From.GetHashCode();
          if (HasName) hash ^= Name.GetHashCode();
          if (HasFor) hash ^= For.GetHashCode();
          hash ^= ifs_.GetHashCode();
          if (else_ != null) hash ^= Else.GetHashCode();
          if (HasEvent) hash ^= Event.GetHashCode();
          if (HasDelay) hash ^= Delay.GetHashCode();
          if (HasElement) hash ^= Element.GetHashCode();
          hash ^= jobs_.GetHashCode();
          hash ^= effects_.GetHashCode();
          if (UseAsync != false) hash ^= UseAsync.GetHashCode();
          if (payload_ != null) hash ^= Payload.GetHashCode();
          if (HasCommand) hash ^= Command.GetHashCode();
          if (args_ != null) hash ^= Args.GetHashCode();
          if (HasKey) hash ^= Key.GetHashCode();
          if (params_ != null) hash ^= Params.GetHashCode();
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
          // Cid and Type have no presence tracking, so an empty string is treated as unset and is
          // never written. Fields that have Has* checks are written whenever they were set, even
          // when set to "".
          if (Cid.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Cid);
          }
          if (Type.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Type);
          }
          // Presence here is "backing field not null", so setting To to "" still writes tag 26
          // with a zero-length string. ClearTo, if present, is the way to omit it.
          if (HasTo) {
            output.WriteRawTag(26);
            output.WriteString(To);
          }
          if (HasAction) {
            output.WriteRawTag(34);
            output.WriteString(Action);
          }
          if (HasIsActive) {
            output.WriteRawTag(40);
            output.WriteBool(IsActive);
          }
          if (HasRenderOnTemplatePath) {
            output.WriteRawTag(50);
            output.WriteString(RenderOnTemplatePath);
          }
          if (HasRenderOnSceneType) {
            output.WriteRawTag(58);
            output.WriteString(RenderOnSceneType);
          }
          if (SortOrder != 0) {
            output.WriteRawTag(64);
            output.WriteInt32(SortOrder);
          }
          // Repeated fields are written between the singular fields in field-number order. The
          // output order is ascending by number, which keeps the byte layout canonical for the
          // same content.
          t_.WriteTo(ref output, _repeated_t_codec);
          if (from_ != null) {
            output.WriteRawTag(82);
            output.WriteMessage(From);
          }
          if (HasName) {
            output.WriteRawTag(90);
            output.WriteString(Name);
          }
          if (HasFor) {
            output.WriteRawTag(98);
            output.WriteString(For);
          }
          ifs_.WriteTo(ref output, _repeated_ifs_codec);
          if (else_ != null) {
            output.WriteRawTag(114);
            output.WriteMessage(Else);
          }
          if (HasEvent) {
            output.WriteRawTag(122);
            output.WriteString(Event);
          }
          if (HasDelay) {
            // This is the tag (16 << 3) | 2 = 130, written as a varint: 130 & 0x7F = 2 with the
            // continuation bit set gives 130, then 130 >> 7 = 1. The size count must add 2 for
            // this tag, not 1.
            output.WriteRawTag(130, 1);
            output.WriteString(Delay);
          }
          if (HasElement) {
            output.WriteRawTag(138, 1);
            output.WriteString(Element);
          }
          jobs_.WriteTo(ref output, _repeated_jobs_codec);
          effects_.WriteTo(ref output, _repeated_effects_codec);
          if (UseAsync != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(UseAsync);
          }
          if (payload_ != null) {
            output.WriteRawTag(170, 1);
            output.WriteMessage(Payload);
          }
          if (HasCommand) {
            output.WriteRawTag(178, 1);
            output.WriteString(Command);
          }
          if (args_ != null) {
            output.WriteRawTag(186, 1);
            output.WriteMessage(Args);
          }
          if (HasKey) {
            output.WriteRawTag(194, 1);
            output.WriteString(Key);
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
        /// This must match InternalWriteTo exactly, since length-prefixed embedding of this message
        /// relies on it. Every tag counted here must be written there, with the same byte width.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Cid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
          }
          if (Type.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
          }
          if (HasTo) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(To);
          }
          if (HasAction) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Action);
          }
          if (HasIsActive) {
            // One tag byte (40 = field 5, varint) plus one byte for the bool value. An explicitly
            // set false is still counted, because presence is tracked separately from the value.
            size += 1 + 1;
          }
          if (HasRenderOnTemplatePath) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnTemplatePath);
          }
          if (HasRenderOnSceneType) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnSceneType);
          }
          if (SortOrder != 0) {
            // ComputeInt32Size is used because negative int32 values take 10 bytes as a
            // sign-extended varint. For example -1 costs 1 + 10 = 11 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(SortOrder);
          }
          size += t_.CalculateSize(_repeated_t_codec);
          if (from_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(From);
          }
          if (HasName) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (HasFor) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(For);
          }
          size += ifs_.CalculateSize(_repeated_ifs_codec);
          if (else_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Else);
          }
          if (HasEvent) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Event);
          }
          if (HasDelay) {
            // Two tag bytes are counted here because field 16 and above no longer fits in one
            // varint byte. Every field from Delay onward adds 2 for this reason.
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Delay);
          }
          if (HasElement) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Element);
          }
          size += jobs_.CalculateSize(_repeated_jobs_codec);
          size += effects_.CalculateSize(_repeated_effects_codec);
          if (UseAsync != false) {
            // Two bytes of tag plus one byte for a bool varint. This matches the single WriteBool
            // after the (160, 1) tag.
            size += 2 + 1;
          }
          if (payload_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Payload);
          }
          if (HasCommand) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Command);
          }
          if (args_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Args);
          }
          if (HasKey) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Key);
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
        /// Merging is additive, not a replacement. Singular fields that are set in other overwrite
        /// this one, repeated lists append, and sub-messages merge recursively. A null argument
        /// leaves this message unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Job other) {
          if (other == null) {
            return;
          }
          // An empty Cid in other cannot clear a non-empty Cid here, because empty means unset for
          // this field.
          if (other.Cid.Length != 0) {
            Cid = other.Cid;
          }
          if (other.Type.Length != 0) {
            Type = other.Type;
          }
          if (other.HasTo) {
            To = other.To;
          }
          if (other.HasAction) {
            Action = other.Action;
          }
          if (other.HasIsActive) {
            IsActive = other.IsActive;
          }
          if (other.HasRenderOnTemplatePath) {
            RenderOnTemplatePath = other.RenderOnTemplatePath;
          }
          if (other.HasRenderOnSceneType) {
            RenderOnSceneType = other.RenderOnSceneType;
          }
          if (other.SortOrder != 0) {
            SortOrder = other.SortOrder;
          }
          // Elements are appended, so merging the same message twice duplicates every list entry.
          // Nested Jobs are added as-is, without deep merging by position.
          t_.Add(other.t_);
          // A sub-message is created on first use, so a merge never aliases other's From instance
          // directly. It merges field by field into this message's own copy.
          if (other.from_ != null) {
            if (from_ == null) {
              From = new global::Render.Protobuf.Game.Game.Types.Job.Types.From();
            }
            From.MergeFrom(other.From);
          }
          if (other.HasName) {
            Name = other.Name;
          }
          if (other.HasFor) {
            For = other.For;
          }
          ifs_.Add(other.ifs_);
          if (other.else_ != null) {
            if (else_ == null) {
              Else = new global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj();
            }
            Else.MergeFrom(other.Else);
          }
          if (other.HasEvent) {
            Event = other.Event;
          }
          if (other.HasDelay) {
            Delay = other.Delay;
          }
          if (other.HasElement) {
            Element = other.Element;
          }
          jobs_.Add(other.jobs_);
          effects_.Add(other.effects_);
          // Only a true UseAsync is carried over; a false in other never resets a true here.
          if (other.UseAsync != false) {
            UseAsync = other.UseAsync;
          }
          if (other.payload_ != null) {
            if (payload_ == null) {
              Payload = new global::Render.Protobuf.Game.Game.Types.Element();
            }
            Payload.MergeFrom(other.Payload);
          }
          if (other.HasCommand) {
            Command = other.Command;
          }
          if (other.args_ != null) {
            if (args_ == null) {
              Args = new global::Render.Protobuf.Game.Game.Types.Job.Types.Args();
            }
            Args.MergeFrom(other.Args);
          }
          if (other.HasKey) {
            Key = other.Key;
          }
          if (other.params_ != null) {
            if (params_ == null) {
              Params = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Params.MergeFrom(other.Params);
          }
          // This combines both unknown-field sets. Either side may be null, and the helper handles
          // that.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Parsing merges into the existing state; it does not reset it first. Reading into a
        /// reused instance therefore appends lists and overwrites only the fields that are present
        /// in the input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the current message's bytes, which ends the loop. Each
          // field is assigned as it is read, so for a repeated scalar tag the last occurrence
          // wins. Lists and sub-messages accumulate instead.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Tags not listed below are kept rather than dropped. WriteTo and CalculateSize
                // emit them again after all known fields, so data from a newer schema survives a
                // round trip.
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
                To = input.ReadString();
                break;
              }
              case 34: {
                Action = input.ReadString();
                break;
              }
              case 40: {
                IsActive = input.ReadBool();
                break;
              }
              case 50: {
                RenderOnTemplatePath = input.ReadString();
                break;
              }
              case 58: {
                RenderOnSceneType = input.ReadString();
                break;
              }
              case 64: {
                SortOrder = input.ReadInt32();
                break;
              }
              case 74: {
                t_.AddEntriesFrom(ref input, _repeated_t_codec);
                break;
              }
              case 82: {
                // A sub-message that appears more than once in the input merges into the same
                // instance rather than replacing it. This follows protobuf's rule for repeated
                // singular message fields.
                if (from_ == null) {
                  From = new global::Render.Protobuf.Game.Game.Types.Job.Types.From();
                }
                input.ReadMessage(From);
                break;
              }
              case 90: {
                Name = input.ReadString();
                break;
              }
              case 98: {
                For = input.ReadString();
                break;
              }
              case 106: {
                ifs_.AddEntriesFrom(ref input, _repeated_ifs_codec);
                break;
              }
              case 114: {
                if (else_ == null) {
                  Else = new global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj();
                }
                input.ReadMessage(Else);
                break;
              }
              case 122: {
                Event = input.ReadString();
                break;
              }
              // Tags of field 16 and above take two varint bytes on the wire. ReadTag folds the
              // bytes 130,1 back into 2 + 1*128 = 130, so this case pairs with the Delay write.
              // Likewise 138 pairs with Element, 160 with UseAsync, 170 with Payload and so on up
              // to 202 with Params.
              case 130: {
                Delay = input.ReadString();
                break;
              }
              case 138: {
                Element = input.ReadString();
                break;
              }
              case 146: {
                jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
                break;
              }
              case 154: {
                effects_.AddEntriesFrom(ref input, _repeated_effects_codec);
                break;
              }
              case 160: {
                UseAsync = input.ReadBool();
                break;
              }
              case 170: {
                if (payload_ == null) {
                  Payload = new global::Render.Protobuf.Game.Game.Types.Element();
                }
                input.ReadMessage(Payload);
                break;
              }
              case 178: {
                Command = input.ReadString();
                break;
              }
              case 186: {
                if (args_ == null) {
                  Args = new global::Render.Protobuf.Game.Game.Types.Job.Types.Args();
                }
                input.ReadMessage(Args);
                break;
              }
              case 194: {
                Key = input.ReadString();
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
      }
    }
    #endregion
  }

  #endregion

}

#endregion Designer generated code
