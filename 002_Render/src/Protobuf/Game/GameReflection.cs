#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Render.Protobuf.Game {

  /// <summary>Holder for reflection information generated from proto/game.proto</summary>
  public static class GameReflection {

    #region Descriptor
    /// <summary>File descriptor for proto/game.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built by the static constructor. The CLR runs that constructor
      // before the first access to any static member, so a caller can never read the field before
      // it is set. If construction threw, each later access raises TypeInitializationException
      // instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Set once, in the static constructor, and never written again. No lock is needed because the
    /// runtime runs type initialization exactly once, even when several threads reach it at the
    /// same moment. Every GeneratedClrTypeInfo passed below is bound into this one instance, so all
    /// message descriptors built here share the same parent file.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Works in two fixed steps: decode the bytes, then build and link the descriptor. The
    /// dependency descriptors are read in the second step, which triggers their own type
    /// initializers first. A malformed Base64 string throws FormatException during decoding, and a
    /// descriptor that fails validation throws during building. Either way the exception surfaces
    /// wrapped in TypeInitializationException, and the holder becomes unusable for the rest of the
    /// process.
    /// </summary>
    static GameReflection() {
      // The string pieces are split only to keep lines short; what matters is their concatenation,
      // decoded into one serialized descriptor. Do not edit these pieces by hand. The names, field
      // order and nesting they encode must line up with the property-name and nested-type arrays
      // passed below. Any schema change therefore means regenerating this holder and the message
      // classes together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBwcm90by9nYW1lLnByb3RvEgxnZXByb3RvLmdhbWUaHGdvb2dsZS9wcm90",
            "b2J1Zi9zdHJ1Y3QucHJvdG8aHmdvb2dsZS9wcm90b2J1Zi93cmFwcGVycy5w",
            "cm90byLeKAoER2FtZRITCgtkYXRhVmVyc2lvbhgBIAEoCRIXCg9yZXNvdXJj",
            "ZUJhc2VVcmwYAiABKAkSIwoDYXBwGAMgASgLMhYuZ2Vwcm90by5nYW1lLkdh",
            "bWUuQXBwEiwKCmNvbXBvbmVudHMYBCADKAsyGC5nZXByb3RvLmdhbWUuR2Ft",
            "ZS5TY2VuZRIkCgJjZxgFIAMoCzIYLmdlcHJvdG8uZ2FtZS5HYW1lLlNjZW5l",
            "EiMKAmRiGAYgASgLMhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVjdBIpCgdwbHVn",
            "aW5zGAcgAygLMhguZ2Vwcm90by5nYW1lLkdhbWUuU2NlbmUSKAoGc2NlbmVz",
            "GAggAygLMhguZ2Vwcm90by5nYW1lLkdhbWUuU2NlbmUSKQoIdGVtcGxhdGUY",
            "CSABKAsyFy5nb29nbGUucHJvdG9idWYuU3RydWN0EiYKBXRoZW1lGAogASgL",
            "MhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVjdBotCgFUEgsKA2tleRgBIAEoCRIN",
            "CgV2YWx1ZRgCIAEoCRIMCgRsYW5nGAMgASgJGqQLCgNKb2ISDAoEX2NpZBgB",
            "IAEoCRIMCgR0eXBlGAIgASgJEg8KAnRvGAMgASgJSACIAQESEwoGYWN0aW9u",
            "GAQgASgJSAGIAQESFQoIaXNBY3RpdmUYBSABKAhIAogBARIhChRyZW5kZXJP",
            "blRlbXBsYXRlUGF0aBgGIAEoCUgDiAEBEh4KEXJlbmRlck9uU2NlbmVUeXBl",
            "GAcgASgJSASIAQESEQoJc29ydE9yZGVyGAggASgFEh8KAXQYCSADKAsyFC5n",
            "ZXByb3RvLmdhbWUuR2FtZS5UEi4KBGZyb20YCiABKAsyGy5nZXByb3RvLmdh",
            "bWUuR2FtZS5Kb2IuRnJvbUgFiAEBEhEKBG5hbWUYCyABKAlIBogBARIQCgNm",
            "b3IYDCABKAlIB4gBARIpCgNpZnMYDSADKAsyHC5nZXByb3RvLmdhbWUuR2Ft",
            "ZS5Kb2IuSWZPYmoSMQoEZWxzZRgOIAEoCzIeLmdlcHJvdG8uZ2FtZS5HYW1l",
            "LkpvYi5FbHNlT2JqSAiIAQESEgoFZXZlbnQYDyABKAlICYgBARISCgVkZWxh",
            "eRgQIAEoCUgKiAEBEhQKB2VsZW1lbnQYESABKAlIC4gBARIkCgRqb2JzGBIg",
            "AygLMhYuZ2Vwcm90by5nYW1lLkdhbWUuSm9iEioKB2VmZmVjdHMYEyADKAsy",
            "GS5nZXByb3RvLmdhbWUuR2FtZS5FZmZlY3QSEAoIdXNlQXN5bmMYFCABKAgS",
            "MAoHcGF5bG9hZBgVIAEoCzIaLmdlcHJvdG8uZ2FtZS5HYW1lLkVsZW1lbnRI",
            "DIgBARIUCgdjb21tYW5kGBYgASgJSA2IAQESLgoEYXJncxgXIAEoCzIbLmdl",
            "cHJvdG8uZ2FtZS5HYW1lLkpvYi5BcmdzSA6IAQESEAoDa2V5GBggASgJSA+I",
            "AQESLAoGcGFyYW1zGBkgASgLMhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVjdEgQ",
            "iAEBGjwKBEZyb20SJAoEZnJvbRgBIAEoCzIWLmdvb2dsZS5wcm90b2J1Zi5W",
            "YWx1ZRIOCgZvcHRpb24YAiABKAkagwIKBUlmT2JqEgwKBF9jaWQYASABKAkS",
            "DAoEbmFtZRgCIAEoCRIMCgR0eXBlGAMgASgJEjUKBWNvbmRzGAQgAygLMiYu",
            "Z2Vwcm90by5nYW1lLkdhbWUuSm9iLklmT2JqLkNvbmRpdGlvbhIKCgJ0bxgF",
            "IAEoCRIkCgRqb2JzGAYgAygLMhYuZ2Vwcm90by5nYW1lLkdhbWUuSm9iGmcK",
            "CUNvbmRpdGlvbhImCgFhGAEgASgLMhsuZ2Vwcm90by5nYW1lLkdhbWUuSm9i",
            "LkZyb20SJgoBYhgCIAEoCzIbLmdlcHJvdG8uZ2FtZS5HYW1lLkpvYi5Gcm9t",
            "EgoKAm9wGAMgASgJGkkKB0Vsc2VPYmoSDAoEbmFtZRgBIAEoCRIKCgJ0bxgC",
            "IAEoCRIkCgRqb2JzGAMgAygLMhYuZ2Vwcm90by5nYW1lLkdhbWUuSm9iGmwK",
            "BEFyZ3MSCwoDa2V5GAEgASgJEgwKBGNvZGUYAiABKAkSDAoEb3BlbhgDIAEo",
            "CRIOCgZ2b2x1bWUYBCABKAkSDAoEdHlwZRgFIAEoCRINCgV3aWR0aBgGIAEo",
            "CRIOCgZoZWlnaHQYByABKAlCBQoDX3RvQgkKB19hY3Rpb25CCwoJX2lzQWN0",
            "aXZlQhcKFV9yZW5kZXJPblRlbXBsYXRlUGF0aEIUChJfcmVuZGVyT25TY2Vu",
            "ZVR5cGVCBwoFX2Zyb21CBwoFX25hbWVCBgoEX2ZvckIHCgVfZWxzZUIICgZf",
            "ZXZlbnRCCAoGX2RlbGF5QgoKCF9lbGVtZW50QgoKCF9wYXlsb2FkQgoKCF9j",
            "b21tYW5kQgcKBV9hcmdzQgYKBF9rZXlCCQoHX3BhcmFtcxqZBwoHRWxlbWVu",
            "dBIMCgRfY2lkGAEgASgJEgwKBG5hbWUYAiABKAkSDAoEdHlwZRgDIAEoCRIV",
            "Cghpc0FjdGl2ZRgEIAEoCEgAiAEBEiEKFHJlbmRlck9uVGVtcGxhdGVQYXRo",
            "GAUgASgJSAGIAQESDwoHZ3JvdXBJZBgGIAEoCRIMCgRsb2NrGAcgASgIEi0K",
            "DGVkaXRvckNvbmZpZxgIIAEoCzIXLmdvb2dsZS5wcm90b2J1Zi5TdHJ1Y3QS",
            "HwoBdBgJIAMoCzIULmdlcHJvdG8uZ2FtZS5HYW1lLlQSEAoDdXJsGAogASgJ",
            "SAKIAQESDwoHY2xhc3NlcxgLIAMoCRImCgVzdHlsZRgMIAEoCzIXLmdvb2ds",
            "ZS5wcm90b2J1Zi5TdHJ1Y3QSEwoGcmVwZWF0GA0gASgJSAOIAQESEwoGdm9s",
            "dW1lGA4gASgJSASIAQESFAoMc3RvcFR5cGVMaXN0GA8gAygJEhAKCHN0b3BM",
            "aXN0GBAgAygJEhUKCGF1dG9wbGF5GBEgASgISAWIAQESEgoFZGVsYXkYEiAB",
            "KAlIBogBARIQCgNmb3IYEyABKAlIB4gBARIRCgR0ZXh0GBQgASgJSAiIAQES",
            "KgoHZWZmZWN0cxgVIAMoCzIZLmdlcHJvdG8uZ2FtZS5HYW1lLkVmZmVjdBIR",
            "CgRmcm9tGBYgASgJSAmIAQESLAoGY29uZmlnGBcgASgLMhcuZ29vZ2xlLnBy",
            "b3RvYnVmLlN0cnVjdEgKiAEBEjwKCWFuaW1hdGlvbhgYIAEoCzIkLmdlcHJv",
            "dG8uZ2FtZS5HYW1lLkVsZW1lbnQuQW5pbWF0aW9uSAuIAQESLAoGcGFyYW1z",
            "GBkgASgLMhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVjdEgMiAEBGlwKCUFuaW1h",
            "dGlvbhINCgVkZWxheRgBIAEoCRIQCghpbnRlcnZhbBgCIAEoCRIOCgZyZXBl",
            "YXQYAyABKAkSDAoEeW95bxgEIAEoCBIQCghhdXRvcGxheRgFIAEoCEILCglf",
            "aXNBY3RpdmVCFwoVX3JlbmRlck9uVGVtcGxhdGVQYXRoQgYKBF91cmxCCQoH",
            "X3JlcGVhdEIJCgdfdm9sdW1lQgsKCV9hdXRvcGxheUIICgZfZGVsYXlCBgoE",
            "X2ZvckIHCgVfdGV4dEIHCgVfZnJvbUIJCgdfY29uZmlnQgwKCl9hbmltYXRp",
            "b25CCQoHX3BhcmFtcxrKBAoGRWZmZWN0EgwKBF9jaWQYASABKAkSDAoEdHlw",
            "ZRgCIAEoCRIhChRyZW5kZXJPblRlbXBsYXRlUGF0aBgDIAEoCUgAiAEBEgsK",
            "A2ZvchgEIAEoCRI/Cgt0d2VlbkNvbmZpZxgFIAEoCzIlLmdlcHJvdG8uZ2Ft",
            "ZS5HYW1lLkVmZmVjdC5Ud2VlbkNvbmZpZ0gBiAEBEhYKCWludGVuc2l0eRgG",
            "IAEoCUgCiAEBEhIKBXNjYWxlGAcgASgJSAOIAQESEwoGZHJ5cnVuGAggASgI",
            "SASIAQESFgoJZnJvbUFscGhhGAkgASgJSAWIAQESFAoHdG9BbHBoYRgKIAEo",
            "CUgGiAEBGt0BCgtUd2VlbkNvbmZpZxINCgVkZWxheRgBIAEoCRIQCghkdXJh",
            "dGlvbhgCIAEoCRI5CgVwcm9wcxgDIAEoCzIqLmdlcHJvdG8uZ2FtZS5HYW1l",
            "LkVmZmVjdC5Ud2VlbkNvbmZpZy5Qcm9wGnIKBFByb3ASDgoBeBgBIAEoCUgA",
            "iAEBEg4KAXkYAiABKAlIAYgBARITCgZzY2FsZVgYAyABKAlIAogBARITCgZz",
            "Y2FsZVkYBCABKAlIA4gBAUIECgJfeEIECgJfeUIJCgdfc2NhbGVYQgkKB19z",
            "Y2FsZVlCFwoVX3JlbmRlck9uVGVtcGxhdGVQYXRoQg4KDF90d2VlbkNvbmZp",
            "Z0IMCgpfaW50ZW5zaXR5QggKBl9zY2FsZUIJCgdfZHJ5cnVuQgwKCl9mcm9t",
            "QWxwaGFCCgoIX3RvQWxwaGEa2wUKA0FwcBIKCgJpZBgBIAEoDRIPCgd1c2Vy",
            "X2lkGAIgASgNEi0KB2NvcHlfaWQYAyABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWUSDAoEdXVpZBgEIAEoCRIMCgRuYW1lGAUgASgJEioKCW5h",
            "bWVfbGFuZxgGIAEoCzIXLmdvb2dsZS5wcm90b2J1Zi5TdHJ1Y3QSEAoIdGVt",
            "cGxhdGUYByABKAkSDQoFdGhlbWUYCCABKAkSLgoHcGx1Z2lucxgJIAMoCzId",
            "LmdlcHJvdG8uZ2FtZS5HYW1lLkFwcC5QbHVnaW4SKgoFcGFja3MYCiADKAsy",
            "Gy5nZXByb3RvLmdhbWUuR2FtZS5BcHAuUGFjaxIUCgxkZWZhdWx0X2xhbmcY",
            "CyABKAkSKQoEbWV0YRgMIAEoCzIbLmdlcHJvdG8uZ2FtZS5HYW1lLkFwcC5N",
            "ZXRhEikKCHZhcmlhYmxlGA0gASgLMhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVj",
            "dBraAQoETWV0YRIRCglsYW5ndWFnZXMYASADKAkSHwoBdBgCIAMoCzIULmdl",
            "cHJvdG8uZ2FtZS5HYW1lLlQSQgoObGFuZ0NvbmZpZ0xpc3QYAyADKAsyKi5n",
            "ZXByb3RvLmdhbWUuR2FtZS5BcHAuTWV0YS5MYW5nQ29uZmlnTGlzdBpaCg5M",
            "YW5nQ29uZmlnTGlzdBIMCgRjb2RlGAEgASgJEgwKBGRlc2MYAiABKAkSDQoF",
            "c2hvcnQYAyABKAkSDgoGc3RhdHVzGAQgASgJEg0KBXRpdGxlGAUgASgJGhQK",
            "BlBsdWdpbhIKCgJpZBgBIAEoCRpkCgRQYWNrEgwKBF9jaWQYASABKAkSDAoE",
            "dHlwZRgCIAEoCRIkCgRqb2JzGAMgAygLMhYuZ2Vwcm90by5nYW1lLkdhbWUu",
            "Sm9iUghlbGVtZW50c1IHZWxlbWVudFIHZWZmZWN0cxrtBwoFU2NlbmUSCgoC",
            "aWQYASABKAkSDgoGYXBwX2lkGAIgASgNEhMKC3BhcmVudF91dWlkGAMgASgJ",
            "EgwKBHV1aWQYBCABKAkSCwoDc2VxGAUgASgNEgwKBG5hbWUYBiABKAkSEwoL",
            "cGFyZW50X3R5cGUYByABKAkSDAoEdHlwZRgIIAEoCRISCgpjaGFwdGVyX2lk",
            "GAkgASgNEiwKCGVsZW1lbnRzGAsgAygLMhouZ2Vwcm90by5nYW1lLkdhbWUu",
            "RWxlbWVudBIlCgV3YXRjaBgMIAMoCzIWLmdlcHJvdG8uZ2FtZS5HYW1lLkpv",
            "YhItCg1iZWZvcmVfY3JlYXRlGA0gAygLMhYuZ2Vwcm90by5nYW1lLkdhbWUu",
            "Sm9iEicKB2NyZWF0ZWQYDiADKAsyFi5nZXByb3RvLmdhbWUuR2FtZS5Kb2IS",
            "LAoMY3JlYXRlZF9iaW5kGA8gAygLMhYuZ2Vwcm90by5nYW1lLkdhbWUuSm9i",
            "EiwKDGJlZm9yZV9tb3VudBgQIAMoCzIWLmdlcHJvdG8uZ2FtZS5HYW1lLkpv",
            "YhInCgdtb3VudGVkGBEgAygLMhYuZ2Vwcm90by5nYW1lLkdhbWUuSm9iEi0K",
            "DWJlZm9yZV91cGRhdGUYEiADKAsyFi5nZXByb3RvLmdhbWUuR2FtZS5Kb2IS",
            "JwoHdXBkYXRlZBgTIAMoCzIWLmdlcHJvdG8uZ2FtZS5HYW1lLkpvYhIuCg5i",
            "ZWZvcmVfZGVzdHJveRgUIAMoCzIWLmdlcHJvdG8uZ2FtZS5HYW1lLkpvYhIp",
            "CglkZXN0cm95ZWQYFSADKAsyFi5nZXByb3RvLmdhbWUuR2FtZS5Kb2ISDgoG",
            "bGF5b3V0GBYgASgJEhAKCHRlbXBsYXRlGBcgASgJEg0KBXRoZW1lGBggASgJ",
            "EgwKBHRhZ3MYGSADKAkSKQoIdmFyaWFibGUYGiABKAsyFy5nb29nbGUucHJv",
            "dG9idWYuU3RydWN0EioKB2VmZmVjdHMYGyADKAsyGS5nZXByb3RvLmdhbWUu",
            "R2FtZS5FZmZlY3QSJgoFcHJvcHMYHCABKAsyFy5nb29nbGUucHJvdG9idWYu",
            "U3RydWN0EisKBGRhdGEYHSABKAsyHS5nZXByb3RvLmdhbWUuR2FtZS5TY2Vu",
            "ZS5EQVRBEiUKBG1ldGEYHiABKAsyFy5nb29nbGUucHJvdG9idWYuU3RydWN0",
            "EhUKCHRodW1iVXJsGB8gASgJSACIAQEaLAoEREFUQRIkCgRqb2JzGAEgAygL",
            "MhYuZ2Vwcm90by5nYW1lLkdhbWUuSm9iQgsKCV90aHVtYlVybFIKY29tcG9u",
            "ZW50cxpVCghEYXRhYmFzZRIjCgJkYhgBIAEoCzIXLmdvb2dsZS5wcm90b2J1",
            "Zi5TdHJ1Y3QSJAoDc3lzGAIgASgLMhcuZ29vZ2xlLnByb3RvYnVmLlN0cnVj",
            "dEIXqgIUUmVuZGVyLlByb3RvYnVmLkdhbWViBnByb3RvMw=="));
      // The dependency array must match, in count and order, the imports recorded in the
      // descriptor bytes, or building fails. The first two nulls are the file-level enums and
      // extensions, and none exist here. Each message entry lists its type, its parser, its
      // property names in field order and its oneof names, followed by nested enums, extensions
      // and nested types. Names are matched to fields by position. For example, Job lists 25
      // properties, and its 17 oneof names are the fields that track presence. From_ carries an
      // underscore because C# forbids a member with the same name as its enclosing type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game), global::Render.Protobuf.Game.Game.Parser, new[]{ "DataVersion", "ResourceBaseUrl", "App", "Components", "Cg", "Db", "Plugins", "Scenes", "Template", "Theme" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.T), global::Render.Protobuf.Game.Game.Types.T.Parser, new[]{ "Key", "Value", "Lang" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job), global::Render.Protobuf.Game.Game.Types.Job.Parser, new[]{ "Cid", "Type", "To", "Action", "IsActive", "RenderOnTemplatePath", "RenderOnSceneType", "SortOrder", "T", "From", "Name", "For", "Ifs", "Else", "Event", "Delay", "Element", "Jobs", "Effects", "UseAsync", "Payload", "Command", "Args", "Key", "Params" }, new[]{ "To", "Action", "IsActive", "RenderOnTemplatePath", "RenderOnSceneType", "From", "Name", "For", "Else", "Event", "Delay", "Element", "Payload", "Command", "Args", "Key", "Params" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job.Types.From), global::Render.Protobuf.Game.Game.Types.Job.Types.From.Parser, new[]{ "From_", "Option" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj), global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Parser, new[]{ "Cid", "Name", "Type", "Conds", "To", "Jobs" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition), global::Render.Protobuf.Game.Game.Types.Job.Types.IfObj.Types.Condition.Parser, new[]{ "A", "B", "Op" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj), global::Render.Protobuf.Game.Game.Types.Job.Types.ElseObj.Parser, new[]{ "Name", "To", "Jobs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Job.Types.Args), global::Render.Protobuf.Game.Game.Types.Job.Types.Args.Parser, new[]{ "Key", "Code", "Open", "Volume", "Type", "Width", "Height" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Element), global::Render.Protobuf.Game.Game.Types.Element.Parser, new[]{ "Cid", "Name", "Type", "IsActive", "RenderOnTemplatePath", "GroupId", "Lock", "EditorConfig", "T", "Url", "Classes", "Style", "Repeat", "Volume", "StopTypeList", "StopList", "Autoplay", "Delay", "For", "Text", "Effects", "From", "Config", "Animation", "Params" }, new[]{ "IsActive", "RenderOnTemplatePath", "Url", "Repeat", "Volume", "Autoplay", "Delay", "For", "Text", "From", "Config", "Animation", "Params" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Element.Types.Animation), global::Render.Protobuf.Game.Game.Types.Element.Types.Animation.Parser, new[]{ "Delay", "Interval", "Repeat", "Yoyo", "Autoplay" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Effect), global::Render.Protobuf.Game.Game.Types.Effect.Parser, new[]{ "Cid", "Type", "RenderOnTemplatePath", "For", "TweenConfig", "Intensity", "Scale", "Dryrun", "FromAlpha", "ToAlpha" }, new[]{ "RenderOnTemplatePath", "TweenConfig", "Intensity", "Scale", "Dryrun", "FromAlpha", "ToAlpha" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig), global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Parser, new[]{ "Delay", "Duration", "Props" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop), global::Render.Protobuf.Game.Game.Types.Effect.Types.TweenConfig.Types.Prop.Parser, new[]{ "X", "Y", "ScaleX", "ScaleY" }, new[]{ "X", "Y", "ScaleX", "ScaleY" }, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.App), global::Render.Protobuf.Game.Game.Types.App.Parser, new[]{ "Id", "UserId", "CopyId", "Uuid", "Name", "NameLang", "Template", "Theme", "Plugins", "Packs", "DefaultLang", "Meta", "Variable" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.App.Types.Meta), global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Parser, new[]{ "Languages", "T", "LangConfigList" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList), global::Render.Protobuf.Game.Game.Types.App.Types.Meta.Types.LangConfigList.Parser, new[]{ "Code", "Desc", "Short", "Status", "Title" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.App.Types.Plugin), global::Render.Protobuf.Game.Game.Types.App.Types.Plugin.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.App.Types.Pack), global::Render.Protobuf.Game.Game.Types.App.Types.Pack.Parser, new[]{ "Cid", "Type", "Jobs" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Scene), global::Render.Protobuf.Game.Game.Types.Scene.Parser, new[]{ "Id", "AppId", "ParentUuid", "Uuid", "Seq", "Name", "ParentType", "Type", "ChapterId", "Elements", "Watch", "BeforeCreate", "Created", "CreatedBind", "BeforeMount", "Mounted", "BeforeUpdate", "Updated", "BeforeDestroy", "Destroyed", "Layout", "Template", "Theme", "Tags", "Variable", "Effects", "Props", "Data", "Meta", "ThumbUrl" }, new[]{ "ThumbUrl" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA), global::Render.Protobuf.Game.Game.Types.Scene.Types.DATA.Parser, new[]{ "Jobs" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Render.Protobuf.Game.Game.Types.Database), global::Render.Protobuf.Game.Game.Types.Database.Parser, new[]{ "Db", "Sys" }, null, null, null, null)
          })}));
    }
    #endregion
  }
}

#endregion Designer generated code
