/*
 * Defines the Google.Protobuf message classes that carry a game's render description. The root
 * Game holds version and resource strings, an App record, four lists of Scene messages and three
 * free-form Struct maps; Scene, Job, Element, Effect and their nested types sit below it. Each
 * class repeats one pattern: a static parser, a descriptor found by position in its parent, a copy
 * constructor behind Clone, property accessors, value Equals and GetHashCode, and matched binary
 * paths. Writing runs WriteTo → WriteRawMessage → InternalWriteTo, and CalculateSize must predict
 * exactly those bytes; reading runs MergeFrom(stream) → ReadRawMessage → InternalMergeFrom, which
 * dispatches on wire tags. Jobs nest recursively through Jobs, IfObj and ElseObj lists.
 */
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
    /// <summary>
    /// The parser builds a fresh, empty Game through this factory each time Parser.ParseFrom is
    /// called, then fills it through InternalMergeFrom, so parsed messages never share state with
    /// one another. Game is the top of the message tree: App, the components, cg, plugins and
    /// scenes lists of Scene, and the Db, Template and Theme Struct maps all hang off it, and most
    /// of the nested classes below reach it only through those fields.
    /// </summary>
    private static readonly pb::MessageParser<Game> _parser = new pb::MessageParser<Game>(() => new Game());
    /// <summary>
    /// Collects every field whose tag matches no case in InternalMergeFrom, so data from a newer
    /// schema survives a read, edit and write cycle. It stays null until the first such field
    /// arrives; Equals, GetHashCode, InternalWriteTo, CalculateSize and the copy constructor all
    /// check for null before using it, and MergeFrom combines two sets through
    /// UnknownFieldSet.MergeFrom, which copes with either side being null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Game> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties Game to the first message type in the file descriptor held by GameReflection.
      // The nested classes below use NestedTypes[0] to [6] of Game in the same way: T, Job,
      // Element, Effect, App, Scene and Database. These positions must follow the declaration
      // order in the schema, otherwise reflection and JsonFormatter would read another message's
      // field table for this class.
      get { return global::Render.Protobuf.Game.GameReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game() {
    }

    /// <summary>
    /// Copies every field of other into the new Game. Strings cannot change, so sharing the
    /// reference is enough. Message fields are cloned only when non-null, so a missing App or
    /// Struct stays null in the copy. The four Scene lists are cloned, so adding to or removing
    /// from one Game's list never changes the other's. Unknown fields are cloned too, so the copy
    /// writes the same bytes as its source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game(Game other) : this() {
      dataVersion_ = other.dataVersion_;
      resourceBaseUrl_ = other.resourceBaseUrl_;
      app_ = other.app_ != null ? other.app_.Clone() : null;
      components_ = other.components_.Clone();
      cg_ = other.cg_.Clone();
      db_ = other.db_ != null ? other.db_.Clone() : null;
      plugins_ = other.plugins_.Clone();
      scenes_ = other.scenes_.Clone();
      template_ = other.template_ != null ? other.template_.Clone() : null;
      theme_ = other.theme_ != null ? other.theme_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Delegates to the copy constructor. Callers that want to edit a parsed Game without affecting
    /// the original, or keep a snapshot before a MergeFrom, should clone first, because MergeFrom
    /// and the property setters change the instance in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Game Clone() {
      return new Game(this);
    }

    /// <summary>Field number for the "dataVersion" field.</summary>
    public const int DataVersionFieldNumber = 1;
    /// <summary>
    /// A plain proto3 string: the empty string stands for unset, which is why it starts as "" and
    /// why InternalWriteTo, CalculateSize, GetHashCode and MergeFrom all skip it when Length is 0.
    /// The setter passes the value through CheckNotNull, which throws on null, so the getter never
    /// returns null and every Length test on it is safe.
    /// </summary>
    private string dataVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DataVersion {
      get { return dataVersion_; }
      set {
        dataVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "resourceBaseUrl" field.</summary>
    public const int ResourceBaseUrlFieldNumber = 2;
    private string resourceBaseUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ResourceBaseUrl {
      get { return resourceBaseUrl_; }
      set {
        resourceBaseUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "app" field.</summary>
    public const int AppFieldNumber = 3;
    /// <summary>
    /// Null means there is no App sub-message. The setter accepts null, and every path that
    /// serialises or hashes tests app_ for null before using it. While parsing, InternalMergeFrom
    /// creates an App the first time tag 26 appears and merges any later occurrence into the same
    /// instance, so a stream that splits App across two chunks yields one combined App.
    /// </summary>
    private global::Render.Protobuf.Game.Game.Types.App app_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Render.Protobuf.Game.Game.Types.App App {
      get { return app_; }
      set {
        app_ = value;
      }
    }

    /// <summary>Field number for the "components" field.</summary>
    public const int ComponentsFieldNumber = 4;
    /// <summary>
    /// Codec for field 4 as a length-delimited message: tag 34 is 4 &lt;&lt; 3 | 2, where 2 is the
    /// wire type for length-prefixed data. The same Scene parser serves all four lists, so
    /// components, cg, plugins and scenes differ only in field number and tag (34, 42, 58 and 66).
    /// The codec is static because it holds no per-message state.
    /// </summary>
    private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Scene> _repeated_components_codec
        = pb::FieldCodec.ForMessage(34, global::Render.Protobuf.Game.Game.Types.Scene.Parser);
    /// <summary>
    /// Readonly and exposed through a getter only: callers add, remove or clear items in place but
    /// cannot replace the list itself. That keeps the field non-null for the whole life of the
    /// Game, which Equals, GetHashCode, Clone, MergeFrom and the write path all rely on when they
    /// call methods on it without a null check.
    /// </summary>
    private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> components_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> Components {
      get { return components_; }
    }

    /// <summary>Field number for the "cg" field.</summary>
    public const int CgFieldNumber = 5;
    /// <summary>
    /// Field 5 uses tag 42, that is 5 &lt;&lt; 3 | 2. Because every Scene list uses the same Scene
    /// parser, the tag alone decides which list a parsed Scene lands in, so changing a tag here
    /// without the matching case in InternalMergeFrom would send entries to unknown fields.
    /// </summary>
    private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Scene> _repeated_cg_codec
        = pb::FieldCodec.ForMessage(42, global::Render.Protobuf.Game.Game.Types.Scene.Parser);
    private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> cg_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> Cg {
      get { return cg_; }
    }

    /// <summary>Field number for the "db" field.</summary>
    public const int DbFieldNumber = 6;
    /// <summary>
    /// Db, Template and Theme are well-known Struct messages, which hold a JSON-like map of string
    /// keys to Value entries. Like App they are null until assigned or read; merging into an
    /// existing one goes through Struct.MergeFrom, which combines the maps so that keys from the
    /// incoming Struct replace matching keys and the rest stay.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Struct db_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Struct Db {
      get { return db_; }
      set {
        db_ = value;
      }
    }

    /// <summary>Field number for the "plugins" field.</summary>
    public const int PluginsFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 58 = 7 &lt;&lt; 3 | 2. The list is named plugins but holds Scene messages here,
    /// parsed with Scene.Parser; App has its own Plugins list of App.Types.Plugin under a different
    /// field.
    /// </summary>
    private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Scene> _repeated_plugins_codec
        = pb::FieldCodec.ForMessage(58, global::Render.Protobuf.Game.Game.Types.Scene.Parser);
    private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> plugins_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> Plugins {
      get { return plugins_; }
    }

    /// <summary>Field number for the "scenes" field.</summary>
    public const int ScenesFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 66 = 8 &lt;&lt; 3 | 2. As with the other three lists, each occurrence of this
    /// tag in a stream adds one Scene, so order on the wire is the order in the list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Scene> _repeated_scenes_codec
        = pb::FieldCodec.ForMessage(66, global::Render.Protobuf.Game.Game.Types.Scene.Parser);
    private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> scenes_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Scene> Scenes {
      get { return scenes_; }
    }

    /// <summary>Field number for the "template" field.</summary>
    public const int TemplateFieldNumber = 9;
    /// <summary>
    /// Template and Theme on Game are Struct maps, whereas App and Scene have string fields of the
    /// same names; code reading one must not assume the other's type.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Struct template_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Struct Template {
      get { return template_; }
      set {
        template_ = value;
      }
    }

    /// <summary>Field number for the "theme" field.</summary>
    public const int ThemeFieldNumber = 10;
    private global::Google.Protobuf.WellKnownTypes.Struct theme_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Struct Theme {
      get { return theme_; }
      set {
        theme_ = value;
      }
    }

    /// <summary>
    /// The as cast turns any argument that is not a Game, including null, into null, which the
    /// typed overload then reports as unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Game);
    }

    /// <summary>
    /// Compares field by field in declaration order and returns at the first difference. Strings
    /// compare by value; message and Struct fields go through object.Equals, so two nulls count as
    /// equal and a null against an empty instance does not. Repeated lists compare element by
    /// element in order, so the same Scenes in another order are unequal. Unknown fields take part
    /// as well.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Game other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DataVersion != other.DataVersion) return false;
      if (ResourceBaseUrl != other.ResourceBaseUrl) return false;
      if (!object.Equals(App, other.App)) return false;
      if(!components_.Equals(other.components_)) return false;
      if(!cg_.Equals(other.cg_)) return false;
      if (!object.Equals(Db, other.Db)) return false;
      if(!plugins_.Equals(other.plugins_)) return false;
      if(!scenes_.Equals(other.scenes_)) return false;
      if (!object.Equals(Template, other.Template)) return false;
      if (!object.Equals(Theme, other.Theme)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default; the Scene lists
      // are always mixed in. Skipping defaults keeps the hash in line with Equals for plain
      // strings, where an unset field and an empty one are the same value. Because XOR is
      // order-free, swapping the values of two string fields with equal contents gives the same
      // hash.
      int hash = 1;
      if (DataVersion.Length != 0) hash ^= DataVersion.GetHashCode();
      if (ResourceBaseUrl.Length != 0) hash ^= ResourceBaseUrl.GetHashCode();
      if (app_ != null) hash ^= App.GetHashCode();
      hash ^= components_.GetHashCode();
      hash ^= cg_.GetHashCode();
      if (db_ != null) hash ^= Db.GetHashCode();
      hash ^= plugins_.GetHashCode();
      hash ^= scenes_.GetHashCode();
      if (template_ != null) hash ^= Template.GetHashCode();
      if (theme_ != null) hash ^= Theme.GetHashCode();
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

    /// <summary>
    /// Writes fields in ascending field number, each as a raw tag byte followed by its value. For
    /// example DataVersion "1.0" becomes tag 10 (field 1, wire type 2), a length byte 3 and the
    /// three UTF-8 bytes. Fields at their default are not written at all, so a newly constructed
    /// Game encodes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (DataVersion.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(DataVersion);
      }
      if (ResourceBaseUrl.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ResourceBaseUrl);
      }
      if (app_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(App);
      }
      // RepeatedField.WriteTo emits one tag and one length-prefixed Scene per element and nothing
      // at all for an empty list, so no emptiness check is needed around these calls.
      components_.WriteTo(ref output, _repeated_components_codec);
      cg_.WriteTo(ref output, _repeated_cg_codec);
      if (db_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Db);
      }
      plugins_.WriteTo(ref output, _repeated_plugins_codec);
      scenes_.WriteTo(ref output, _repeated_scenes_codec);
      if (template_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Template);
      }
      if (theme_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Theme);
      }
      // Unknown fields go last, after every known one, so a message that is read and written again
      // keeps them, though they may end up in a different position relative to the known fields
      // than in the original bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes InternalWriteTo produces, because a parent writes this number
    /// as the length prefix in front of the body; a mismatch corrupts everything that follows. Each
    /// set field costs one tag byte plus its encoded size, and ComputeStringSize includes the
    /// length prefix. With DataVersion "1.0" as the only field the result is 1 + (1 + 3) = 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DataVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DataVersion);
      }
      if (ResourceBaseUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ResourceBaseUrl);
      }
      if (app_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(App);
      }
      // RepeatedField.CalculateSize adds, per element, the tag, the length prefix and the Scene
      // body as reported by its own CalculateSize, so the total grows with the whole nested tree.
      size += components_.CalculateSize(_repeated_components_codec);
      size += cg_.CalculateSize(_repeated_cg_codec);
      if (db_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Db);
      }
      size += plugins_.CalculateSize(_repeated_plugins_codec);
      size += scenes_.CalculateSize(_repeated_scenes_codec);
      if (template_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Template);
      }
      if (theme_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Theme);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Applies proto3 merge rules. Non-empty strings overwrite ours, set sub-messages merge
    /// recursively into ours (creating one when we have none), and lists append other's items after
    /// ours, so merging the same Game twice duplicates every Scene. A null argument is ignored.
    /// Because empty strings are skipped, merging can never reset a field to empty; assign ""
    /// directly for that.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Game other) {
      if (other == null) {
        return;
      }
      if (other.DataVersion.Length != 0) {
        DataVersion = other.DataVersion;
      }
      if (other.ResourceBaseUrl.Length != 0) {
        ResourceBaseUrl = other.ResourceBaseUrl;
      }
      if (other.app_ != null) {
        // Creating the App before merging means other.App's values are copied into an instance
        // owned by this Game instead of this Game keeping a reference to the other's App, so later
        // edits to either Game stay separate.
        if (app_ == null) {
          App = new global::Render.Protobuf.Game.Game.Types.App();
        }
        App.MergeFrom(other.App);
      }
      // RepeatedField.Add with a whole list appends each of other's Scenes; the entries are the
      // same Scene objects, so editing one afterwards is visible through both Games unless other
      // is discarded or cloned first.
      components_.Add(other.components_);
      cg_.Add(other.cg_);
      if (other.db_ != null) {
        if (db_ == null) {
          Db = new global::Google.Protobuf.WellKnownTypes.Struct();
        }
        Db.MergeFrom(other.Db);
      }
      plugins_.Add(other.plugins_);
      scenes_.Add(other.scenes_);
      if (other.template_ != null) {
        if (template_ == null) {
          Template = new global::Google.Protobuf.WellKnownTypes.Struct();
        }
        Template.MergeFrom(other.Template);
      }
      if (other.theme_ != null) {
        if (theme_ == null) {
          Theme = new global::Google.Protobuf.WellKnownTypes.Struct();
        }
        Theme.MergeFrom(other.Theme);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reading from a stream runs through ReadRawMessage, which calls InternalMergeFrom below.
    /// Fields already present are merged into, not reset, so parse into a fresh Game, usually
    /// through Parser, when a clean result is wanted.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Loops over tags until ReadTag returns 0, which happens at the end of the input or of the
    /// current length limit. Each case matches a complete tag, field number and wire type together,
    /// so a known field number arriving with an unexpected wire type falls to default and is kept
    /// as an unknown field instead of being misread. Strings are last-wins; messages merge; lists
    /// append.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // tag & 7 isolates the wire type from the low three bits; the value 4 is the end-group
      // marker.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // MergeFieldFrom reads the whole unknown field from input, including any
            // length-prefixed body, and returns the set, creating it on first use, which is why
            // the result is assigned back to _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            DataVersion = input.ReadString();
            break;
          }
          case 18: {
            ResourceBaseUrl = input.ReadString();
            break;
          }
          // Reuses an existing App so that two occurrences of tag 26 in one stream combine, as
          // merge semantics require, instead of the second replacing the first. The same pattern
          // is used for every message-typed field in this file.
          case 26: {
            if (app_ == null) {
              App = new global::Render.Protobuf.Game.Game.Types.App();
            }
            input.ReadMessage(App);
            break;
          }
          // Each tag-34 occurrence adds one Scene. AddEntriesFrom appends, so lists read from a
          // stream add to whatever the Game already held before the call.
          case 34: {
            components_.AddEntriesFrom(ref input, _repeated_components_codec);
            break;
          }
          case 42: {
            cg_.AddEntriesFrom(ref input, _repeated_cg_codec);
            break;
          }
          case 50: {
            if (db_ == null) {
              Db = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            input.ReadMessage(Db);
            break;
          }
          case 58: {
            plugins_.AddEntriesFrom(ref input, _repeated_plugins_codec);
            break;
          }
          case 66: {
            scenes_.AddEntriesFrom(ref input, _repeated_scenes_codec);
            break;
          }
          case 74: {
            if (template_ == null) {
              Template = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            input.ReadMessage(Template);
            break;
          }
          case 82: {
            if (theme_ == null) {
              Theme = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            input.ReadMessage(Theme);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Game message type.</summary>
    public static partial class Types {
      public sealed partial class T : pb::IMessage<T>
          , pb::IBufferMessage
      {
        /// <summary>
        /// T is a small record of three plain strings: Key, Value and Lang. It is the element type
        /// of the T lists in Job (field 9), Element (field 9) and App.Meta (field 2), so any change
        /// to its fields or tags affects all three places.
        /// </summary>
        private static readonly pb::MessageParser<T> _parser = new pb::MessageParser<T>(() => new T());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<T> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // T is the first message nested in Game, so it takes NestedTypes[0]; the position must
          // track the schema's declaration order.
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public T() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public T(T other) : this() {
          // Strings are shared, since they cannot be changed; only the unknown field set needs its
          // own copy so that later merges into one T do not show up in the other.
          key_ = other.key_;
          value_ = other.value_;
          lang_ = other.lang_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public T Clone() {
          return new T(this);
        }

        /// <summary>Field number for the "key" field.</summary>
        public const int KeyFieldNumber = 1;
        /// <summary>
        /// Key, Value and Lang all default to "" and reject null. Because InternalWriteTo skips
        /// empty strings, an empty value and an unset one look the same on the wire and after a
        /// round trip.
        /// </summary>
        private string key_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Key {
          get { return key_; }
          set {
            key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "value" field.</summary>
        public const int ValueFieldNumber = 2;
        private string value_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Value {
          get { return value_; }
          set {
            value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "lang" field.</summary>
        public const int LangFieldNumber = 3;
        private string lang_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Lang {
          get { return lang_; }
          set {
            lang_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as T);
        }

        /// <summary>
        /// Compares Key, Value and Lang by value and then the unknown fields; a reference to the
        /// same instance short-circuits to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(T other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Key != other.Key) return false;
          if (Value != other.Value) return false;
          if (Lang != other.Lang) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Mixes in only non-empty strings; a T with all three empty and no unknown fields hashes
          // to exactly 1.
          int hash = 1;
          if (Key.Length != 0) hash ^= Key.GetHashCode();
          if (Value.Length != 0) hash ^= Value.GetHashCode();
          if (Lang.Length != 0) hash ^= Lang.GetHashCode();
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

        /// <summary>
        /// Writes tags 10, 18 and 26 (fields 1 to 3, wire type 2) in that order and skips empty
        /// strings. A T with only Lang "en" encodes as the four bytes 26, 2, 'e', 'n'.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Key.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Key);
          }
          if (Value.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Value);
          }
          if (Lang.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Lang);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// For the same T with only Lang "en": one tag byte, one length byte and two characters, 1
        /// + (1 + 2) = 4, matching the four bytes InternalWriteTo writes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Key.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
          }
          if (Value.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
          }
          if (Lang.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Lang);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Non-empty strings from other overwrite ours and empty ones leave ours alone. Merging
        /// T{Key = "a"} into T{Key = "b", Value = "x"} gives Key "a" and Value "x"; merging T{}
        /// changes nothing but the unknown fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(T other) {
          if (other == null) {
            return;
          }
          if (other.Key.Length != 0) {
            Key = other.Key;
          }
          if (other.Value.Length != 0) {
            Value = other.Value;
          }
          if (other.Lang.Length != 0) {
            Lang = other.Lang;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Later occurrences of the same tag overwrite earlier ones, so the last value in the
        /// stream wins; a parsed empty string is stored as "" like any other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Key = input.ReadString();
                break;
              }
              case 18: {
                Value = input.ReadString();
                break;
              }
              case 26: {
                Lang = input.ReadString();
                break;
              }
            }
          }
        }
      }

      /// <summary>
      /// 任务队列, 控制音频或视觉动画的执行顺序
      /// </summary>
      public sealed partial class Job : pb::IMessage<Job>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Job is the recursive node of the task tree. It carries plain strings, optional strings
        /// with explicit presence, an optional IsActive flag, its own T list, nested Jobs and
        /// Effects, conditional branches through Ifs and Else, and Payload, Args and Params
        /// sub-messages. Scene's lifecycle lists, IfObj, ElseObj, App.Pack and Scene.DATA all hold
        /// Jobs, so a Job can sit several levels deep.
        /// </summary>
        private static readonly pb::MessageParser<global::Render.Protobuf.Game.Game.Types.Job> _parser = new pb::MessageParser<global::Render.Protobuf.Game.Game.Types.Job>(() => new global::Render.Protobuf.Game.Game.Types.Job());
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Presence bits for optional scalar fields. Only bit 1 (value 1) is used, for IsActive;
        /// the optional string fields track presence by keeping null instead, so they need no bit.
        /// </summary>
        private int _hasBits0;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Job> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Job() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Job(Job other) : this() {
          // _hasBits0 is copied first so that the copy reports the same HasIsActive as the source,
          // not just the same value; copying isActive_ alone would make a present false look
          // unset.
          _hasBits0 = other._hasBits0;
          Cid_ = other.Cid_;
          type_ = other.type_;
          to_ = other.to_;
          action_ = other.action_;
          isActive_ = other.isActive_;
          renderOnTemplatePath_ = other.renderOnTemplatePath_;
          renderOnSceneType_ = other.renderOnSceneType_;
          sortOrder_ = other.sortOrder_;
          // The T, Ifs, Jobs and Effects lists are cloned, and From, Else, Payload, Args and
          // Params are cloned only when set. Since Jobs nest, cloning one Job copies its whole
          // subtree, including Jobs inside its IfObj and ElseObj branches.
          t_ = other.t_.Clone();
          from_ = other.from_ != null ? other.from_.Clone() : null;
          name_ = other.name_;
          for_ = other.for_;
          ifs_ = other.ifs_.Clone();
          else_ = other.else_ != null ? other.else_.Clone() : null;
          event_ = other.event_;
          delay_ = other.delay_;
          element_ = other.element_;
          jobs_ = other.jobs_.Clone();
          effects_ = other.effects_.Clone();
          useAsync_ = other.useAsync_;
          payload_ = other.payload_ != null ? other.payload_.Clone() : null;
          command_ = other.command_;
          args_ = other.args_ != null ? other.args_.Clone() : null;
          key_ = other.key_;
          params_ = other.params_ != null ? other.params_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Job Clone() {
          return new Job(this);
        }

        /// <summary>Field number for the "_cid" field.</summary>
        public const int CidFieldNumber = 1;
        /// <summary>
        /// A plain string with "" as unset, like Type. The optional strings that follow, such as To
        /// and Action, keep null instead so that unset and set to empty can be told apart.
        /// </summary>
        private string Cid_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Cid {
          get { return Cid_; }
          set {
            Cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "type" field.</summary>
        public const int TypeFieldNumber = 2;
        private string type_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Type {
          get { return type_; }
          set {
            type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "to" field.</summary>
        public const int ToFieldNumber = 3;

        /// <summary>
        /// Optional field with explicit presence: null means unset. The getter maps null to "",
        /// HasTo tests for null and ClearTo puts null back. Setting To = "" makes HasTo true, so
        /// the empty string is then written with tag 26 and a zero length, whereas an empty Cid is
        /// not written at all.
        /// </summary>
        private string to_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string To {
          get { return to_ ?? ""; }
          set {
            to_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "to" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasTo {
          get { return to_ != null; }
        }
        /// <summary>Clears the value of the "to" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearTo() {
          to_ = null;
        }

        /// <summary>Field number for the "action" field.</summary>
        public const int ActionFieldNumber = 4;

        private string action_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Action {
          get { return action_ ?? ""; }
          set {
            action_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "action" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasAction {
          get { return action_ != null; }
        }
        /// <summary>Clears the value of the "action" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearAction() {
          action_ = null;
        }

        /// <summary>Field number for the "isActive" field.</summary>
        public const int IsActiveFieldNumber = 5;

        /// <summary>
        /// A bool cannot tell unset from false on its own, so bit 1 of _hasBits0 records whether
        /// IsActive was assigned.
        /// </summary>
        private bool isActive_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsActive {
          // Returns false while bit 1 is clear, even if isActive_ still holds true from before
          // ClearIsActive, since clearing only drops the bit and leaves the stored value as it
          // was.
          get { if ((_hasBits0 & 1) != 0) { return isActive_; } else { return false; } }
          set {
            // Setting either true or false marks the field present, so IsActive = false is written
            // as tag 40 (field 5, wire type 0) followed by a 0 byte.
            _hasBits0 |= 1;
            isActive_ = value;
          }
        }
        /// <summary>Gets whether the "isActive" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasIsActive {
          get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the "isActive" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearIsActive() {
          // ~1 has every bit except the lowest set, so the AND clears only the IsActive presence
          // flag and would leave any other bits intact.
          _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "renderOnTemplatePath" field.</summary>
        public const int RenderOnTemplatePathFieldNumber = 6;

        private string renderOnTemplatePath_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string RenderOnTemplatePath {
          get { return renderOnTemplatePath_ ?? ""; }
          set {
            renderOnTemplatePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "renderOnTemplatePath" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasRenderOnTemplatePath {
          get { return renderOnTemplatePath_ != null; }
        }
        /// <summary>Clears the value of the "renderOnTemplatePath" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearRenderOnTemplatePath() {
          renderOnTemplatePath_ = null;
        }

        /// <summary>Field number for the "renderOnSceneType" field.</summary>
        public const int RenderOnSceneTypeFieldNumber = 7;

        private string renderOnSceneType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string RenderOnSceneType {
          get { return renderOnSceneType_ ?? ""; }
          set {
            renderOnSceneType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "renderOnSceneType" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool HasRenderOnSceneType {
          get { return renderOnSceneType_ != null; }
        }
        /// <summary>Clears the value of the "renderOnSceneType" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearRenderOnSceneType() {
          renderOnSceneType_ = null;
        }

        /// <summary>Field number for the "sortOrder" field.</summary>
        public const int SortOrderFieldNumber = 8;
        /// <summary>
        /// Plain int32 with 0 as unset, so SortOrder = 0 is never written. It is encoded as a
        /// varint, where a negative value sign-extends to ten bytes, which CalculateSize accounts
        /// for through ComputeInt32Size.
        /// </summary>
        private int sortOrder_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SortOrder {
          get { return sortOrder_; }
          set {
            sortOrder_ = value;
          }
        }

        /// <summary>Field number for the "t" field.</summary>
        public const int TFieldNumber = 9;
        /// <summary>
        /// Tag 74 = 9 &lt;&lt; 3 | 2. Element uses the same field number, tag and T parser for its
        /// own T list, so both lists are read the same way.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.T> _repeated_t_codec
            = pb::FieldCodec.ForMessage(74, global::Render.Protobuf.Game.Game.Types.T.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> t_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> T {
          get { return t_; }
        }

        /// <summary>Field number for the "from" field.</summary>
        public const int FromFieldNumber = 10;
        /// <summary>
        /// A Job.From message holding a well-known Value and an Option string; null when not set.
        /// IfObj.Condition reuses the same type for its A and B operands.
        /// </summary>
        private global::Render.Protobuf.Game.Game.Types.Job.Types.From from_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Job.Types.From From {
          get { return from_; }
          set {
            from_ = value;
          }
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 11;

        private string name_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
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

        /// <summary>Field number for the "for" field.</summary>
        public const int ForFieldNumber = 12;

        private string for_;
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

        /// <summary>Field number for the "ifs" field.</summary>
        public const int IfsFieldNumber = 13;
        /// <summary>
        /// Field 13, tag 106 = 13 &lt;&lt; 3 | 2. Each entry is an IfObj branch; the list keeps the
        /// order in which branches were added or read.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj> _repeated_ifs_codec
            = pb::FieldCodec.ForMessage(106, global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj> ifs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj> Ifs {
          get { return ifs_; }
        }

        /// <summary>Field number for the "else" field.</summary>
        public const int ElseFieldNumber = 14;
        /// <summary>
        /// The ElseObj branch, null when absent. Clone, MergeFrom and the parser treat it like any
        /// other optional message field.
        /// </summary>
        private global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj else_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj Else {
          get { return else_; }
          set {
            else_ = value;
          }
        }

        /// <summary>Field number for the "event" field.</summary>
        public const int EventFieldNumber = 15;

        private string event_;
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

        /// <summary>Field number for the "delay" field.</summary>
        public const int DelayFieldNumber = 16;

        private string delay_;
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

        /// <summary>Field number for the "element" field.</summary>
        public const int ElementFieldNumber = 17;

        private string element_;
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

        /// <summary>Field number for the "jobs" field.</summary>
        public const int JobsFieldNumber = 18;
        /// <summary>
        /// Field 18 needs a two-byte tag: 18 &lt;&lt; 3 | 2 = 146, above 127, so as a varint it is
        /// written 146, 1. The codec knows this, so jobs_.CalculateSize charges two tag bytes per
        /// nested Job.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
            = pb::FieldCodec.ForMessage(146, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> jobs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Jobs {
          get { return jobs_; }
        }

        /// <summary>Field number for the "effects" field.</summary>
        public const int EffectsFieldNumber = 19;
        /// <summary>
        /// Field 19, tag 154 = 19 &lt;&lt; 3 | 2, also two bytes on the wire. The Effect type is
        /// shared with Element and Scene.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Effect> _repeated_effects_codec
            = pb::FieldCodec.ForMessage(154, global::Render.Protobuf.Game.Game.Types.Effect.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> effects_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        /// <summary>Field number for the "useAsync" field.</summary>
        public const int UseAsyncFieldNumber = 20;
        /// <summary>
        /// Plain bool without presence: false is the default and is never written, so there is no
        /// HasUseAsync and an explicit false cannot be told from unset.
        /// </summary>
        private bool useAsync_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool UseAsync {
          get { return useAsync_; }
          set {
            useAsync_ = value;
          }
        }

        /// <summary>Field number for the "payload" field.</summary>
        public const int PayloadFieldNumber = 21;
        /// <summary>
        /// An Element embedded in the Job under field 21. Cloning, hashing or merging a Job
        /// recurses into it and, through it, into the Element's own Effects and Animation.
        /// </summary>
        private global::Render.Protobuf.Game.Game.Types.Element payload_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Element Payload {
          get { return payload_; }
          set {
            payload_ = value;
          }
        }

        /// <summary>Field number for the "command" field.</summary>
        public const int CommandFieldNumber = 22;

        private string command_;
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

        /// <summary>Field number for the "args" field.</summary>
        public const int ArgsFieldNumber = 23;
        /// <summary>
        /// A Job.Args message of seven strings; null when absent, created on demand by MergeFrom
        /// and the parser.
        /// </summary>
        private global::Render.Protobuf.Game.Game.Types.Job.Types.Args args_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Job.Types.Args Args {
          get { return args_; }
          set {
            args_ = value;
          }
        }

        /// <summary>Field number for the "key" field.</summary>
        public const int KeyFieldNumber = 24;

        private string key_;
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

        /// <summary>Field number for the "params" field.</summary>
        public const int ParamsFieldNumber = 25;
        /// <summary>
        /// A well-known Struct map, null until set or read; MergeFrom combines it with an incoming
        /// one rather than replacing it.
        /// </summary>
        private global::Google.Protobuf.WellKnownTypes.Struct params_;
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
        /// Compares each field in declaration order through its getter, so optional strings compare
        /// by the text they return; lists compare in order and messages through object.Equals,
        /// where two nulls are equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Job other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Optional fields contribute only when their Has flag is true, plain scalars only when
          // non-default, and every list is always mixed in. Message fields contribute only when
          // non-null.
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

        /// <summary>
        /// Fields 1 to 15 take one tag byte; from field 16 onward the tag needs two varint bytes.
        /// That is why Delay uses WriteRawTag(130, 1): 16 &lt;&lt; 3 | 2 = 130, whose low seven
        /// bits 2 plus the continuation bit give 130, and the remaining high part gives 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Cid.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Cid);
          }
          if (Type.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Type);
          }
          if (HasTo) {
            output.WriteRawTag(26);
            output.WriteString(To);
          }
          if (HasAction) {
            output.WriteRawTag(34);
            output.WriteString(Action);
          }
          // Presence, not value, decides whether IsActive is written, so an explicit false
          // survives a round trip, while UseAsync = false is dropped because that field has no
          // presence.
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
          // T entries come after SortOrder because fields are written in number order; the list
          // writes nothing when empty.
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
            // UseAsync is field 20 with wire type 0: 20 << 3 | 0 = 160, sent as the two bytes 160,
            // 1 and followed by one byte for true.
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
        /// Mirrors InternalWriteTo field for field: one tag byte through field 15, two from field
        /// 16, and a bool always costs one value byte. A Job with Cid "a", IsActive false and Delay
        /// "1" sizes as (1 + 1 + 1) + (1 + 1) + (2 + 1 + 1) = 9.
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
          // IsActive costs one tag byte plus one value byte whenever present, even when false.
          if (HasIsActive) {
            size += 1 + 1;
          }
          if (HasRenderOnTemplatePath) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnTemplatePath);
          }
          if (HasRenderOnSceneType) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnSceneType);
          }
          if (SortOrder != 0) {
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
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Delay);
          }
          if (HasElement) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Element);
          }
          size += jobs_.CalculateSize(_repeated_jobs_codec);
          size += effects_.CalculateSize(_repeated_effects_codec);
          // Two tag bytes plus one value byte; only a true UseAsync is counted, matching the write
          // path.
          if (UseAsync != false) {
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
        /// Optional strings and IsActive copy whenever other has them set, even when the value is
        /// empty or false, whereas plain Cid, Type, SortOrder and UseAsync copy only non-default
        /// values. The T, Ifs, Jobs and Effects lists append; From, Else, Payload, Args and Params
        /// merge recursively, creating our instance first when we have none.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Job other) {
          if (other == null) {
            return;
          }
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
          // Assigning through the setter also sets bit 1, so a merged false becomes present in
          // this Job too.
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
          t_.Add(other.t_);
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
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Dispatches on the decoded tag value, so two-byte tags such as 130 for Delay or 202 for
        /// Params arrive as one uint and match their cases directly. Unrecognised tags go to
        /// MergeFieldFrom and are kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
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
                To = input.ReadString();
                break;
              }
              case 34: {
                Action = input.ReadString();
                break;
              }
              // Assigning through IsActive sets bit 1, so a parsed false is recorded as present
              // and written again later.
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
                // Each tag-74 occurrence appends one T; nothing clears the list first.
                t_.AddEntriesFrom(ref input, _repeated_t_codec);
                break;
              }
              case 82: {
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

        #region Nested types
        /// <summary>Container for nested types declared in the Job message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class From : pb::IMessage<From>
              , pb::IBufferMessage
          {
            /// <summary>
            /// From pairs a well-known Value, which can hold null, a number, a string, a bool, a
            /// Struct or a list, with an Option string. Job.From and both operands of
            /// IfObj.Condition use it. Its descriptor is NestedTypes[0] of Job.
            /// </summary>
            private static readonly pb::MessageParser<From> _parser = new pb::MessageParser<From>(() => new From());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<From> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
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
              // The Value is cloned when present so that editing the copy's Value does not affect
              // the source.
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
            /// <summary>
            /// The C# member is From_ because a member may not share the name of its enclosing type
            /// From; the field-number constant is From_FieldNumber for the same reason.
            /// </summary>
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
            /// <summary>
            /// Plain string, "" as unset and never written.
            /// </summary>
            private string option_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Option {
              get { return option_; }
              set {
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
              int hash = 1;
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Tag 10 for the Value message, then tag 18 for Option; the Value is written only
              // when non-null.
              if (from_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(From_);
              }
              if (Option.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Option);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              // The Value's cost is one tag byte plus its length prefix and body as returned by
              // ComputeMessageSize.
              if (from_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(From_);
              }
              if (Option.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Option);
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(From other) {
              if (other == null) {
                return;
              }
              // Merges other's Value into ours, creating an empty Value first when ours is null,
              // and copies Option only when non-empty.
              if (other.from_ != null) {
                if (from_ == null) {
                  From_ = new global::Google.Protobuf.WellKnownTypes.Value();
                }
                From_.MergeFrom(other.From_);
              }
              if (other.Option.Length != 0) {
                Option = other.Option;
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
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  // An existing Value is reused so that repeated tag-10 occurrences merge into
                  // one.
                  case 10: {
                    if (from_ == null) {
                      From_ = new global::Google.Protobuf.WellKnownTypes.Value();
                    }
                    input.ReadMessage(From_);
                    break;
                  }
                  case 18: {
                    Option = input.ReadString();
                    break;
                  }
                }
              }
            }
          }

          public sealed partial class IfObj : pb::IMessage<IfObj>
              , pb::IBufferMessage
          {
            /// <summary>
            /// IfObj is one conditional branch of a Job: Cid, Name and Type strings, a list of
            /// Conditions, a To string and a list of nested Jobs. A Job keeps these in its ordered
            /// Ifs list, with Else as a separate field. Its descriptor is NestedTypes[1] of Job.
            /// </summary>
            private static readonly pb::MessageParser<IfObj> _parser = new pb::MessageParser<IfObj>(() => new IfObj());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<IfObj> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.Job.Descriptor.NestedTypes[1]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public IfObj() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public IfObj(IfObj other) : this() {
              // Strings are shared; the Conditions and Jobs lists are cloned, so the copy owns its
              // own subtree.
              Cid_ = other.Cid_;
              name_ = other.name_;
              type_ = other.type_;
              conds_ = other.conds_.Clone();
              to_ = other.to_;
              jobs_ = other.jobs_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public IfObj Clone() {
              return new IfObj(this);
            }

            /// <summary>Field number for the "_cid" field.</summary>
            public const int CidFieldNumber = 1;
            private string Cid_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Cid {
              get { return Cid_; }
              set {
                Cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "name" field.</summary>
            public const int NameFieldNumber = 2;
            private string name_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Name {
              get { return name_; }
              set {
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "type" field.</summary>
            public const int TypeFieldNumber = 3;
            private string type_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Type {
              get { return type_; }
              set {
                type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "conds" field.</summary>
            public const int CondsFieldNumber = 4;
            /// <summary>
            /// Field 4, tag 34. Each Condition holds two From operands and an Op string.
            /// </summary>
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition> _repeated_conds_codec
                = pb::FieldCodec.ForMessage(34, global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition> conds_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition> Conds {
              get { return conds_; }
            }

            /// <summary>Field number for the "to" field.</summary>
            public const int ToFieldNumber = 5;
            /// <summary>
            /// A plain string here, unlike Job.To: there is no presence tracking, so "" means unset
            /// and is never written.
            /// </summary>
            private string to_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string To {
              get { return to_; }
              set {
                to_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "jobs" field.</summary>
            public const int JobsFieldNumber = 6;
            /// <summary>
            /// Field 6, tag 50 = 6 &lt;&lt; 3 | 2. Nesting Jobs here makes the tree recursive, so
            /// cloning, hashing or comparing an IfObj walks every Job below it.
            /// </summary>
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
                = pb::FieldCodec.ForMessage(50, global::Render.Protobuf.Game.Game.Types.Job.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> jobs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Jobs {
              get { return jobs_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as IfObj);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(IfObj other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Compares strings by value and both lists in order; two IfObj with the same
              // Conditions in a different order are unequal.
              if (Cid != other.Cid) return false;
              if (Name != other.Name) return false;
              if (Type != other.Type) return false;
              if(!conds_.Equals(other.conds_)) return false;
              if (To != other.To) return false;
              if(!jobs_.Equals(other.jobs_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (Cid.Length != 0) hash ^= Cid.GetHashCode();
              if (Name.Length != 0) hash ^= Name.GetHashCode();
              if (Type.Length != 0) hash ^= Type.GetHashCode();
              hash ^= conds_.GetHashCode();
              if (To.Length != 0) hash ^= To.GetHashCode();
              hash ^= jobs_.GetHashCode();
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

            /// <summary>
            /// Fields are written strictly in number order, so the Conditions list (field 4) goes
            /// between Type and To.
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
              conds_.WriteTo(ref output, _repeated_conds_codec);
              if (To.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(To);
              }
              jobs_.WriteTo(ref output, _repeated_jobs_codec);
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            /// <summary>
            /// Three single-byte string tags, the Conditions list, To and the Jobs list, each sized
            /// by the same rules the write path uses.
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
              size += conds_.CalculateSize(_repeated_conds_codec);
              if (To.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(To);
              }
              size += jobs_.CalculateSize(_repeated_jobs_codec);
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// Non-empty strings overwrite ours; Conditions and Jobs append, so merging two
            /// branches concatenates their conditions.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(IfObj other) {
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
              conds_.Add(other.conds_);
              if (other.To.Length != 0) {
                To = other.To;
              }
              jobs_.Add(other.jobs_);
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }

            /// <summary>
            /// Tags 34 and 50 append to their lists; string tags overwrite with the last value
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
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
                  case 34: {
                    conds_.AddEntriesFrom(ref input, _repeated_conds_codec);
                    break;
                  }
                  case 42: {
                    To = input.ReadString();
                    break;
                  }
                  case 50: {
                    jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
                    break;
                  }
                }
              }
            }

            #region Nested types
            /// <summary>Container for nested types declared in the IfObj message type.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static partial class Types {
              public sealed partial class Condition : pb::IMessage<Condition>
                  , pb::IBufferMessage
              {
                /// <summary>
                /// Condition holds two From operands, A and B, and an operator string Op; this
                /// class defines only their storage and encoding. Its descriptor is NestedTypes[0]
                /// of IfObj.
                /// </summary>
                private static readonly pb::MessageParser<Condition> _parser = new pb::MessageParser<Condition>(() => new Condition());
                private pb::UnknownFieldSet _unknownFields;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pb::MessageParser<Condition> Parser { get { return _parser; } }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pbr::MessageDescriptor Descriptor {
                  get { return global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Descriptor.NestedTypes[0]; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                  get { return Descriptor; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Condition() {
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Condition(Condition other) : this() {
                  // A and B are cloned separately, so two Conditions never share a From instance
                  // after copying.
                  a_ = other.a_ != null ? other.a_.Clone() : null;
                  b_ = other.b_ != null ? other.b_.Clone() : null;
                  op_ = other.op_;
                  _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Condition Clone() {
                  return new Condition(this);
                }

                /// <summary>Field number for the "a" field.</summary>
                public const int AFieldNumber = 1;
                /// <summary>
                /// Null when absent. A and B use the same From type as Job.From, so each operand
                /// can carry any Value kind plus an Option.
                /// </summary>
                private global::Render.Protobuf.Game.Game.Types.Job.Types.From a_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public global::Render.Protobuf.Game.Game.Types.Job.Types.From A {
                  get { return a_; }
                  set {
                    a_ = value;
                  }
                }

                /// <summary>Field number for the "b" field.</summary>
                public const int BFieldNumber = 2;
                private global::Render.Protobuf.Game.Game.Types.Job.Types.From b_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public global::Render.Protobuf.Game.Game.Types.Job.Types.From B {
                  get { return b_; }
                  set {
                    b_ = value;
                  }
                }

                /// <summary>Field number for the "op" field.</summary>
                public const int OpFieldNumber = 3;
                /// <summary>
                /// Plain string, "" as unset and not written.
                /// </summary>
                private string op_ = "";
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string Op {
                  get { return op_; }
                  set {
                    op_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override bool Equals(object other) {
                  return Equals(other as Condition);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public bool Equals(Condition other) {
                  if (ReferenceEquals(other, null)) {
                    return false;
                  }
                  if (ReferenceEquals(other, this)) {
                    return true;
                  }
                  if (!object.Equals(A, other.A)) return false;
                  if (!object.Equals(B, other.B)) return false;
                  if (Op != other.Op) return false;
                  return Equals(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override int GetHashCode() {
                  int hash = 1;
                  if (a_ != null) hash ^= A.GetHashCode();
                  if (b_ != null) hash ^= B.GetHashCode();
                  if (Op.Length != 0) hash ^= Op.GetHashCode();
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
                  // Tag 10 for A, 18 for B, 26 for Op, each skipped when null or empty.
                  if (a_ != null) {
                    output.WriteRawTag(10);
                    output.WriteMessage(A);
                  }
                  if (b_ != null) {
                    output.WriteRawTag(18);
                    output.WriteMessage(B);
                  }
                  if (Op.Length != 0) {
                    output.WriteRawTag(26);
                    output.WriteString(Op);
                  }
                  if (_unknownFields != null) {
                    _unknownFields.WriteTo(ref output);
                  }
                }

                /// <summary>
                /// Each set operand costs one tag byte plus its length-prefixed body; an empty From
                /// still costs 1 + 1 = 2 bytes because a present empty message is written as tag
                /// plus zero length.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public int CalculateSize() {
                  int size = 0;
                  if (a_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(A);
                  }
                  if (b_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(B);
                  }
                  if (Op.Length != 0) {
                    size += 1 + pb::CodedOutputStream.ComputeStringSize(Op);
                  }
                  if (_unknownFields != null) {
                    size += _unknownFields.CalculateSize();
                  }
                  return size;
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(Condition other) {
                  if (other == null) {
                    return;
                  }
                  // Set operands merge recursively into ours, creating them when needed; Op
                  // overwrites only when non-empty.
                  if (other.a_ != null) {
                    if (a_ == null) {
                      A = new global::Render.Protobuf.Game.Game.Types.Job.Types.From();
                    }
                    A.MergeFrom(other.A);
                  }
                  if (other.b_ != null) {
                    if (b_ == null) {
                      B = new global::Render.Protobuf.Game.Game.Types.Job.Types.From();
                    }
                    B.MergeFrom(other.B);
                  }
                  if (other.Op.Length != 0) {
                    Op = other.Op;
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
                  if ((tag & 7) == 4) {
                    // Abort on any end group tag.
                    return;
                  }
                  switch(tag) {
                      default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                      // Existing operands are reused so repeated occurrences of tag 10 or 18 merge
                      // into one From.
                      case 10: {
                        if (a_ == null) {
                          A = new global::Render.Protobuf.Game.Game.Types.Job.Types.From();
                        }
                        input.ReadMessage(A);
                        break;
                      }
                      case 18: {
                        if (b_ == null) {
                          B = new global::Render.Protobuf.Game.Game.Types.Job.Types.From();
                        }
                        input.ReadMessage(B);
                        break;
                      }
                      case 26: {
                        Op = input.ReadString();
                        break;
                      }
                    }
                  }
                }
              }
            }
            #endregion
          }

          /// <summary>
          /// 类型中没有的对象的扩展属性
          /// </summary>
          public sealed partial class ElseObj : pb::IMessage<ElseObj>
              , pb::IBufferMessage
          {
            /// <summary>
            /// ElseObj is the fallback branch of a Job: a Name, a To string and a list of Jobs. Its
            /// descriptor is NestedTypes[2] of Job.
            /// </summary>
            private static readonly pb::MessageParser<ElseObj> _parser = new pb::MessageParser<ElseObj>(() => new ElseObj());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<ElseObj> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.Job.Descriptor.NestedTypes[2]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ElseObj() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ElseObj(ElseObj other) : this() {
              // Strings are shared and the Jobs list is cloned, so the copy owns its own nested
              // Jobs.
              name_ = other.name_;
              to_ = other.to_;
              jobs_ = other.jobs_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ElseObj Clone() {
              return new ElseObj(this);
            }

            /// <summary>Field number for the "name" field.</summary>
            public const int NameFieldNumber = 1;
            private string name_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Name {
              get { return name_; }
              set {
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "to" field.</summary>
            public const int ToFieldNumber = 2;
            private string to_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string To {
              get { return to_; }
              set {
                to_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "jobs" field.</summary>
            public const int JobsFieldNumber = 3;
            /// <summary>
            /// Field 3, tag 26 = 3 &lt;&lt; 3 | 2; same Job parser as every other Job list in the
            /// file.
            /// </summary>
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
                = pb::FieldCodec.ForMessage(26, global::Render.Protobuf.Game.Game.Types.Job.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> jobs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Jobs {
              get { return jobs_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as ElseObj);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(ElseObj other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Name and To compare by value, the Jobs list in order, then unknown fields.
              if (Name != other.Name) return false;
              if (To != other.To) return false;
              if(!jobs_.Equals(other.jobs_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (Name.Length != 0) hash ^= Name.GetHashCode();
              if (To.Length != 0) hash ^= To.GetHashCode();
              hash ^= jobs_.GetHashCode();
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

            /// <summary>
            /// Name under tag 10, To under 18, then each Job under 26; empty strings and an empty
            /// list write nothing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (Name.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Name);
              }
              if (To.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(To);
              }
              jobs_.WriteTo(ref output, _repeated_jobs_codec);
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (Name.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
              }
              if (To.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(To);
              }
              size += jobs_.CalculateSize(_repeated_jobs_codec);
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// Non-empty strings overwrite; the Jobs list appends.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(ElseObj other) {
              if (other == null) {
                return;
              }
              if (other.Name.Length != 0) {
                Name = other.Name;
              }
              if (other.To.Length != 0) {
                To = other.To;
              }
              jobs_.Add(other.jobs_);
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
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    Name = input.ReadString();
                    break;
                  }
                  case 18: {
                    To = input.ReadString();
                    break;
                  }
                  // Each tag-26 occurrence appends one Job.
                  case 26: {
                    jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
                    break;
                  }
                }
              }
            }
          }

          /// <summary>
          /// 需要给特效提前绑定的动画参数
          /// </summary>
          public sealed class Args : pb::IMessage<Args>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Args holds seven plain strings, Key through Height, each defaulting to "" and
            /// written only when non-empty; Job.Args refers to one. Its descriptor is
            /// NestedTypes[3] of Job.
            /// </summary>
            private static readonly pb::MessageParser<Args> _parser = new pb::MessageParser<Args>(() => new Args());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Args> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.Job.Descriptor.NestedTypes[3]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Args() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Args(Args other) : this() {
              // All fields are strings, which can be shared, so only the unknown field set is
              // cloned.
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
              return new Args(this);
            }

            /// <summary>
            /// Must equal the field number encoded in tag 10 in the read and write paths (1
            /// &lt;&lt; 3 | 2); changing one without the other breaks compatibility with existing
            /// data.
            /// </summary>
            public const int KeyFieldNumber = 1;
            private string key_ = "";
            /// <summary>
            /// 键
            /// </summary>
            public string Key {
              get { return key_; }
              set {
                key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            public const int CodeFieldNumber = 2;
            private string code_ = "";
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
            private string open_ = "";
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
            /// Kept as a string rather than a number, so converting it to a level happens in the
            /// code that reads it; any text is accepted here.
            /// </summary>
            private string volume_ = "";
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
            private string type_ = "";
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
            /// Width and Height are strings too; their unit or format is not checked by this class.
            /// </summary>
            private string width_ = "";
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
            private string height_ = "";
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
            public override bool Equals(object other) {
              return Equals(other as Args);
            }

            /// <summary>
            /// Compares all seven strings in order, then the unknown fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Args other) {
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
              return Equals(_unknownFields, other._unknownFields);
            }

            /// <summary>
            /// Mixes in only non-empty strings; an empty Args with no unknown fields hashes to 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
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
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void WriteTo(pb::CodedOutputStream output) {
              output.WriteRawMessage(this);
            }

            /// <summary>
            /// Tags 10 through 58 step by 8 because each field number adds one before the shift by
            /// three: field 7, Height, gives 7 &lt;&lt; 3 | 2 = 58.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (Key.Length != 0) {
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
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            /// <summary>
            /// Every field is a string with a single-byte tag, so each non-empty one costs 1 +
            /// length prefix + bytes; Key "k" and Type "img" give (1 + 1 + 1) + (1 + 1 + 3) = 8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (Key.Length != 0) {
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

            /// <summary>
            /// Each string copies only when non-empty, so a merge cannot blank a field; assign ""
            /// directly to clear one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(Args other) {
              if (other == null) {
                return;
              }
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

            /// <summary>
            /// Each case overwrites its string, so the last occurrence in the stream wins; unknown
            /// tags are kept.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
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
        #endregion
      }

      /// <summary>
      /// 元素消息
      /// </summary>
      public sealed partial class Element : pb::IMessage<Element>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Element is a renderable item of a Scene. It holds identity strings, optional strings
        /// with explicit presence, IsActive and Autoplay flags tracked in _hasBits0, Struct maps
        /// for editor config, style, config and params, lists of T, classes, stop lists and
        /// Effects, and an Animation. Job.Payload also embeds one. Its descriptor is NestedTypes[2]
        /// of Game.
        /// </summary>
        private static readonly pb::MessageParser<Element> _parser 
          = new pb::MessageParser<Element>(() => new Element());
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Bit 1 (value 1) marks IsActive as set and bit 2 (value 2) marks Autoplay; every other
        /// optional field is a string that uses null for unset.
        /// </summary>
        private int _hasBits0;
        public static pb::MessageParser<Element> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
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
          // Copying _hasBits0 carries both presence flags across, so HasIsActive and HasAutoplay
          // on the copy match the source.
          _hasBits0 = other._hasBits0;
          Cid_ = other.Cid_;
          name_ = other.name_;
          type_ = other.type_;
          isActive_ = other.isActive_;
          renderOnTemplatePath_ = other.renderOnTemplatePath_;
          groupId_ = other.groupId_;
          lock_ = other.lock_;
          // Struct and message fields are cloned when non-null; the T, classes, stop lists and
          // Effects are cloned so the copy's lists are separate.
          editorConfig_ = other.editorConfig_ != null ? other.editorConfig_.Clone() : null;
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

        /// <summary>
        /// Field 4 here, whereas Job.IsActive is field 5, so the two are written with different
        /// tags (32 here, 40 in Job).
        /// </summary>
        public const int IsActiveFieldNumber = 4;

        private bool isActive_;
        /// <summary>
        /// 是否关闭
        /// </summary>
        public bool IsActive {
          // Returns the stored value only while bit 1 is set and false otherwise, so reading after
          // ClearIsActive yields false.
          get { return (_hasBits0 & 1) != 0 ? isActive_ : false; }
          set {
            // Any assignment, including false, sets bit 1, so the field is then written and
            // survives a round trip.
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
          // ~1 clears only bit 1, leaving Autoplay's presence in bit 2 unchanged.
          _hasBits0 &= ~1;
        }

        public const int RenderOnTemplatePathFieldNumber = 5;

        /// <summary>
        /// Null means unset; the getter returns "" and HasRenderOnTemplatePath is false until a
        /// value, even "", is assigned.
        /// </summary>
        private string renderOnTemplatePath_;
        /// <summary>
        /// 绑定到的模板路径,如果为所有模板json中的根,那么就放空
        /// </summary>
        public string RenderOnTemplatePath {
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
        /// <summary>
        /// Plain bool: false is unset and never written, so there is no HasLock and an explicit
        /// false cannot be told apart from unset.
        /// </summary>
        private bool lock_;
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool Lock {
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
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.T> _repeated_t_codec
            = pb::FieldCodec.ForMessage(74, global::Render.Protobuf.Game.Game.Types.T.Parser);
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
        /// <summary>
        /// String lists use ForString; tag 90 = 11 &lt;&lt; 3 | 2, and each class name is written
        /// as its own tag, length and text entry.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_classes_codec
            = pb::FieldCodec.ForString(90);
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
        /// <summary>
        /// Field 15 still fits a one-byte tag, 122; StopList at field 16 is the first list here
        /// that needs two bytes, 130 then 1.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_stopTypeList_codec
            = pb::FieldCodec.ForString(122);
        private readonly pbc::RepeatedField<string> stopTypeList_ = new pbc::RepeatedField<string>();
        /// <summary>
        /// 当前的元素被新建后,需要暂停播放的类型数组
        /// </summary>
        public pbc::RepeatedField<string> StopTypeList {
          get { return stopTypeList_; }
        }

        public const int StopListFieldNumber = 16;
        private static readonly pb::FieldCodec<string> _repeated_stopList_codec
            = pb::FieldCodec.ForString(130);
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
          // Bit 2 of _hasBits0 marks Autoplay present; reading while it is clear yields false
          // whatever autoplay_ holds.
          get { return (_hasBits0 & 2) != 0 ? autoplay_ : false; }
          set {
            // Setting any value, true or false, sets bit 2, so the field is then written as tag
            // 136, 1 plus one value byte.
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
          // ~2 clears only bit 2, so clearing Autoplay leaves IsActive's presence untouched.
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
        /// <summary>
        /// Tag 170 = 21 &lt;&lt; 3 | 2, written as 170, 1. The same Effect type is used by Job
        /// (field 19) and Scene (field 27).
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Effect> _repeated_effects_codec
            = pb::FieldCodec.ForMessage(170, global::Render.Protobuf.Game.Game.Types.Effect.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> effects_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect>();
        /// <summary>
        /// 当前元素被渲染后立刻反映在其他元素上的一些js效果,字符串数组,数组内容根据type的不同而不一样
        /// </summary>
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        public const int FromFieldNumber = 22;

        /// <summary>
        /// A string here, unlike Job.From, which is a message; null is unset, and HasFrom becomes
        /// true on any assignment.
        /// </summary>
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
        /// <summary>
        /// A nested Animation message, null when absent; created on demand by MergeFrom and the
        /// parser.
        /// </summary>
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

        /// <summary>
        /// Compares every field through its getter in declaration order, lists element by element
        /// and messages through object.Equals.
        /// </summary>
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
          if (IsActive != other.IsActive) return false;
          if (RenderOnTemplatePath != other.RenderOnTemplatePath) return false;
          if (GroupId != other.GroupId) return false;
          if (Lock != other.Lock) return false;
          if (!object.Equals(EditorConfig, other.EditorConfig)) return false;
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

        /// <summary>
        /// Plain strings and Lock count only when non-default, optional fields only when their Has
        /// flag is true, messages only when non-null; every list is always mixed in.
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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Fields 16 onward use two-byte tags. Autoplay at field 17 is a varint bool, 17 &lt;&lt; 3
        /// | 0 = 136, written as 136, 1 and then one value byte.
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
          // IsActive is written whenever present, even if false; tag 32 is 4 << 3 | 0.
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
          // Lock is written only when true, since it has no presence bit.
          if (Lock != false) {
            output.WriteRawTag(56);
            output.WriteBool(Lock);
          }
          if (editorConfig_ != null) {
            output.WriteRawTag(66);
            output.WriteMessage(EditorConfig);
          }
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
          stopTypeList_.WriteTo(ref output, _repeated_stopTypeList_codec);
          stopList_.WriteTo(ref output, _repeated_stopList_codec);
          if (HasAutoplay) {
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
        /// Matches the write path: one tag byte through field 15, two from field 16, one value byte
        /// per bool. An Element with Cid "x", Lock true and Autoplay false sizes as (1 + 1 + 1) +
        /// (1 + 1) + (2 + 1) = 8.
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
        /// Plain strings copy when non-empty, optional ones and the two flags when other has them
        /// set, Lock only when true. Lists append; Struct fields and Animation merge recursively,
        /// creating ours first when needed.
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
          // Only a true Lock carries over, so merging cannot unlock an element; set Lock = false
          // directly for that.
          if (other.Lock != false) {
            Lock = other.Lock;
          }
          if (other.editorConfig_ != null) {
            if (editorConfig_ == null) {
              EditorConfig = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            EditorConfig.MergeFrom(other.EditorConfig);
          }
          t_.Add(other.t_);
          if (other.HasUrl) {
            Url = other.Url;
          }
          // Classes, both stop lists, T and Effects append, so merging the same Element twice
          // duplicates their entries.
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
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Multi-byte tags such as 136 and 202 arrive decoded to one uint and match their cases
        /// directly; unrecognised tags are kept in the unknown field set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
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
              // Assigning through the IsActive setter sets bit 1, so a parsed false is kept as
              // present.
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
              case 66: {
                if (editorConfig_ == null) {
                  EditorConfig = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(EditorConfig);
                break;
              }
              case 74: {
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
              // Assigning through the Autoplay setter sets bit 2, so a parsed false is kept as
              // present.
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

        #region Nested types
        /// <summary>Container for nested types declared in the Element message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static class Types {
          /// <summary>
          /// Animation holds Delay, Interval and Repeat strings plus Yoyo and Autoplay bools, all
          /// plain proto3 fields with no presence tracking, so false and "" are never written.
          /// Element.Animation refers to one. Its descriptor is NestedTypes[0] of Element.
          /// </summary>
          public sealed class Animation : pb::IMessage<Animation>, pb::IBufferMessage {
            private static readonly pb::MessageParser<Animation> _parser = new pb::MessageParser<Animation>(() => new Animation());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Animation> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.Element.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Animation() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Animation(Animation other) : this() {
              // All fields are strings or bools, so plain assignment copies them; only the unknown
              // field set is cloned.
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
            /// <summary>
            /// A separate field from Element.Autoplay and without a Has flag, so unlike the Element
            /// one an explicit false is not preserved here.
            /// </summary>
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
            /// Compares the three strings, then both bools, then unknown fields.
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (Delay.Length != 0) hash ^= Delay.GetHashCode();
              if (Interval.Length != 0) hash ^= Interval.GetHashCode();
              if (Repeat.Length != 0) hash ^= Repeat.GetHashCode();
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

            /// <summary>
            /// Tags 10, 18 and 26 for the strings, then 32 and 40 for the bools (4 &lt;&lt; 3 | 0
            /// and 5 &lt;&lt; 3 | 0); each is skipped at its default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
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
                output.WriteRawTag(40);
                output.WriteBool(Autoplay);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            /// <summary>
            /// Each true bool costs 1 + 1 bytes; Yoyo true and Delay "100" give 2 + (1 + 1 + 3) =
            /// 7.
            /// </summary>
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
            /// A true Yoyo or Autoplay from other wins, and false never overwrites, so a merge
            /// cannot switch either off; non-empty strings overwrite.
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

            /// <summary>
            /// Each case overwrites its field, so the last occurrence wins; bools read false stay
            /// at the default.
            /// </summary>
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
        /// <summary>
        /// Effect is an entry with Cid, Type and For strings and a TweenConfig, plus optional
        /// strings with presence (RenderOnTemplatePath, Intensity, Scale, FromAlpha, ToAlpha) and
        /// an optional Dryrun bool tracked in bit 1. Element, Job and Scene each hold a list of
        /// them. Its descriptor is NestedTypes[3] of Game.
        /// </summary>
        private static readonly pb::MessageParser<Effect> _parser = new pb::MessageParser<Effect>(() => new Effect());
        private pb::UnknownFieldSet _unknownFields;
        private int _hasBits0;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<global::Render.Protobuf.Game.Game.Types.Effect> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Effect(Effect other) : this() {
          // _hasBits0 is copied so that the copy keeps Dryrun's presence; TweenConfig is cloned
          // when set.
          _hasBits0 = other._hasBits0;
          Cid_ = other.Cid_;
          type_ = other.type_;
          renderOnTemplatePath_ = other.renderOnTemplatePath_;
          for_ = other.for_;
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

        /// <summary>Field number for the "cid" field.</summary>
        public const int CidFieldNumber = 1;
        private string Cid_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Cid {
          get { return Cid_; }
          set {
            Cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "type" field.</summary>
        public const int TypeFieldNumber = 2;
        private string type_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Type {
          get { return type_; }
          set {
            type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "renderOnTemplatePath" field.</summary>
        public const int RenderOnTemplatePathFieldNumber = 3;

        /// <summary>
        /// Null means unset; any assignment, including "", makes HasRenderOnTemplatePath true and
        /// gets the value written.
        /// </summary>
        private string renderOnTemplatePath_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string RenderOnTemplatePath {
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

        /// <summary>Field number for the "for" field.</summary>
        public const int ForFieldNumber = 4;
        /// <summary>
        /// A plain string here, while Element.For and Job.For are optional; an empty Effect.For is
        /// never written.
        /// </summary>
        private string for_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string For {
          get { return for_; }
          set {
            for_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "tweenConfig" field.</summary>
        public const int TweenConfigFieldNumber = 5;
        /// <summary>
        /// Null when absent; MergeFrom and the parser create one on demand and merge further data
        /// into it.
        /// </summary>
        private global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig tweenConfig_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig TweenConfig {
          get { return tweenConfig_; }
          set {
            tweenConfig_ = value;
          }
        }

        /// <summary>Field number for the "intensity" field.</summary>
        public const int IntensityFieldNumber = 6;

        /// <summary>
        /// Intensity, Scale, FromAlpha and ToAlpha are strings with presence; any numeric meaning
        /// is left to the code that reads them.
        /// </summary>
        private string intensity_;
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

        /// <summary>Field number for the "scale" field.</summary>
        public const int ScaleFieldNumber = 7;

        private string scale_;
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

        /// <summary>Field number for the "dryrun" field.</summary>
        public const int DryrunFieldNumber = 8;

        private bool dryrun_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Dryrun {
          // Dryrun reads false while bit 1 is clear; assigning any value sets the bit, so false is
          // then written as tag 64 followed by 0.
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
          // ~1 clears only bit 1, the sole presence bit Effect uses.
          _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "fromAlpha" field.</summary>
        public const int FromAlphaFieldNumber = 9;

        private string fromAlpha_;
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

        /// <summary>Field number for the "toAlpha" field.</summary>
        public const int ToAlphaFieldNumber = 10;

        private string toAlpha_;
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
          return Equals(other as Effect);
        }

        /// <summary>
        /// Compares every field through its getter in declaration order, TweenConfig through
        /// object.Equals, then unknown fields.
        /// </summary>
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
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Optional fields count only when their Has flag is true, For and the other plain strings
        /// only when non-empty, TweenConfig only when non-null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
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
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// All ten fields fit one-byte tags, from 10 for Cid to 82 for ToAlpha; optional ones are
        /// written whenever present, even when empty or false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Cid.Length != 0) {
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

        /// <summary>
        /// Dryrun present costs 1 + 1 whatever its value, so an Effect with only Dryrun = false
        /// sizes as 2 and encodes as 64, 0.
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
          if (HasRenderOnTemplatePath) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(RenderOnTemplatePath);
          }
          if (For.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(For);
          }
          if (tweenConfig_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(TweenConfig);
          }
          if (HasIntensity) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Intensity);
          }
          if (HasScale) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Scale);
          }
          if (HasDryrun) {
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

        /// <summary>
        /// Optional strings and Dryrun copy whenever other has them set, even when empty or false;
        /// plain strings only when non-empty; TweenConfig merges recursively.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Effect other) {
          if (other == null) {
            return;
          }
          if (other.Cid.Length != 0) {
            Cid = other.Cid;
          }
          if (other.Type.Length != 0) {
            Type = other.Type;
          }
          if (other.HasRenderOnTemplatePath) {
            RenderOnTemplatePath = other.RenderOnTemplatePath;
          }
          if (other.For.Length != 0) {
            For = other.For;
          }
          if (other.tweenConfig_ != null) {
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
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Assigning through the setters marks presence, so parsed optional fields report Has as
        /// true even when their value is "" or false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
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
                RenderOnTemplatePath = input.ReadString();
                break;
              }
              case 34: {
                For = input.ReadString();
                break;
              }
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

        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class TweenConfig : pb::IMessage<TweenConfig>, pb::IBufferMessage {
            /// <summary>
            /// TweenConfig holds Delay and Duration strings and a Prop message; Effect.TweenConfig
            /// refers to one. Its descriptor is NestedTypes[0] of Effect.
            /// </summary>
            private static readonly pb::MessageParser<TweenConfig> _parser = new pb::MessageParser<TweenConfig>(() => new TweenConfig());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<TweenConfig> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.Effect.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public TweenConfig() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public TweenConfig(TweenConfig other) : this() {
              // Strings are shared; Props is cloned when set, so the copy's Prop is independent.
              delay_ = other.delay_;
              duration_ = other.duration_;
              props_ = other.props_ != null ? other.props_.Clone() : null;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public TweenConfig Clone() {
              return new TweenConfig(this);
            }

            /// <summary>Field number for the "delay" field.</summary>
            public const int DelayFieldNumber = 1;
            private string delay_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Delay {
              get { return delay_; }
              set {
                delay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "duration" field.</summary>
            public const int DurationFieldNumber = 2;
            private string duration_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Duration {
              get { return duration_; }
              set {
                duration_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "props" field.</summary>
            public const int PropsFieldNumber = 3;
            /// <summary>
            /// Null when absent. Prop's own fields carry presence, so a present Prop with nothing
            /// set is still written as tag 26 and a zero length.
            /// </summary>
            private global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop props_;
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

            /// <summary>
            /// Compares Delay and Duration by value, Props through object.Equals, then unknown
            /// fields.
            /// </summary>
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

            /// <summary>
            /// Tags 10 and 18 for the strings, 26 for Props; empty strings and a null Props are
            /// skipped.
            /// </summary>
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
              if (props_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(Props);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            /// <summary>
            /// Props costs one tag byte plus ComputeMessageSize, which includes its length prefix;
            /// an empty Prop therefore costs 2.
            /// </summary>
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

            /// <summary>
            /// Non-empty strings overwrite; Props merges recursively, creating ours first when we
            /// have none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(TweenConfig other) {
              if (other == null) {
                return;
              }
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

            /// <summary>
            /// An existing Props is reused so repeated tag-26 occurrences merge into one Prop.
            /// </summary>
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
                    if (props_ == null) {
                      Props = new global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop();
                    }
                    input.ReadMessage(Props);
                    break;
                  }
                }
              }
            }

            #region Nested types
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static partial class Types {
              public sealed partial class Prop : pb::IMessage<Prop>, pb::IBufferMessage {
                /// <summary>
                /// Prop holds four optional strings, X, Y, ScaleX and ScaleY, each with explicit
                /// presence through null, so a Prop can tell an X set to "" from an X never set.
                /// Its descriptor is NestedTypes[0] of TweenConfig.
                /// </summary>
                private static readonly pb::MessageParser<Prop> _parser = new pb::MessageParser<Prop>(() => new Prop());
                private pb::UnknownFieldSet _unknownFields;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pb::MessageParser<Prop> Parser { get { return _parser; } }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pbr::MessageDescriptor Descriptor {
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
                  // All four values are strings, possibly null, and are shared as they are, so
                  // presence carries over to the copy.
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

                /// <summary>Field number for the "x" field.</summary>
                public const int XFieldNumber = 1;

                /// <summary>
                /// Null means unset: X then returns "", HasX is false, and ClearX puts null back
                /// after a value was assigned.
                /// </summary>
                private string x_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string X {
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

                /// <summary>Field number for the "y" field.</summary>
                public const int YFieldNumber = 2;

                private string y_;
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

                /// <summary>Field number for the "scaleX" field.</summary>
                public const int ScaleXFieldNumber = 3;

                private string scaleX_;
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

                /// <summary>Field number for the "scaleY" field.</summary>
                public const int ScaleYFieldNumber = 4;

                private string scaleY_;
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

                /// <summary>
                /// Compares through the getters, then the unknown fields.
                /// </summary>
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

                /// <summary>
                /// Each coordinate counts only when present; a Prop with nothing set and no unknown
                /// fields hashes to 1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override int GetHashCode() {
                  int hash = 1;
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

                /// <summary>
                /// Written whenever Has is true, so X = "" encodes as tag 10 and length 0, two
                /// bytes.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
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

                /// <summary>
                /// Each present string costs 1 + length prefix + bytes; X "10" and ScaleY "" give
                /// (1 + 1 + 2) + (1 + 1) = 6.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public int CalculateSize() {
                  int size = 0;
                  if (HasX) {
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

                /// <summary>
                /// Copies each string whose Has flag is set in other, including empty ones, so here
                /// an explicit "" in other does overwrite ours, unlike in Args or TweenConfig.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(Prop other) {
                  if (other == null) {
                    return;
                  }
                  if (other.HasX) {
                    X = other.X;
                  }
                  if (other.HasY) {
                    Y = other.Y;
                  }
                  if (other.HasScaleX) {
                    ScaleX = other.ScaleX;
                  }
                  if (other.HasScaleY) {
                    ScaleY = other.ScaleY;
                  }
                  _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(pb::CodedInputStream input) {
                  input.ReadRawMessage(this);
                }

                /// <summary>
                /// Each case assigns through the setter, so a parsed empty string becomes present.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
                  uint tag;
                  while ((tag = input.ReadTag()) != 0) {
                  if ((tag & 7) == 4) {
                    // Abort on any end group tag.
                    return;
                  }
                  switch(tag) {
                      default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                      case 10: {
                        X = input.ReadString();
                        break;
                      }
                      case 18: {
                        Y = input.ReadString();
                        break;
                      }
                      case 26: {
                        ScaleX = input.ReadString();
                        break;
                      }
                      case 34: {
                        ScaleY = input.ReadString();
                        break;
                      }
                    }
                  }
                }
              }
            }
            #endregion
          }
        }
        #endregion
      }

      public sealed partial class App : pb::IMessage<App>
          , pb::IBufferMessage
      {
        /// <summary>
        /// App carries the application record: numeric Id and UserId, an optional wrapped CopyId,
        /// Uuid, Name and a NameLang Struct, Template and Theme names, lists of Plugins and Packs,
        /// DefaultLang, a Meta message and a Variable Struct. Game.App holds one. Its descriptor is
        /// NestedTypes[4] of Game.
        /// </summary>
        private static readonly pb::MessageParser<App> _parser = new pb::MessageParser<App>(() => new App());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<App> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public App() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public App(App other) : this() {
          id_ = other.id_;
          userId_ = other.userId_;
          // Assigned through the property; uint? is a value type, so nothing needs cloning and
          // null stays null.
          CopyId = other.CopyId;
          uuid_ = other.uuid_;
          name_ = other.name_;
          nameLang_ = other.nameLang_ != null ? other.nameLang_.Clone() : null;
          template_ = other.template_;
          theme_ = other.theme_;
          plugins_ = other.plugins_.Clone();
          packs_ = other.packs_.Clone();
          defaultLang_ = other.defaultLang_;
          meta_ = other.meta_ != null ? other.meta_.Clone() : null;
          variable_ = other.variable_ != null ? other.variable_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public App Clone() {
          return new App(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 1;
        /// <summary>
        /// uint32 written as a varint; 0 counts as unset and is never written.
        /// </summary>
        private uint id_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Id {
          get { return id_; }
          set {
            id_ = value;
          }
        }

        /// <summary>Field number for the "user_id" field.</summary>
        public const int UserIdFieldNumber = 2;
        private uint userId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint UserId {
          get { return userId_; }
          set {
            userId_ = value;
          }
        }

        /// <summary>Field number for the "copy_id" field.</summary>
        public const int CopyIdFieldNumber = 3;
        /// <summary>
        /// CopyId uses the well-known UInt32Value wrapper: on the wire it is a nested message under
        /// tag 26 (field 3, wire type 2), which lets absent (null) be told apart from present with
        /// value 0.
        /// </summary>
        private static readonly pb::FieldCodec<uint?> _single_copyId_codec = pb::FieldCodec.ForStructWrapper<uint>(26);
        /// <summary>
        /// Null means the wrapper is absent; 0 means present with value 0.
        /// </summary>
        private uint? copyId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint? CopyId {
          get { return copyId_; }
          set {
            copyId_ = value;
          }
        }

        /// <summary>Field number for the "uuid" field.</summary>
        public const int UuidFieldNumber = 4;
        private string uuid_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Uuid {
          get { return uuid_; }
          set {
            uuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 5;
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "name_lang" field.</summary>
        public const int NameLangFieldNumber = 6;
        private global::Google.Protobuf.WellKnownTypes.Struct nameLang_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct NameLang {
          get { return nameLang_; }
          set {
            nameLang_ = value;
          }
        }

        /// <summary>Field number for the "template" field.</summary>
        public const int TemplateFieldNumber = 7;
        private string template_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Template {
          get { return template_; }
          set {
            template_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "theme" field.</summary>
        public const int ThemeFieldNumber = 8;
        private string theme_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Theme {
          get { return theme_; }
          set {
            theme_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "plugins" field.</summary>
        public const int PluginsFieldNumber = 9;
        /// <summary>
        /// Field 9, tag 74, holding App.Types.Plugin entries, not the Scene entries of
        /// Game.Plugins.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.App.Types.Plugin> _repeated_plugins_codec
            = pb::FieldCodec.ForMessage(74, global::Render.Protobuf.Game.Game.Types.App.Types.Plugin.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Plugin> plugins_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Plugin>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Plugin> Plugins {
          get { return plugins_; }
        }

        /// <summary>Field number for the "packs" field.</summary>
        public const int PacksFieldNumber = 10;
        /// <summary>
        /// Field 10, tag 82; each Pack carries its own list of Jobs.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.App.Types.Pack> _repeated_packs_codec
            = pb::FieldCodec.ForMessage(82, global::Render.Protobuf.Game.Game.Types.App.Types.Pack.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Pack> packs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Pack>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Pack> Packs {
          get { return packs_; }
        }

        /// <summary>Field number for the "default_lang" field.</summary>
        public const int DefaultLangFieldNumber = 11;
        private string defaultLang_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string DefaultLang {
          get { return defaultLang_; }
          set {
            defaultLang_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "meta" field.</summary>
        public const int MetaFieldNumber = 12;
        private global::Render.Protobuf.Game.Game.Types.App.Types.Meta meta_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.App.Types.Meta Meta {
          get { return meta_; }
          set {
            meta_ = value;
          }
        }

        /// <summary>Field number for the "variable" field.</summary>
        public const int VariableFieldNumber = 13;
        private global::Google.Protobuf.WellKnownTypes.Struct variable_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Variable {
          get { return variable_; }
          set {
            variable_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as App);
        }

        /// <summary>
        /// CopyId compares as a nullable, so null and 0 differ; Structs and Meta compare through
        /// object.Equals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(App other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Id != other.Id) return false;
          if (UserId != other.UserId) return false;
          if (CopyId != other.CopyId) return false;
          if (Uuid != other.Uuid) return false;
          if (Name != other.Name) return false;
          if (!object.Equals(NameLang, other.NameLang)) return false;
          if (Template != other.Template) return false;
          if (Theme != other.Theme) return false;
          if(!plugins_.Equals(other.plugins_)) return false;
          if(!packs_.Equals(other.packs_)) return false;
          if (DefaultLang != other.DefaultLang) return false;
          if (!object.Equals(Meta, other.Meta)) return false;
          if (!object.Equals(Variable, other.Variable)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (Id != 0) hash ^= Id.GetHashCode();
          if (UserId != 0) hash ^= UserId.GetHashCode();
          // copyId_ is tested for null, not for 0, so a present zero still changes the hash.
          if (copyId_ != null) hash ^= CopyId.GetHashCode();
          if (Uuid.Length != 0) hash ^= Uuid.GetHashCode();
          if (Name.Length != 0) hash ^= Name.GetHashCode();
          if (nameLang_ != null) hash ^= NameLang.GetHashCode();
          if (Template.Length != 0) hash ^= Template.GetHashCode();
          if (Theme.Length != 0) hash ^= Theme.GetHashCode();
          hash ^= plugins_.GetHashCode();
          hash ^= packs_.GetHashCode();
          if (DefaultLang.Length != 0) hash ^= DefaultLang.GetHashCode();
          if (meta_ != null) hash ^= Meta.GetHashCode();
          if (variable_ != null) hash ^= Variable.GetHashCode();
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

        /// <summary>
        /// Writes fields in number order; Id and UserId are varints under tags 8 and 16, CopyId
        /// goes through its wrapper codec.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Id != 0) {
            // Tag 8 = 1 << 3 | 0, a varint; an Id of 300 would follow as the bytes 172, 2.
            output.WriteRawTag(8);
            output.WriteUInt32(Id);
          }
          if (UserId != 0) {
            output.WriteRawTag(16);
            output.WriteUInt32(UserId);
          }
          if (copyId_ != null) {
            // The codec writes tag 26, a length and the inner value message; when copyId_ is null
            // nothing is written.
            _single_copyId_codec.WriteTagAndValue(ref output, CopyId);
          }
          if (Uuid.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(Uuid);
          }
          if (Name.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(Name);
          }
          if (nameLang_ != null) {
            output.WriteRawTag(50);
            output.WriteMessage(NameLang);
          }
          if (Template.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(Template);
          }
          if (Theme.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(Theme);
          }
          plugins_.WriteTo(ref output, _repeated_plugins_codec);
          packs_.WriteTo(ref output, _repeated_packs_codec);
          if (DefaultLang.Length != 0) {
            output.WriteRawTag(90);
            output.WriteString(DefaultLang);
          }
          if (meta_ != null) {
            output.WriteRawTag(98);
            output.WriteMessage(Meta);
          }
          if (variable_ != null) {
            output.WriteRawTag(106);
            output.WriteMessage(Variable);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Sums the same fields the write path emits; Id and UserId cost one tag byte plus their
        /// varint length.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Id != 0) {
            // ComputeUInt32Size gives one byte for values up to 127, two up to 16383, and so on;
            // an Id of 300 therefore costs 1 + 2 = 3.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
          }
          if (UserId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
          }
          if (copyId_ != null) {
            // CalculateSizeWithTag covers the tag, the wrapper's length byte and the inner field
            // together, matching WriteTagAndValue.
            size += _single_copyId_codec.CalculateSizeWithTag(CopyId);
          }
          if (Uuid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Uuid);
          }
          if (Name.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (nameLang_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(NameLang);
          }
          if (Template.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Template);
          }
          if (Theme.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Theme);
          }
          size += plugins_.CalculateSize(_repeated_plugins_codec);
          size += packs_.CalculateSize(_repeated_packs_codec);
          if (DefaultLang.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(DefaultLang);
          }
          if (meta_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Meta);
          }
          if (variable_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Variable);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Numbers copy only when non-zero and strings only when non-empty; the Plugins and Packs
        /// lists append; NameLang, Meta and Variable merge recursively.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(App other) {
          if (other == null) {
            return;
          }
          if (other.Id != 0) {
            Id = other.Id;
          }
          if (other.UserId != 0) {
            UserId = other.UserId;
          }
          // A present CopyId from other replaces ours when ours is null or its value is non-zero.
          // With ours 5 and other 0, ours stays 5; with ours null and other 0, ours becomes 0;
          // with ours 5 and other 7, ours becomes 7.
          if (other.copyId_ != null) {
            if (copyId_ == null || other.CopyId != 0) {
              CopyId = other.CopyId;
            }
          }
          if (other.Uuid.Length != 0) {
            Uuid = other.Uuid;
          }
          if (other.Name.Length != 0) {
            Name = other.Name;
          }
          if (other.nameLang_ != null) {
            if (nameLang_ == null) {
              NameLang = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            NameLang.MergeFrom(other.NameLang);
          }
          if (other.Template.Length != 0) {
            Template = other.Template;
          }
          if (other.Theme.Length != 0) {
            Theme = other.Theme;
          }
          plugins_.Add(other.plugins_);
          packs_.Add(other.packs_);
          if (other.DefaultLang.Length != 0) {
            DefaultLang = other.DefaultLang;
          }
          if (other.meta_ != null) {
            if (meta_ == null) {
              Meta = new global::Render.Protobuf.Game.Game.Types.App.Types.Meta();
            }
            Meta.MergeFrom(other.Meta);
          }
          if (other.variable_ != null) {
            if (variable_ == null) {
              Variable = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Variable.MergeFrom(other.Variable);
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Tags 8 and 16 read varints; the rest are length-delimited. Unknown tags are kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                Id = input.ReadUInt32();
                break;
              }
              case 16: {
                UserId = input.ReadUInt32();
                break;
              }
              case 26: {
                // The same rule applies while parsing: a later zero wrapper does not overwrite a
                // value already read, but it does fill an absent one.
                uint? value = _single_copyId_codec.Read(ref input);
                if (copyId_ == null || value != 0) {
                  CopyId = value;
                }
                break;
              }
              case 34: {
                Uuid = input.ReadString();
                break;
              }
              case 42: {
                Name = input.ReadString();
                break;
              }
              case 50: {
                if (nameLang_ == null) {
                  NameLang = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(NameLang);
                break;
              }
              case 58: {
                Template = input.ReadString();
                break;
              }
              case 66: {
                Theme = input.ReadString();
                break;
              }
              case 74: {
                plugins_.AddEntriesFrom(ref input, _repeated_plugins_codec);
                break;
              }
              case 82: {
                packs_.AddEntriesFrom(ref input, _repeated_packs_codec);
                break;
              }
              case 90: {
                DefaultLang = input.ReadString();
                break;
              }
              case 98: {
                if (meta_ == null) {
                  Meta = new global::Render.Protobuf.Game.Game.Types.App.Types.Meta();
                }
                input.ReadMessage(Meta);
                break;
              }
              case 106: {
                if (variable_ == null) {
                  Variable = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Variable);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the App message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class Meta : pb::IMessage<Meta>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Meta holds three lists: language codes as strings, T entries and LangConfigList
            /// entries. It has no scalar fields, so every merge only appends. Its descriptor is
            /// NestedTypes[0] of App.
            /// </summary>
            private static readonly pb::MessageParser<Meta> _parser = new pb::MessageParser<Meta>(() => new Meta());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Meta> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.App.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Meta() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Meta(Meta other) : this() {
              // All three lists are cloned, so the copy's entries can be changed without affecting
              // the source.
              languages_ = other.languages_.Clone();
              t_ = other.t_.Clone();
              langConfigList_ = other.langConfigList_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Meta Clone() {
              return new Meta(this);
            }

            /// <summary>Field number for the "languages" field.</summary>
            public const int LanguagesFieldNumber = 1;
            /// <summary>
            /// Tag 10 = field 1, wire type 2; each language string is written as its own entry.
            /// </summary>
            private static readonly pb::FieldCodec<string> _repeated_languages_codec
                = pb::FieldCodec.ForString(10);
            private readonly pbc::RepeatedField<string> languages_ = new pbc::RepeatedField<string>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<string> Languages {
              get { return languages_; }
            }

            /// <summary>Field number for the "t" field.</summary>
            public const int TFieldNumber = 2;
            /// <summary>
            /// Tag 18 here because T is field 2 in Meta, not field 9 as in Job and Element; the T
            /// parser is the same.
            /// </summary>
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.T> _repeated_t_codec
                = pb::FieldCodec.ForMessage(18, global::Render.Protobuf.Game.Game.Types.T.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> t_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.T> T {
              get { return t_; }
            }

            /// <summary>Field number for the "langConfigList" field.</summary>
            public const int LangConfigListFieldNumber = 3;
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList> _repeated_langConfigList_codec
                = pb::FieldCodec.ForMessage(26, global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList> langConfigList_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList> LangConfigList {
              get { return langConfigList_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as Meta);
            }

            /// <summary>
            /// Compares the three lists in order; a different language order makes two Meta
            /// unequal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Meta other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if(!languages_.Equals(other.languages_)) return false;
              if(!t_.Equals(other.t_)) return false;
              if(!langConfigList_.Equals(other.langConfigList_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              hash ^= languages_.GetHashCode();
              hash ^= t_.GetHashCode();
              hash ^= langConfigList_.GetHashCode();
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

            /// <summary>
            /// Writes the three lists in field order; all three empty means zero bytes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              languages_.WriteTo(ref output, _repeated_languages_codec);
              t_.WriteTo(ref output, _repeated_t_codec);
              langConfigList_.WriteTo(ref output, _repeated_langConfigList_codec);
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            /// <summary>
            /// Each list reports its own tags, lengths and bodies; an empty Meta sizes as 0 apart
            /// from unknown fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              size += languages_.CalculateSize(_repeated_languages_codec);
              size += t_.CalculateSize(_repeated_t_codec);
              size += langConfigList_.CalculateSize(_repeated_langConfigList_codec);
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// With only lists, merging appends all three, so merging the same Meta twice adds its
            /// languages and entries twice.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(Meta other) {
              if (other == null) {
                return;
              }
              languages_.Add(other.languages_);
              t_.Add(other.t_);
              langConfigList_.Add(other.langConfigList_);
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }

            /// <summary>
            /// Tags 10, 18 and 26 each append one entry to their list.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    languages_.AddEntriesFrom(ref input, _repeated_languages_codec);
                    break;
                  }
                  case 18: {
                    t_.AddEntriesFrom(ref input, _repeated_t_codec);
                    break;
                  }
                  case 26: {
                    langConfigList_.AddEntriesFrom(ref input, _repeated_langConfigList_codec);
                    break;
                  }
                }
              }
            }

            #region Nested types
            /// <summary>Container for nested types declared in the Meta message type.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static partial class Types {
              public sealed partial class LangConfigList : pb::IMessage<LangConfigList>
                  , pb::IBufferMessage
              {
                /// <summary>
                /// One entry of five plain strings, Code, Desc, Short, Status and Title;
                /// Meta.LangConfigList is the repeated list of them. Its descriptor is
                /// NestedTypes[0] of Meta.
                /// </summary>
                private static readonly pb::MessageParser<LangConfigList> _parser = new pb::MessageParser<LangConfigList>(() => new LangConfigList());
                private pb::UnknownFieldSet _unknownFields;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pb::MessageParser<LangConfigList> Parser { get { return _parser; } }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pbr::MessageDescriptor Descriptor {
                  get { return global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Descriptor.NestedTypes[0]; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                  get { return Descriptor; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public LangConfigList() {
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public LangConfigList(LangConfigList other) : this() {
                  // All five fields are strings and are shared; only unknown fields are cloned.
                  code_ = other.code_;
                  desc_ = other.desc_;
                  short_ = other.short_;
                  status_ = other.status_;
                  title_ = other.title_;
                  _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public LangConfigList Clone() {
                  return new LangConfigList(this);
                }

                /// <summary>Field number for the "code" field.</summary>
                public const int CodeFieldNumber = 1;
                private string code_ = "";
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string Code {
                  get { return code_; }
                  set {
                    code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                  }
                }

                /// <summary>Field number for the "desc" field.</summary>
                public const int DescFieldNumber = 2;
                private string desc_ = "";
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string Desc {
                  get { return desc_; }
                  set {
                    desc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                  }
                }

                /// <summary>Field number for the "short" field.</summary>
                public const int ShortFieldNumber = 3;
                private string short_ = "";
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string Short {
                  get { return short_; }
                  set {
                    short_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                  }
                }

                /// <summary>Field number for the "status" field.</summary>
                public const int StatusFieldNumber = 4;
                private string status_ = "";
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string Status {
                  get { return status_; }
                  set {
                    status_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                  }
                }

                /// <summary>Field number for the "title" field.</summary>
                public const int TitleFieldNumber = 5;
                private string title_ = "";
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public string Title {
                  get { return title_; }
                  set {
                    title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override bool Equals(object other) {
                  return Equals(other as LangConfigList);
                }

                /// <summary>
                /// Compares all five strings in order, then unknown fields.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public bool Equals(LangConfigList other) {
                  if (ReferenceEquals(other, null)) {
                    return false;
                  }
                  if (ReferenceEquals(other, this)) {
                    return true;
                  }
                  if (Code != other.Code) return false;
                  if (Desc != other.Desc) return false;
                  if (Short != other.Short) return false;
                  if (Status != other.Status) return false;
                  if (Title != other.Title) return false;
                  return Equals(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override int GetHashCode() {
                  int hash = 1;
                  if (Code.Length != 0) hash ^= Code.GetHashCode();
                  if (Desc.Length != 0) hash ^= Desc.GetHashCode();
                  if (Short.Length != 0) hash ^= Short.GetHashCode();
                  if (Status.Length != 0) hash ^= Status.GetHashCode();
                  if (Title.Length != 0) hash ^= Title.GetHashCode();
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

                /// <summary>
                /// Tags 10 to 42 for fields 1 to 5, each skipped when empty.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
                  if (Code.Length != 0) {
                    output.WriteRawTag(10);
                    output.WriteString(Code);
                  }
                  if (Desc.Length != 0) {
                    output.WriteRawTag(18);
                    output.WriteString(Desc);
                  }
                  if (Short.Length != 0) {
                    output.WriteRawTag(26);
                    output.WriteString(Short);
                  }
                  if (Status.Length != 0) {
                    output.WriteRawTag(34);
                    output.WriteString(Status);
                  }
                  if (Title.Length != 0) {
                    output.WriteRawTag(42);
                    output.WriteString(Title);
                  }
                  if (_unknownFields != null) {
                    _unknownFields.WriteTo(ref output);
                  }
                }

                /// <summary>
                /// Code "en" and Title "English" give (1 + 1 + 2) + (1 + 1 + 7) = 13.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public int CalculateSize() {
                  int size = 0;
                  if (Code.Length != 0) {
                    size += 1 + pb::CodedOutputStream.ComputeStringSize(Code);
                  }
                  if (Desc.Length != 0) {
                    size += 1 + pb::CodedOutputStream.ComputeStringSize(Desc);
                  }
                  if (Short.Length != 0) {
                    size += 1 + pb::CodedOutputStream.ComputeStringSize(Short);
                  }
                  if (Status.Length != 0) {
                    size += 1 + pb::CodedOutputStream.ComputeStringSize(Status);
                  }
                  if (Title.Length != 0) {
                    size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
                  }
                  if (_unknownFields != null) {
                    size += _unknownFields.CalculateSize();
                  }
                  return size;
                }

                /// <summary>
                /// Non-empty strings overwrite; empty ones leave ours as they were.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(LangConfigList other) {
                  if (other == null) {
                    return;
                  }
                  if (other.Code.Length != 0) {
                    Code = other.Code;
                  }
                  if (other.Desc.Length != 0) {
                    Desc = other.Desc;
                  }
                  if (other.Short.Length != 0) {
                    Short = other.Short;
                  }
                  if (other.Status.Length != 0) {
                    Status = other.Status;
                  }
                  if (other.Title.Length != 0) {
                    Title = other.Title;
                  }
                  _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(pb::CodedInputStream input) {
                  input.ReadRawMessage(this);
                }

                /// <summary>
                /// Last occurrence of each tag wins.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
                  uint tag;
                  while ((tag = input.ReadTag()) != 0) {
                  if ((tag & 7) == 4) {
                    // Abort on any end group tag.
                    return;
                  }
                  switch(tag) {
                      default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                      case 10: {
                        Code = input.ReadString();
                        break;
                      }
                      case 18: {
                        Desc = input.ReadString();
                        break;
                      }
                      case 26: {
                        Short = input.ReadString();
                        break;
                      }
                      case 34: {
                        Status = input.ReadString();
                        break;
                      }
                      case 42: {
                        Title = input.ReadString();
                        break;
                      }
                    }
                  }
                }
              }
            }
            #endregion
          }

          public sealed partial class Plugin : pb::IMessage<Plugin>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Plugin wraps a single Id string; App.Plugins is a list of them. An empty Id writes
            /// zero bytes for the body, but a list of three empty Plugins still writes three tag
            /// 74, length 0 pairs.
            /// </summary>
            private static readonly pb::MessageParser<Plugin> _parser = new pb::MessageParser<Plugin>(() => new Plugin());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Plugin> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.App.Descriptor.NestedTypes[1]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Plugin() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Plugin(Plugin other) : this() {
              // The Id string is shared; unknown fields are cloned.
              id_ = other.id_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Plugin Clone() {
              return new Plugin(this);
            }

            /// <summary>Field number for the "id" field.</summary>
            public const int IdFieldNumber = 1;
            private string id_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Id {
              get { return id_; }
              set {
                id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as Plugin);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Plugin other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Compares Id, then unknown fields.
              if (Id != other.Id) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (Id.Length != 0) hash ^= Id.GetHashCode();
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

            /// <summary>
            /// Writes tag 10 and the Id only when it is non-empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (Id.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Id);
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
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// Copies Id only when other's is non-empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(Plugin other) {
              if (other == null) {
                return;
              }
              if (other.Id.Length != 0) {
                Id = other.Id;
              }
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }

            /// <summary>
            /// Last occurrence of tag 10 wins.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    Id = input.ReadString();
                    break;
                  }
                }
              }
            }
          }

          public sealed partial class Pack : pb::IMessage<Pack>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Pack groups a Cid, a Type and a list of Jobs; App.Packs holds them. Its descriptor
            /// is NestedTypes[2] of App.
            /// </summary>
            private static readonly pb::MessageParser<Pack> _parser = new pb::MessageParser<Pack>(() => new Pack());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Pack> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.App.Descriptor.NestedTypes[2]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Pack() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Pack(Pack other) : this() {
              // Strings are shared; the Jobs list is cloned.
              Cid_ = other.Cid_;
              type_ = other.type_;
              jobs_ = other.jobs_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Pack Clone() {
              return new Pack(this);
            }

            /// <summary>Field number for the "_cid" field.</summary>
            public const int CidFieldNumber = 1;
            private string Cid_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Cid {
              get { return Cid_; }
              set {
                Cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "type" field.</summary>
            public const int TypeFieldNumber = 2;
            private string type_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Type {
              get { return type_; }
              set {
                type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "jobs" field.</summary>
            public const int JobsFieldNumber = 3;
            /// <summary>
            /// Field 3, tag 26; the same Job parser as the other Job lists.
            /// </summary>
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
                = pb::FieldCodec.ForMessage(26, global::Render.Protobuf.Game.Game.Types.Job.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> jobs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Jobs {
              get { return jobs_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as Pack);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Pack other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Compares Cid and Type by value and the Jobs in order.
              if (Cid != other.Cid) return false;
              if (Type != other.Type) return false;
              if(!jobs_.Equals(other.jobs_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (Cid.Length != 0) hash ^= Cid.GetHashCode();
              if (Type.Length != 0) hash ^= Type.GetHashCode();
              hash ^= jobs_.GetHashCode();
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

            /// <summary>
            /// Cid under tag 10, Type under 18, then each Job under 26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (Cid.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Cid);
              }
              if (Type.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Type);
              }
              jobs_.WriteTo(ref output, _repeated_jobs_codec);
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (Cid.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
              }
              if (Type.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
              }
              size += jobs_.CalculateSize(_repeated_jobs_codec);
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// Non-empty strings overwrite; Jobs append.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(Pack other) {
              if (other == null) {
                return;
              }
              if (other.Cid.Length != 0) {
                Cid = other.Cid;
              }
              if (other.Type.Length != 0) {
                Type = other.Type;
              }
              jobs_.Add(other.jobs_);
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
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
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
                  // Each tag-26 occurrence appends one Job.
                  case 26: {
                    jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
                    break;
                  }
                }
              }
            }
          }
        }
        #endregion
      }

      /// <summary>
      /// ============场景=============
      /// </summary>
      public sealed partial class Scene : pb::IMessage<Scene>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Scene describes one scene: identity strings and numbers, a list of Elements, ten Job
        /// lists (watch plus nine lifecycle stages from before_create to destroyed), layout,
        /// template and theme names, tags, Effects, Struct maps for variables, props and meta, a
        /// DATA message and an optional ThumbUrl. Game holds four lists of Scenes. Its descriptor
        /// is NestedTypes[5] of Game.
        /// </summary>
        private static readonly pb::MessageParser<Scene> _parser = new pb::MessageParser<Scene>(() => new Scene());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Scene> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene(Scene other) : this() {
          // Strings and numbers are assigned, every list is cloned, and the Struct and DATA fields
          // are cloned when set, so the copy owns its whole subtree.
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
          variable_ = other.variable_ != null ? other.variable_.Clone() : null;
          effects_ = other.effects_.Clone();
          props_ = other.props_ != null ? other.props_.Clone() : null;
          data_ = other.data_ != null ? other.data_.Clone() : null;
          meta_ = other.meta_ != null ? other.meta_.Clone() : null;
          thumbUrl_ = other.thumbUrl_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Scene Clone() {
          return new Scene(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 1;
        private string id_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Id {
          get { return id_; }
          set {
            id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "app_id" field.</summary>
        public const int AppIdFieldNumber = 2;
        /// <summary>
        /// uint32 with 0 as unset; AppId, Seq and ChapterId are all written as varints only when
        /// non-zero.
        /// </summary>
        private uint appId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint AppId {
          get { return appId_; }
          set {
            appId_ = value;
          }
        }

        /// <summary>Field number for the "parent_uuid" field.</summary>
        public const int ParentUuidFieldNumber = 3;
        private string parentUuid_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ParentUuid {
          get { return parentUuid_; }
          set {
            parentUuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "uuid" field.</summary>
        public const int UuidFieldNumber = 4;
        private string uuid_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Uuid {
          get { return uuid_; }
          set {
            uuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "seq" field.</summary>
        public const int SeqFieldNumber = 5;
        private uint seq_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Seq {
          get { return seq_; }
          set {
            seq_ = value;
          }
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 6;
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
          get { return name_; }
          set {
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "parent_type" field.</summary>
        public const int ParentTypeFieldNumber = 7;
        private string parentType_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ParentType {
          get { return parentType_; }
          set {
            parentType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "type" field.</summary>
        public const int TypeFieldNumber = 8;
        private string type_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Type {
          get { return type_; }
          set {
            type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "chapter_id" field.</summary>
        public const int ChapterIdFieldNumber = 9;
        private uint chapterId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChapterId {
          get { return chapterId_; }
          set {
            chapterId_ = value;
          }
        }

        /// <summary>Field number for the "elements" field.</summary>
        public const int ElementsFieldNumber = 11;
        /// <summary>
        /// Field numbering moves from 9 (chapter_id) to 11 here; no member uses field 10, so a
        /// field-10 value in a stream is kept among the unknown fields.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Element> _repeated_elements_codec
            = pb::FieldCodec.ForMessage(90, global::Render.Protobuf.Game.Game.Types.Element.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Element> elements_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Element>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Element> Elements {
          get { return elements_; }
        }

        /// <summary>Field number for the "watch" field.</summary>
        public const int WatchFieldNumber = 12;
        /// <summary>
        /// Each Job list has its own codec and tag, 98 for watch up to 170 for destroyed, each 8
        /// apart because the field numbers rise by one.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_watch_codec
            = pb::FieldCodec.ForMessage(98, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> watch_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Watch {
          get { return watch_; }
        }

        /// <summary>Field number for the "before_create" field.</summary>
        public const int BeforeCreateFieldNumber = 13;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeCreate_codec
            = pb::FieldCodec.ForMessage(106, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeCreate_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeCreate {
          get { return beforeCreate_; }
        }

        /// <summary>Field number for the "created" field.</summary>
        public const int CreatedFieldNumber = 14;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_created_codec
            = pb::FieldCodec.ForMessage(114, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> created_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Created {
          get { return created_; }
        }

        /// <summary>Field number for the "created_bind" field.</summary>
        public const int CreatedBindFieldNumber = 15;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_createdBind_codec
            = pb::FieldCodec.ForMessage(122, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> createdBind_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> CreatedBind {
          get { return createdBind_; }
        }

        /// <summary>Field number for the "before_mount" field.</summary>
        public const int BeforeMountFieldNumber = 16;
        /// <summary>
        /// From before_mount (field 16) onward the tag exceeds 127 and takes two bytes: 130 is sent
        /// as 130, 1.
        /// </summary>
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeMount_codec
            = pb::FieldCodec.ForMessage(130, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeMount_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeMount {
          get { return beforeMount_; }
        }

        /// <summary>Field number for the "mounted" field.</summary>
        public const int MountedFieldNumber = 17;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_mounted_codec
            = pb::FieldCodec.ForMessage(138, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> mounted_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Mounted {
          get { return mounted_; }
        }

        /// <summary>Field number for the "before_update" field.</summary>
        public const int BeforeUpdateFieldNumber = 18;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeUpdate_codec
            = pb::FieldCodec.ForMessage(146, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeUpdate_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeUpdate {
          get { return beforeUpdate_; }
        }

        /// <summary>Field number for the "updated" field.</summary>
        public const int UpdatedFieldNumber = 19;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_updated_codec
            = pb::FieldCodec.ForMessage(154, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> updated_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Updated {
          get { return updated_; }
        }

        /// <summary>Field number for the "before_destroy" field.</summary>
        public const int BeforeDestroyFieldNumber = 20;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_beforeDestroy_codec
            = pb::FieldCodec.ForMessage(162, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> beforeDestroy_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> BeforeDestroy {
          get { return beforeDestroy_; }
        }

        /// <summary>Field number for the "destroyed" field.</summary>
        public const int DestroyedFieldNumber = 21;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_destroyed_codec
            = pb::FieldCodec.ForMessage(170, global::Render.Protobuf.Game.Game.Types.Job.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> destroyed_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Destroyed {
          get { return destroyed_; }
        }

        /// <summary>Field number for the "layout" field.</summary>
        public const int LayoutFieldNumber = 22;
        private string layout_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Layout {
          get { return layout_; }
          set {
            layout_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "template" field.</summary>
        public const int TemplateFieldNumber = 23;
        private string template_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Template {
          get { return template_; }
          set {
            template_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "theme" field.</summary>
        public const int ThemeFieldNumber = 24;
        private string theme_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Theme {
          get { return theme_; }
          set {
            theme_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "tags" field.</summary>
        public const int TagsFieldNumber = 25;
        /// <summary>
        /// Tags is a repeated string under tag 202 = 25 &lt;&lt; 3 | 2, written as 202, 1 before
        /// each entry.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_tags_codec
            = pb::FieldCodec.ForString(202);
        private readonly pbc::RepeatedField<string> tags_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<string> Tags {
          get { return tags_; }
        }

        /// <summary>Field number for the "variable" field.</summary>
        public const int VariableFieldNumber = 26;
        private global::Google.Protobuf.WellKnownTypes.Struct variable_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Variable {
          get { return variable_; }
          set {
            variable_ = value;
          }
        }

        /// <summary>Field number for the "effects" field.</summary>
        public const int EffectsFieldNumber = 27;
        private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Effect> _repeated_effects_codec
            = pb::FieldCodec.ForMessage(218, global::Render.Protobuf.Game.Game.Types.Effect.Parser);
        private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> effects_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Effect> Effects {
          get { return effects_; }
        }

        /// <summary>Field number for the "props" field.</summary>
        public const int PropsFieldNumber = 28;
        private global::Google.Protobuf.WellKnownTypes.Struct props_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Props {
          get { return props_; }
          set {
            props_ = value;
          }
        }

        /// <summary>Field number for the "data" field.</summary>
        public const int DataFieldNumber = 29;
        /// <summary>
        /// A DATA message holding a list of Jobs; null when absent.
        /// </summary>
        private global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA data_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA Data {
          get { return data_; }
          set {
            data_ = value;
          }
        }

        /// <summary>Field number for the "meta" field.</summary>
        public const int MetaFieldNumber = 30;
        private global::Google.Protobuf.WellKnownTypes.Struct meta_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Meta {
          get { return meta_; }
          set {
            meta_ = value;
          }
        }

        /// <summary>Field number for the "thumbUrl" field.</summary>
        public const int ThumbUrlFieldNumber = 31;

        /// <summary>
        /// The only Scene field with explicit presence: null is unset, and ThumbUrl = "" makes
        /// HasThumbUrl true so the empty string is written with tag 250, 1.
        /// </summary>
        private string thumbUrl_;
        /// <summary>
        /// 场景封面缩略图URL
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ThumbUrl {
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
          thumbUrl_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Scene);
        }

        /// <summary>
        /// Compares every field in declaration order; each of the thirteen lists compares element
        /// by element, so reordering Elements or Jobs makes two Scenes unequal.
        /// </summary>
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

        /// <summary>
        /// Numbers count when non-zero, strings when non-empty, messages when non-null, ThumbUrl
        /// when present; every list is mixed in.
        /// </summary>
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
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes fields in number order; empty lists write nothing and fields at their default are
        /// skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Id.Length != 0) {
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
          if (HasThumbUrl) {
            output.WriteRawTag(250, 1);
            output.WriteString(ThumbUrl);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Fields 1 to 9 use one tag byte and fields 22 onward two, which the constants 1 and 2
        /// reflect; lists get their tag cost from the codec. A Scene with only Seq 1 and Layout "a"
        /// sizes as (1 + 1) + (2 + 1 + 1) = 6.
        /// </summary>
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

        /// <summary>
        /// All thirteen lists append, so merging two Scenes concatenates their Elements and each
        /// lifecycle Job list. Seq, AppId and ChapterId overwrite only when non-zero, strings only
        /// when non-empty, ThumbUrl whenever present; Struct and DATA fields merge recursively.
        /// </summary>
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
              Data = new global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA();
            }
            Data.MergeFrom(other.Data);
          }
          if (other.meta_ != null) {
            if (meta_ == null) {
              Meta = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Meta.MergeFrom(other.Meta);
          }
          if (other.HasThumbUrl) {
            ThumbUrl = other.ThumbUrl;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Two-byte tags such as 178 and 250 arrive decoded as one uint and match their cases;
        /// unknown tags, including any field 10, are kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Id = input.ReadString();
                break;
              }
              case 16: {
                AppId = input.ReadUInt32();
                break;
              }
              case 26: {
                ParentUuid = input.ReadString();
                break;
              }
              case 34: {
                Uuid = input.ReadString();
                break;
              }
              case 40: {
                Seq = input.ReadUInt32();
                break;
              }
              case 50: {
                Name = input.ReadString();
                break;
              }
              case 58: {
                ParentType = input.ReadString();
                break;
              }
              case 66: {
                Type = input.ReadString();
                break;
              }
              case 72: {
                ChapterId = input.ReadUInt32();
                break;
              }
              case 90: {
                elements_.AddEntriesFrom(ref input, _repeated_elements_codec);
                break;
              }
              case 98: {
                watch_.AddEntriesFrom(ref input, _repeated_watch_codec);
                break;
              }
              case 106: {
                beforeCreate_.AddEntriesFrom(ref input, _repeated_beforeCreate_codec);
                break;
              }
              case 114: {
                created_.AddEntriesFrom(ref input, _repeated_created_codec);
                break;
              }
              case 122: {
                createdBind_.AddEntriesFrom(ref input, _repeated_createdBind_codec);
                break;
              }
              case 130: {
                beforeMount_.AddEntriesFrom(ref input, _repeated_beforeMount_codec);
                break;
              }
              case 138: {
                mounted_.AddEntriesFrom(ref input, _repeated_mounted_codec);
                break;
              }
              case 146: {
                beforeUpdate_.AddEntriesFrom(ref input, _repeated_beforeUpdate_codec);
                break;
              }
              case 154: {
                updated_.AddEntriesFrom(ref input, _repeated_updated_codec);
                break;
              }
              case 162: {
                beforeDestroy_.AddEntriesFrom(ref input, _repeated_beforeDestroy_codec);
                break;
              }
              case 170: {
                destroyed_.AddEntriesFrom(ref input, _repeated_destroyed_codec);
                break;
              }
              case 178: {
                Layout = input.ReadString();
                break;
              }
              case 186: {
                Template = input.ReadString();
                break;
              }
              case 194: {
                Theme = input.ReadString();
                break;
              }
              case 202: {
                tags_.AddEntriesFrom(ref input, _repeated_tags_codec);
                break;
              }
              case 210: {
                if (variable_ == null) {
                  Variable = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Variable);
                break;
              }
              case 218: {
                effects_.AddEntriesFrom(ref input, _repeated_effects_codec);
                break;
              }
              case 226: {
                if (props_ == null) {
                  Props = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Props);
                break;
              }
              case 234: {
                if (data_ == null) {
                  Data = new global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA();
                }
                input.ReadMessage(Data);
                break;
              }
              case 242: {
                if (meta_ == null) {
                  Meta = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Meta);
                break;
              }
              case 250: {
                ThumbUrl = input.ReadString();
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the Scene message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class DATA : pb::IMessage<DATA>
              , pb::IBufferMessage
          {
            /// <summary>
            /// DATA wraps one list of Jobs under tag 10; Scene.Data refers to one. Its descriptor
            /// is NestedTypes[0] of Scene.
            /// </summary>
            private static readonly pb::MessageParser<DATA> _parser = new pb::MessageParser<DATA>(() => new DATA());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<DATA> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::Render.Protobuf.Game.Game.Types.Scene.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public DATA() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public DATA(DATA other) : this() {
              // The Jobs list is cloned so the copy's Jobs are separate from the source's.
              jobs_ = other.jobs_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public DATA Clone() {
              return new DATA(this);
            }

            /// <summary>Field number for the "jobs" field.</summary>
            public const int JobsFieldNumber = 1;
            private static readonly pb::FieldCodec<global::Render.Protobuf.Game.Game.Types.Job> _repeated_jobs_codec
                = pb::FieldCodec.ForMessage(10, global::Render.Protobuf.Game.Game.Types.Job.Parser);
            private readonly pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> jobs_ = new pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public pbc::RepeatedField<global::Render.Protobuf.Game.Game.Types.Job> Jobs {
              get { return jobs_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as DATA);
            }

            /// <summary>
            /// Compares the Jobs in order, then unknown fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(DATA other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if(!jobs_.Equals(other.jobs_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              hash ^= jobs_.GetHashCode();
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

            /// <summary>
            /// Writes each Job under tag 10; an empty list writes nothing, though a present empty
            /// DATA is still written by its parent as tag 234, 1 and length 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              jobs_.WriteTo(ref output, _repeated_jobs_codec);
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              size += jobs_.CalculateSize(_repeated_jobs_codec);
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            /// <summary>
            /// Jobs append, so merging the same DATA twice duplicates them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(DATA other) {
              if (other == null) {
                return;
              }
              jobs_.Add(other.jobs_);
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
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  // Each tag-10 occurrence appends one Job.
                  case 10: {
                    jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
                    break;
                  }
                }
              }
            }
          }
        }
        #endregion
      }

      public sealed partial class Database : pb::IMessage<Database>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Database holds two Struct maps, Db and Sys, each null until set or read. Its descriptor
        /// is NestedTypes[6] of Game.
        /// </summary>
        private static readonly pb::MessageParser<Database> _parser = new pb::MessageParser<Database>(() => new Database());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Database> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Render.Protobuf.Game.Game.Descriptor.NestedTypes[6]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Database() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Database(Database other) : this() {
          // Each Struct is cloned when set, so the copy's maps are separate.
          db_ = other.db_ != null ? other.db_.Clone() : null;
          sys_ = other.sys_ != null ? other.sys_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Database Clone() {
          return new Database(this);
        }

        /// <summary>Field number for the "db" field.</summary>
        public const int DbFieldNumber = 1;
        private global::Google.Protobuf.WellKnownTypes.Struct db_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Db {
          get { return db_; }
          set {
            db_ = value;
          }
        }

        /// <summary>Field number for the "sys" field.</summary>
        public const int SysFieldNumber = 2;
        private global::Google.Protobuf.WellKnownTypes.Struct sys_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Protobuf.WellKnownTypes.Struct Sys {
          get { return sys_; }
          set {
            sys_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Database);
        }

        /// <summary>
        /// Compares both Structs through object.Equals, where two nulls are equal, then unknown
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Database other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (!object.Equals(Db, other.Db)) return false;
          if (!object.Equals(Sys, other.Sys)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (db_ != null) hash ^= Db.GetHashCode();
          if (sys_ != null) hash ^= Sys.GetHashCode();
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

        /// <summary>
        /// Db under tag 10 and Sys under tag 18, each only when non-null; a present empty Struct is
        /// still written as tag and zero length.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (db_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Db);
          }
          if (sys_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(Sys);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (db_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Db);
          }
          if (sys_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sys);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Each Struct merges into ours, created first when ours is null; Struct merging combines
        /// the maps, with keys from other replacing matching keys.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Database other) {
          if (other == null) {
            return;
          }
          if (other.db_ != null) {
            if (db_ == null) {
              Db = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Db.MergeFrom(other.Db);
          }
          if (other.sys_ != null) {
            if (sys_ == null) {
              Sys = new global::Google.Protobuf.WellKnownTypes.Struct();
            }
            Sys.MergeFrom(other.Sys);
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
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // An existing Db is reused so repeated tag-10 occurrences merge into one map; tag 18
              // does the same for Sys.
              case 10: {
                if (db_ == null) {
                  Db = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Db);
                break;
              }
              case 18: {
                if (sys_ == null) {
                  Sys = new global::Google.Protobuf.WellKnownTypes.Struct();
                }
                input.ReadMessage(Sys);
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
