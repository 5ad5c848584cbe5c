#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using scm = global::System.Linq;

namespace Render.Protobuf.Game {

  #region Messages
  public sealed partial class Game : pb::IMessage<Game>
      , pb::IBufferMessage
  {

    /// <summary>Container for nested types declared in the Game message type.</summary>
    public static partial class Types {
      /// <summary>
      /// ============场景=============
      /// </summary>
      public sealed partial class Scene : pb::IMessage<Scene>
          , pb::IBufferMessage
      {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene(Scene other) : this() {
          // Strings are immutable, so sharing them is enough. Repeated fields and non-null
          // messages are cloned, so edits to the copy do not reach the original.
          id_ = other.id_;
          appId_ = other.appId_;
          parentUuid_ = other.parentUuid_;
          uuid_ = other.uuid_;
          seq_ = other.seq_;
          name_ = other.name_;
          parentType_ = other.parentType_;
          type_ = other.type_;
          chapterId_ = other.chapterId_;
          elements_ = other.elements_.Clone();
          watch_ = other.watch_.Clone();
          beforeCreate_ = other.beforeCreate_.Clone();
          created_ = other.created_.Clone();
          createdBind_ = other.createdBind_.Clone();
          beforeMount_ = other.beforeMount_.Clone();
          mounted_ = other.mounted_.Clone();
          beforeUpdate_ = other.beforeUpdate_.Clone();
          updated_ = other.updated_.Clone();
          beforeDestroy_ = other.beforeDestroy_.Clone();
          destroyed_ = other.destroyed_.Clone();
          layout_ = other.layout_;
          template_ = other.template_;
          theme_ = other.theme_;
          tags_ = other.tags_.Clone();
          // A null message stays null in the copy, which keeps the field absent.
          variable_ = other.variable_ != null ? other.variable_.Clone() : null;
          effects_ = other.effects_.Clone();
          props_ = other.props_ != null ? other.props_.Clone() : null;
          data_ = other.data_ != null ? other.data_.Clone() : null;
          meta_ = other.meta_ != null ? other.meta_.Clone() : null;
          thumbUrl_ = other.thumbUrl_;
          // Unknown fields are carried over, so fields this type does not know survive a copy and
          // a later re-encode.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene Clone() {
          return new Scene(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Id {
          get { return id_; }
          set {
            // Null throws ArgumentNullException. Assign "" instead, which is treated as unset and
            // is not written.
            id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint AppId {
          get { return appId_; }
          set {
            appId_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ParentUuid {
          get { return parentUuid_; }
          set {
            parentUuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Uuid {
          get { return uuid_; }
          set {
            uuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Seq {
          get { return seq_; }
          set {
            seq_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ParentType {
          get { return parentType_; }
          set {
            parentType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Type {
          get { return type_; }
          set {
            type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChapterId {
          get { return chapterId_; }
          set {
            chapterId_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Element> Elements {
          get { return elements_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> Watch {
          get { return watch_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> BeforeCreate {
          get { return beforeCreate_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> Created {
          get { return created_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> CreatedBind {
          get { return createdBind_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> BeforeMount {
          get { return beforeMount_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> Mounted {
          get { return mounted_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> BeforeUpdate {
          get { return beforeUpdate_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> Updated {
          get { return updated_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> BeforeDestroy {
          get { return beforeDestroy_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Job> Destroyed {
          get { return destroyed_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Layout {
          get { return layout_; }
          set {
            layout_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Template {
          get { return template_; }
          set {
            template_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Theme {
          get { return theme_; }
          set {
            theme_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<string> Tags {
          get { return tags_; }
        }

        /// <summary>
        /// Null is allowed and means absent. An absent message is skipped when writing, sizing,
        /// hashing and merging.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Variable {
          get { return variable_; }
          set {
            variable_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Props {
          get { return props_; }
          set {
            props_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Types.Scene.Types.DATA Data {
          get { return data_; }
          set {
            data_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Meta {
          get { return meta_; }
          set {
            meta_ = value;
          }
        }

        /// <summary>
        /// 场景封面缩略图URL
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ThumbUrl {
          // A null thumbUrl_ means unset, but the getter still returns "" so callers never see
          // null. Use HasThumbUrl to tell unset apart from empty.
          get { return thumbUrl_ ?? ""; }
          set {
            thumbUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "thumbUrl" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasThumbUrl {
          get { return thumbUrl_ != null; }
        }
        /// <summary>Clears the value of the "thumbUrl" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearThumbUrl() {
          // This is the only way to return the field to unset, since the setter rejects null.
          thumbUrl_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Scene);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Scene other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Id != other.Id) return false;
          if (AppId != other.AppId) return false;
          if (ParentUuid != other.ParentUuid) return false;
          if (Uuid != other.Uuid) return false;
          if (Seq != other.Seq) return false;
          if (Name != other.Name) return false;
          if (ParentType != other.ParentType) return false;
          if (Type != other.Type) return false;
          if (ChapterId != other.ChapterId) return false;
          // Repeated fields are compared element by element in order, so the same jobs in a
          // different order are not equal.
          if(!elements_.Equals(other.elements_)) return false;
          if(!watch_.Equals(other.watch_)) return false;
          if(!beforeCreate_.Equals(other.beforeCreate_)) return false;
          if(!created_.Equals(other.created_)) return false;
          if(!createdBind_.Equals(other.createdBind_)) return false;
          if(!beforeMount_.Equals(other.beforeMount_)) return false;
          if(!mounted_.Equals(other.mounted_)) return false;
          if(!beforeUpdate_.Equals(other.beforeUpdate_)) return false;
          if(!updated_.Equals(other.updated_)) return false;
          if(!beforeDestroy_.Equals(other.beforeDestroy_)) return false;
          if(!destroyed_.Equals(other.destroyed_)) return false;
          if (Layout != other.Layout) return false;
          if (Template != other.Template) return false;
          if (Theme != other.Theme) return false;
          if(!tags_.Equals(other.tags_)) return false;
          if (!object.Equals(Variable, other.Variable)) return false;
          if(!effects_.Equals(other.effects_)) return false;
          if (!object.Equals(Props, other.Props)) return false;
          if (!object.Equals(Data, other.Data)) return false;
          if (!object.Equals(Meta, other.Meta)) return false;
          if (ThumbUrl != other.ThumbUrl) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (Id.Length != 0) hash ^= Id.GetHashCode();
          if (AppId != 0) hash ^= AppId.GetHashCode();
          if (ParentUuid.Length != 0) hash ^= ParentUuid.GetHashCode();
          if (Uuid.Length != 0) hash ^= Uuid.GetHashCode();
          if (Seq != 0) hash ^= Seq.GetHashCode();
          if (Name.Length != 0) hash ^= Name.GetHashCode();
          if (ParentType.Length != 0) hash ^= ParentType.GetHashCode();
          if (Type.Length != 0) hash ^= Type.GetHashCode();
          if (ChapterId != 0) hash ^= ChapterId.GetHashCode();
          hash ^= elements_.GetHashCode();
          hash ^= watch_.GetHashCode();
          hash ^= beforeCreate_.GetHashCode();
          hash ^= created_.GetHashCode();
          hash ^= createdBind_.GetHashCode();
          hash ^= beforeMount_.GetHashCode();
          hash ^= mounted_.GetHashCode();
          hash ^= beforeUpdate_.GetHashCode();
          hash ^= updated_.GetHashCode();
          hash ^= beforeDestroy_.GetHashCode();
          hash ^= destroyed_.GetHashCode();
          if (Layout.Length != 0) hash ^= Layout.GetHashCode();
          if (Template.Length != 0) hash ^= Template.GetHashCode();
          if (Theme.Length != 0) hash ^= Theme.GetHashCode();
          hash ^= tags_.GetHashCode();
          if (variable_ != null) hash ^= Variable.GetHashCode();
          hash ^= effects_.GetHashCode();
          if (props_ != null) hash ^= Props.GetHashCode();
          if (data_ != null) hash ^= Data.GetHashCode();
          if (meta_ != null) hash ^= Meta.GetHashCode();
          if (HasThumbUrl) hash ^= ThumbUrl.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Produces JSON meant for logs and debugging, not a format to parse back.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Zero numbers and empty strings are never written, so a reader cannot tell them apart
          // from fields that were absent.
          if (Id.Length != 0) {
            // Each one-byte tag is (field number << 3) | wire type. 10 is field 1 with wire type 2
            // for a string, and 16 is field 2 with wire type 0 for a varint.
            output.WriteRawTag(10);
            output.WriteString(Id);
          }
          if (AppId != 0) {
            output.WriteRawTag(16);
            output.WriteUInt32(AppId);
          }
          if (ParentUuid.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(ParentUuid);
          }
          if (Uuid.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(Uuid);
          }
          if (Seq != 0) {
            output.WriteRawTag(40);
            output.WriteUInt32(Seq);
          }
          if (Name.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(Name);
          }
          if (ParentType.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(ParentType);
          }
          if (Type.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(Type);
          }
          if (ChapterId != 0) {
            output.WriteRawTag(72);
            output.WriteUInt32(ChapterId);
          }
          // Each element is written with its own tag, in list order. An empty list writes nothing.
          elements_.WriteTo(ref output, _repeated_elements_codec);
          watch_.WriteTo(ref output, _repeated_watch_codec);
          beforeCreate_.WriteTo(ref output, _repeated_beforeCreate_codec);
          created_.WriteTo(ref output, _repeated_created_codec);
          createdBind_.WriteTo(ref output, _repeated_createdBind_codec);
          beforeMount_.WriteTo(ref output, _repeated_beforeMount_codec);
          mounted_.WriteTo(ref output, _repeated_mounted_codec);
          beforeUpdate_.WriteTo(ref output, _repeated_beforeUpdate_codec);
          updated_.WriteTo(ref output, _repeated_updated_codec);
          beforeDestroy_.WriteTo(ref output, _repeated_beforeDestroy_codec);
          destroyed_.WriteTo(ref output, _repeated_destroyed_codec);
          if (Layout.Length != 0) {
            // Tags for field numbers above 15 take two varint bytes. 178,1 decodes to 50 + 1*128 =
            // 178, and 178 >> 3 gives field 22 with wire type 2 (length-delimited). This is why
            // every field from Layout on adds 2 rather than 1 in CalculateSize.
            output.WriteRawTag(178, 1);
            output.WriteString(Layout);
          }
          if (Template.Length != 0) {
            output.WriteRawTag(186, 1);
            output.WriteString(Template);
          }
          if (Theme.Length != 0) {
            output.WriteRawTag(194, 1);
            output.WriteString(Theme);
          }
          tags_.WriteTo(ref output, _repeated_tags_codec);
          if (variable_ != null) {
            output.WriteRawTag(210, 1);
            // A message is written with a length prefix taken from its own CalculateSize, followed
            // by its body.
            output.WriteMessage(Variable);
          }
          effects_.WriteTo(ref output, _repeated_effects_codec);
          if (props_ != null) {
            output.WriteRawTag(226, 1);
            output.WriteMessage(Props);
          }
          if (data_ != null) {
            output.WriteRawTag(234, 1);
            output.WriteMessage(Data);
          }
          if (meta_ != null) {
            output.WriteRawTag(242, 1);
            output.WriteMessage(Meta);
          }
          // Presence, not emptiness, decides here. A ThumbUrl set to "" is still written, with an
          // empty payload, while the other strings are skipped when empty.
          if (HasThumbUrl) {
            output.WriteRawTag(250, 1);
            output.WriteString(ThumbUrl);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Id.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
          }
          if (AppId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AppId);
          }
          if (ParentUuid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ParentUuid);
          }
          if (Uuid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Uuid);
          }
          if (Seq != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Seq);
          }
          if (Name.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (ParentType.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ParentType);
          }
          if (Type.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
          }
          if (ChapterId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChapterId);
          }
          size += elements_.CalculateSize(_repeated_elements_codec);
          size += watch_.CalculateSize(_repeated_watch_codec);
          size += beforeCreate_.CalculateSize(_repeated_beforeCreate_codec);
          size += created_.CalculateSize(_repeated_created_codec);
          size += createdBind_.CalculateSize(_repeated_createdBind_codec);
          size += beforeMount_.CalculateSize(_repeated_beforeMount_codec);
          size += mounted_.CalculateSize(_repeated_mounted_codec);
          size += beforeUpdate_.CalculateSize(_repeated_beforeUpdate_codec);
          size += updated_.CalculateSize(_repeated_updated_codec);
          size += beforeDestroy_.CalculateSize(_repeated_beforeDestroy_codec);
          size += destroyed_.CalculateSize(_repeated_destroyed_codec);
          if (Layout.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Layout);
          }
          if (Template.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Template);
          }
          if (Theme.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Theme);
          }
          size += tags_.CalculateSize(_repeated_tags_codec);
          if (variable_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Variable);
          }
          size += effects_.CalculateSize(_repeated_effects_codec);
          if (props_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Props);
          }
          if (data_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Data);
          }
          if (meta_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Meta);
          }
          if (HasThumbUrl) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(ThumbUrl);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Scene other) {
          if (other == null) {
            return;
          }
          if (other.Id.Length != 0) {
            Id = other.Id;
          }
          if (other.AppId != 0) {
            AppId = other.AppId;
          }
          if (other.ParentUuid.Length != 0) {
            ParentUuid = other.ParentUuid;
          }
          if (other.Uuid.Length != 0) {
            Uuid = other.Uuid;
          }
          if (other.Seq != 0) {
            Seq = other.Seq;
          }
          if (other.Name.Length != 0) {
            Name = other.Name;
          }
          if (other.ParentType.Length != 0) {
            ParentType = other.ParentType;
          }
          if (other.Type.Length != 0) {
            Type = other.Type;
          }
          if (other.ChapterId != 0) {
            ChapterId = other.ChapterId;
          }
          // The source elements go after the existing ones, so the existing entries keep their
          // positions and order.
          elements_.Add(other.elements_);
          watch_.Add(other.watch_);
          beforeCreate_.Add(other.beforeCreate_);
          created_.Add(other.created_);
          createdBind_.Add(other.createdBind_);
          beforeMount_.Add(other.beforeMount_);
          mounted_.Add(other.mounted_);
          beforeUpdate_.Add(other.beforeUpdate_);
          updated_.Add(other.updated_);
          beforeDestroy_.Add(other.beforeDestroy_);
          destroyed_.Add(other.destroyed_);
          if (other.Layout.Length != 0) {
            Layout = other.Layout;
          }
          if (other.Template.Length != 0) {
            Template = other.Template;
          }
          if (other.Theme.Length != 0) {
            Theme = other.Theme;
          }
          tags_.Add(other.tags_);
          // When the source has no message here, ours is left as it is. When it has one, an empty
          // message is created first if needed, so there is something to merge into.
          if (other.variable_ != null) {
            if (variable_ == null) {
              Variable = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Variable.MergeFrom(other.Variable);
          }
          effects_.Add(other.effects_);
          if (other.props_ != null) {
            if (props_ == null) {
              Props = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Props.MergeFrom(other.Props);
          }
          if (other.data_ != null) {
            if (data_ == null) {
              Data = new global::Render.Protobuf.Game.Types.Scene.Types.DATA();
            }
            Data.MergeFrom(other.Data);
          }
          if (other.meta_ != null) {
            if (meta_ == null) {
              Meta = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Meta.MergeFrom(other.Meta);
          }
          // An explicitly empty ThumbUrl in the source still overwrites ours, because only
          // presence is checked.
          if (other.HasThumbUrl) {
            ThumbUrl = other.ThumbUrl;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code
