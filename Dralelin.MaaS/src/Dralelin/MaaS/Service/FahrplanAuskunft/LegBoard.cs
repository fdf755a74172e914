/*
 * Models one boarding stop of a leg as a protobuf message: stop reference and name as plain
 * strings, plus an optional planned bay, departure ServiceCall and sequence number. Bytes come in
 * through Parser or MergeFrom(CodedInputStream), which reach InternalMergeFrom to route each wire
 * tag to a field. They go out through WriteTo, which reaches InternalWriteTo, and CalculateSize
 * must count exactly the bytes InternalWriteTo emits. The bay and sequence number use wrapper
 * codecs, so null means absent while "" or 0 is still written. Unrecognised tags are kept in
 * _unknownFields and written back, so they survive a parse-and-reserialize round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.FahrplanAuskunft {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LegBoard : pb::IMessage<LegBoard>
  ,     pb::IBufferMessage
  {

    /// <summary>
    /// One instance serves all callers; its factory yields an empty LegBoard that parsing then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<LegBoard> _parser = new pb::MessageParser<LegBoard>(() => new LegBoard());
    /// <summary>
    /// Holds input fields whose tags have no case in InternalMergeFrom. It stays null until the
    /// first such field arrives, which is why writing, sizing and hashing check it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<LegBoard> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up by its position in the FahrplanAuskunftReflection file descriptor's
      // message list, so this index has to stay in step with that list.
      get { return global::Dralelin.MaaS.Service.FahrplanAuskunft.FahrplanAuskunftReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegBoard() {
      OnConstruction();
    }

    /// <summary>
    /// Partial hook with no body here; it runs for both constructors because the copy constructor
    /// chains to this().
    /// </summary>
    partial void OnConstruction();

    /// <summary>
    /// Strings are shared by reference, since .NET strings are immutable, while the ServiceCall and
    /// the unknown fields are cloned so that edits to the copy do not reach the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegBoard(LegBoard other) : this() {
      stopPointRef_ = other.stopPointRef_;
      stopPointName_ = other.stopPointName_;
      PlannedBay = other.PlannedBay;
      serviceDeparture_ = other.serviceDeparture_ != null ? other.serviceDeparture_.Clone() : null;
      StopSeqNumber = other.StopSeqNumber;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegBoard Clone() {
      return new LegBoard(this);
    }

    /// <summary>Field number for the "stop_point_ref" field.</summary>
    public const int StopPointRefFieldNumber = 1;
    /// <summary>
    /// Starts as "" and the setter rejects null, so the Length checks elsewhere need no null test;
    /// "" counts as unset and is not serialized.
    /// </summary>
    private string stopPointRef_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StopPointRef {
      get { return stopPointRef_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so clearing this field means
        // assigning "".
        stopPointRef_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "stop_point_name" field.</summary>
    public const int StopPointNameFieldNumber = 2;
    private string stopPointName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StopPointName {
      get { return stopPointName_; }
      set {
        stopPointName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "planned_bay" field.</summary>
    public const int PlannedBayFieldNumber = 3;
    /// <summary>
    /// Null means no bay was set; any string, including "", counts as present and is written.
    /// </summary>
    private string plannedBay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PlannedBay {
      get { return plannedBay_; }
      set {
        plannedBay_ = value;
      }
    }

    /// <summary>Field number for the "service_departure" field.</summary>
    public const int ServiceDepartureFieldNumber = 4;
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall serviceDeparture_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall ServiceDeparture {
      get { return serviceDeparture_; }
      set {
        serviceDeparture_ = value;
      }
    }

    /// <summary>Field number for the "stop_seq_number" field.</summary>
    public const int StopSeqNumberFieldNumber = 5;
    /// <summary>
    /// Null marks the number as absent; 0 is a present value distinct from null.
    /// </summary>
    private int? stopSeqNumber_;
    /// <summary>
    ///Position in Sequence
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? StopSeqNumber {
      get { return stopSeqNumber_; }
      set {
        stopSeqNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as LegBoard);
    }

    /// <summary>
    /// Short-circuits on null and on the same reference, then compares field by field with null
    /// significant. A null PlannedBay differs from "", and a null StopSeqNumber differs from 0
    /// under the lifted != operator.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(LegBoard other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StopPointRef != other.StopPointRef) return false;
      if (StopPointName != other.StopPointName) return false;
      if (PlannedBay != other.PlannedBay) return false;
      if (!object.Equals(ServiceDeparture, other.ServiceDeparture)) return false;
      if (StopSeqNumber != other.StopSeqNumber) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs, starting from 1, only the fields that would be serialized, so messages that Equals
      // treats as equal get equal hashes.
      int hash = 1;
      if (StopPointRef.Length != 0) hash ^= StopPointRef.GetHashCode();
      if (StopPointName.Length != 0) hash ^= StopPointName.GetHashCode();
      if (plannedBay_ != null) hash ^= PlannedBay.GetHashCode();
      if (serviceDeparture_ != null) hash ^= ServiceDeparture.GetHashCode();
      if (stopSeqNumber_ != null) hash ^= StopSeqNumber.GetHashCode();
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

    /// <summary>
    /// Writes present fields in ascending field-number order, then the kept unknown fields. Each
    /// raw tag is (field number &lt;&lt; 3) | wire type, so 10 is field 1, 18 is field 2 and 34 is
    /// field 4, all length-delimited (type 2).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (StopPointRef.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(StopPointRef);
      }
      if (StopPointName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(StopPointName);
      }
      if (plannedBay_ != null) {
        // The codec writes the bay as a nested wrapper message under tag 26, so an empty bay still
        // produces bytes and reads back as "" rather than null.
        _single_plannedBay_codec.WriteTagAndValue(ref output, PlannedBay);
      }
      if (serviceDeparture_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ServiceDeparture);
      }
      if (stopSeqNumber_ != null) {
        _single_stopSeqNumber_codec.WriteTagAndValue(ref output, StopSeqNumber);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Its conditions mirror InternalWriteTo one for one; if they drift apart, the length prefixes
    /// computed from this size stop matching the bytes written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (StopPointRef.Length != 0) {
        // One tag byte, since field numbers below 16 fit in one varint byte, plus the length
        // prefix and the UTF-8 bytes; "AB" costs 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StopPointRef);
      }
      if (StopPointName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StopPointName);
      }
      if (plannedBay_ != null) {
        size += _single_plannedBay_codec.CalculateSizeWithTag(PlannedBay);
      }
      if (serviceDeparture_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServiceDeparture);
      }
      if (stopSeqNumber_ != null) {
        size += _single_stopSeqNumber_codec.CalculateSizeWithTag(StopSeqNumber);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Set fields in other overwrite this one, unset fields leave it alone, and a null other does
    /// nothing. Plain strings count as set only when non-empty, so merging a StopPointName of ""
    /// keeps the current name.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(LegBoard other) {
      if (other == null) {
        return;
      }
      if (other.StopPointRef.Length != 0) {
        StopPointRef = other.StopPointRef;
      }
      if (other.StopPointName.Length != 0) {
        StopPointName = other.StopPointName;
      }
      if (other.plannedBay_ != null) {
        // The incoming bay wins when this side has none or when it is non-empty. With this "B2"
        // and other "" the result stays "B2"; with this null and other "" it becomes "".
        if (plannedBay_ == null || other.PlannedBay != "") {
          PlannedBay = other.PlannedBay;
        }
      }
      if (other.serviceDeparture_ != null) {
        if (serviceDeparture_ == null) {
          ServiceDeparture = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall();
        }
        // Merges into the existing ServiceCall instead of replacing it, so departure fields set
        // only on this side survive.
        ServiceDeparture.MergeFrom(other.ServiceDeparture);
      }
      if (other.stopSeqNumber_ != null) {
        if (stopSeqNumber_ == null || other.StopSeqNumber != 0) {
          StopSeqNumber = other.StopSeqNumber;
        }
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag without a case, including a known field number sent with an unexpected wire
            // type, is stored as unknown rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            StopPointRef = input.ReadString();
            break;
          }
          case 18: {
            StopPointName = input.ReadString();
            break;
          }
          case 26: {
            string value = _single_plannedBay_codec.Read(ref input);
            // Same rule as in MergeFrom(LegBoard): a decoded "" does not overwrite a bay read
            // earlier from the stream.
            if (plannedBay_ == null || value != "") {
              PlannedBay = value;
            }
            break;
          }
          case 34: {
            // When tag 34 occurs more than once, later occurrences merge into the same
            // ServiceCall.
            if (serviceDeparture_ == null) {
              ServiceDeparture = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall();
            }
            input.ReadMessage(ServiceDeparture);
            break;
          }
          case 42: {
            int? value = _single_stopSeqNumber_codec.Read(ref input);
            if (stopSeqNumber_ == null || value != 0) {
              StopSeqNumber = value;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// The numbers are full tags, not field numbers: 26 = (3 &lt;&lt; 3) | 2 and 42 = (5 &lt;&lt;
    /// 3) | 2. Both optional fields travel as length-delimited wrapper messages, and the numbers
    /// must equal the matching cases in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_plannedBay_codec = pb::FieldCodec.ForClassWrapper<string>(26);
    private static readonly pb::FieldCodec<int?> _single_stopSeqNumber_codec = pb::FieldCodec.ForStructWrapper<int>(42);
  }

}

#endregion Designer generated code
