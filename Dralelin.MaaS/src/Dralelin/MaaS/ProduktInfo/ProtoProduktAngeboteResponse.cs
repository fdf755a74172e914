/*
 * Holds a response message that carries a repeated list of ProtoAboProduktAngebot offers, and
 * implements its protobuf encoding. Writing runs from WriteTo through WriteRawMessage into
 * InternalWriteTo. Reading runs from MergeFrom(CodedInputStream) through ReadRawMessage into
 * InternalMergeFrom. Both directions share one static codec, so field 1 always uses tag 10. Tags
 * that are not recognized are kept in _unknownFields and written back out, so they survive a
 * read-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.ProduktInfo {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ProtoProduktAngeboteResponse : pb::IMessage<ProtoProduktAngeboteResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser is shared by all callers; its factory supplies an empty instance that the parse
  /// then merges the input into.
  /// </summary>
  private static readonly pb::MessageParser<ProtoProduktAngeboteResponse> _parser = new pb::MessageParser<ProtoProduktAngeboteResponse>(() => new ProtoProduktAngeboteResponse());
  /// <summary>
  /// Stays null until an unrecognized field is read or merged in, which is why every use below
  /// checks it for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ProtoProduktAngeboteResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Dralelin.Maas.ProduktInfo.ProduktAngebotReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ProtoProduktAngeboteResponse() {
  }

  /// <summary>
  /// Creates a deep copy: cloning a RepeatedField of messages also clones each element, so editing
  /// an offer in the copy leaves the original unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ProtoProduktAngeboteResponse(ProtoProduktAngeboteResponse other) : this() {
    produktAngebote_ = other.produktAngebote_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ProtoProduktAngeboteResponse Clone() {
    return new ProtoProduktAngeboteResponse(this);
  }

  /// <summary>Field number for the "ProduktAngebote" field.</summary>
  public const int ProduktAngeboteFieldNumber = 1;
  /// <summary>
  /// The tag is computed as (field number 1 &lt;&lt; 3) | wire type 2 (length-delimited), which
  /// gives 8 + 2 = 10. The size, write and read paths all use this one codec, so they agree on the
  /// tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot> _repeated_produktAngebote_codec
      = pb::FieldCodec.ForMessage(10, global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot.Parser);
  /// <summary>
  /// Readonly: the list object is never replaced. Callers edit its contents through
  /// ProduktAngebote, and merges append to it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot> produktAngebote_ = new pbc::RepeatedField<global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot> ProduktAngebote {
    get { return produktAngebote_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ProtoProduktAngeboteResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ProtoProduktAngeboteResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Elements are compared in order, so the same offers in a different order make two responses
    // unequal.
    if(!produktAngebote_.Equals(other.produktAngebote_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // XOR-combines the list hash with the starting value of 1. The unknown fields are mixed in
    // only when they are present.
    hash ^= produktAngebote_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Returns JSON diagnostic text. The DebuggerDisplay attribute on the class also shows this
    // text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each offer is written as tag 10, then its length, then its bytes; an empty list writes
    // nothing at all.
    produktAngebote_.WriteTo(ref output, _repeated_produktAngebote_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // This total must match exactly what InternalWriteTo emits, because length prefixes written by
    // enclosing messages rely on it.
    size += produktAngebote_.CalculateSize(_repeated_produktAngebote_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ProtoProduktAngeboteResponse other) {
    // Merging a null message changes nothing.
    if (other == null) {
      return;
    }
    // Appends to the list rather than replacing it. For example, merging 3 offers into a response
    // that already holds 2 leaves 5.
    produktAngebote_.Add(other.produktAngebote_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits hold the wire type, and 4 marks an end group. Returning here leaves
      // that tag for the enclosing group's reader to handle.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // An unrecognized tag is stored with its data rather than skipped, so it can be written
          // back out later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 appends one parsed offer, so the offers accumulate in the
          // order they appear in the input.
          produktAngebote_.AddEntriesFrom(ref input, _repeated_produktAngebote_codec);
          break;
        }
      }
    }
  }
}

#endregion Messages

}

#endregion Designer generated code
