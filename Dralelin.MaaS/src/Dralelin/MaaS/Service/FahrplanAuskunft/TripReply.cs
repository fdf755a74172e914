/*
 * Carries the answer to a trip query as a protobuf message: an optional error message, an optional
 * trip context and a list of trip results, plus any fields read from the wire that this type does
 * not know. Sub-messages are kept as references behind plain setters, while the message owns the
 * result list and callers change it in place through TripResults. Writing goes through WriteTo
 * into InternalWriteTo and parsing through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom. CalculateSize must follow the write path's null checks so the two agree byte
 * for byte.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.FahrplanAuskunft {

  /// <summary>
  /// A planned trip or multiple planned trips
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TripReply : pb::IMessage<TripReply>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared by every caller through Parser; its factory gives each parse a fresh empty reply to
    /// merge into.
    /// </summary>
    private static readonly pb::MessageParser<TripReply> _parser = new pb::MessageParser<TripReply>(() => new TripReply());
    /// <summary>
    /// Holds fields with tags InternalMergeFrom does not match, so they are written back when the
    /// reply is serialised again; null until one appears.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TripReply> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 15 in the reflection class's message list; the index must match where this
      // message sits in that list.
      get { return global::Dralelin.MaaS.Service.FahrplanAuskunft.FahrplanAuskunftReflection.Descriptor.MessageTypes[15]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "error_message" field.</summary>
    public const int ErrorMessageFieldNumber = 1;
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.ErrorMessage errorMessage_;

    /// <summary>Field number for the "trip_context" field.</summary>
    public const int TripContextFieldNumber = 2;
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.TripContext tripContext_;

    /// <summary>Field number for the "trip_results" field.</summary>
    public const int TripResultsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2. Message entries are never packed, so each result is
    /// written as its own tagged, length-prefixed block and read back with TripResult.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dralelin.MaaS.Service.FahrplanAuskunft.TripResult> _repeated_tripResults_codec
        = pb::FieldCodec.ForMessage(26, global::Dralelin.MaaS.Service.FahrplanAuskunft.TripResult.Parser);
    /// <summary>
    /// Never reassigned outside the copy constructor; it starts empty, and an empty list writes no
    /// bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Dralelin.MaaS.Service.FahrplanAuskunft.TripResult> tripResults_ = new pbc::RepeatedField<global::Dralelin.MaaS.Service.FahrplanAuskunft.TripResult>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TripReply() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TripReply(TripReply other) : this() {
      errorMessage_ = other.errorMessage_ != null ? other.errorMessage_.Clone() : null;
      tripContext_ = other.tripContext_ != null ? other.tripContext_.Clone() : null;
      tripResults_ = other.tripResults_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TripReply Clone() {
      return new TripReply(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.ErrorMessage ErrorMessage {
      get { return errorMessage_; }
      set {
        errorMessage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.TripContext TripContext {
      get { return tripContext_; }
      set {
        tripContext_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Dralelin.MaaS.Service.FahrplanAuskunft.TripResult> TripResults {
      get { return tripResults_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TripReply);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TripReply other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(ErrorMessage, other.ErrorMessage)) return false;
      if (!object.Equals(TripContext, other.TripContext)) return false;
      if(!tripResults_.Equals(other.tripResults_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (errorMessage_ != null) hash ^= ErrorMessage.GetHashCode();
      if (tripContext_ != null) hash ^= TripContext.GetHashCode();
      hash ^= tripResults_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (errorMessage_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ErrorMessage);
      }
      if (tripContext_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TripContext);
      }
      tripResults_.WriteTo(ref output, _repeated_tripResults_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (errorMessage_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ErrorMessage);
      }
      if (tripContext_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TripContext);
      }
      size += tripResults_.CalculateSize(_repeated_tripResults_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TripReply other) {
      if (other == null) {
        return;
      }
      if (other.errorMessage_ != null) {
        if (errorMessage_ == null) {
          ErrorMessage = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ErrorMessage();
        }
        ErrorMessage.MergeFrom(other.ErrorMessage);
      }
      if (other.tripContext_ != null) {
        if (tripContext_ == null) {
          TripContext = new global::Dralelin.MaaS.Service.FahrplanAuskunft.TripContext();
        }
        TripContext.MergeFrom(other.TripContext);
      }
      // Appends other's results after the current ones: 2 existing plus 3 merged gives 5 results,
      // in that order.
      tripResults_.Add(other.tripResults_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Stopping here leaves the end-group tag for the enclosing reader when this message is
        // nested inside a group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unmatched tags, including known fields sent with an unexpected wire type, are kept
            // rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated field 1 merges into the error message read earlier; field 2 below behaves
          // the same way.
          case 10: {
            if (errorMessage_ == null) {
              ErrorMessage = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ErrorMessage();
            }
            input.ReadMessage(ErrorMessage);
            break;
          }
          case 18: {
            if (tripContext_ == null) {
              TripContext = new global::Dralelin.MaaS.Service.FahrplanAuskunft.TripContext();
            }
            input.ReadMessage(TripContext);
            break;
          }
          case 26: {
            // Each occurrence of tag 26 parses one TripResult and appends it, so results keep
            // their order on the wire.
            tripResults_.AddEntriesFrom(ref input, _repeated_tripResults_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
