/*
 * Models a stop that a leg passes through as a protobuf message: stop reference and name, an
 * optional planned bay, separate optional arrival and departure ServiceCalls, and an optional
 * sequence number. Parsing enters through Parser or MergeFrom(CodedInputStream) and ends in
 * InternalMergeFrom, which switches on each wire tag. Serialization goes WriteTo to
 * InternalWriteTo, and CalculateSize has to agree with it byte for byte. Bay and sequence number
 * are wrapper-encoded, so absence (null) is kept apart from "" or 0. Unrecognised fields are
 * collected in _unknownFields and emitted again on write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.FahrplanAuskunft {

  /// <summary>
  ///Durchreisenden Serviceteil
  ///
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LegIntermediate : pb::IMessage<LegIntermediate>
  ,     pb::IBufferMessage
  {

    /// <summary>
    /// Its factory builds an empty LegIntermediate for each parse, which the parser then populates.
    /// </summary>
    private static readonly pb::MessageParser<LegIntermediate> _parser = new pb::MessageParser<LegIntermediate>(() => new LegIntermediate());
    /// <summary>
    /// Null until an unrecognised field is read; Clone and MergeFrom go through the static
    /// UnknownFieldSet helpers, while the other uses test it for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<LegIntermediate> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 28 selects this message from the FahrplanAuskunftReflection descriptor's message
      // list by position.
      get { return global::Dralelin.MaaS.Service.FahrplanAuskunft.FahrplanAuskunftReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegIntermediate() {
      OnConstruction();
    }

    /// <summary>
    /// Partial extension point with no body here; both constructors reach it, the copy constructor
    /// through : this().
    /// </summary>
    partial void OnConstruction();

    /// <summary>
    /// Arrival and departure are each cloned when present, so the copy and the source never share a
    /// ServiceCall; null stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegIntermediate(LegIntermediate other) : this() {
      stopPointRef_ = other.stopPointRef_;
      stopPointName_ = other.stopPointName_;
      PlannedBay = other.PlannedBay;
      serviceArrival_ = other.serviceArrival_ != null ? other.serviceArrival_.Clone() : null;
      serviceDeparture_ = other.serviceDeparture_ != null ? other.serviceDeparture_.Clone() : null;
      // Copying the int? keeps "absent" (null) apart from an explicit 0.
      StopSeqNumber = other.StopSeqNumber;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegIntermediate Clone() {
      return new LegIntermediate(this);
    }

    /// <summary>Field number for the "stop_point_ref" field.</summary>
    public const int StopPointRefFieldNumber = 1;
    /// <summary>
    /// Never null because of the setter's check; "" is the unset state, so it is neither written
    /// nor merged over other values.
    /// </summary>
    private string stopPointRef_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StopPointRef {
      get { return stopPointRef_; }
      set {
        // Throws ArgumentNullException on null, so use "" to clear the reference.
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
    /// Null means absent; "" is a present value and is still serialized.
    /// </summary>
    private string plannedBay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PlannedBay {
      get { return plannedBay_; }
      set {
        plannedBay_ = value;
      }
    }

    /// <summary>Field number for the "service_arrival" field.</summary>
    public const int ServiceArrivalFieldNumber = 4;
    /// <summary>
    /// Field 4 here, and its tag 34 is the one LegBoard uses for its departure. Null means no
    /// arrival call was sent.
    /// </summary>
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall serviceArrival_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall ServiceArrival {
      get { return serviceArrival_; }
      set {
        serviceArrival_ = value;
      }
    }

    /// <summary>Field number for the "service_departure" field.</summary>
    public const int ServiceDepartureFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 42, unlike LegBoard where departure is field 4.
    /// </summary>
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall serviceDeparture_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall ServiceDeparture {
      get { return serviceDeparture_; }
      set {
        serviceDeparture_ = value;
      }
    }

    /// <summary>Field number for the "stop_seq_number" field.</summary>
    public const int StopSeqNumberFieldNumber = 6;
    /// <summary>
    /// Null means the sequence number is absent; 0 is a distinct present value.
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
      return Equals(other as LegIntermediate);
    }

    /// <summary>
    /// Returns false for null and true for the same instance, then checks each field in turn.
    /// PlannedBay null against "" is unequal, StopSeqNumber null against 0 is unequal, and each
    /// ServiceCall goes through object.Equals, where two nulls match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(LegIntermediate other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StopPointRef != other.StopPointRef) return false;
      if (StopPointName != other.StopPointName) return false;
      if (PlannedBay != other.PlannedBay) return false;
      if (!object.Equals(ServiceArrival, other.ServiceArrival)) return false;
      if (!object.Equals(ServiceDeparture, other.ServiceDeparture)) return false;
      if (StopSeqNumber != other.StopSeqNumber) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XOR of the hashes of the serialized fields only, seeded with 1. Skipping "" strings and null
    /// wrappers or calls keeps hashing consistent with Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (StopPointRef.Length != 0) hash ^= StopPointRef.GetHashCode();
      if (StopPointName.Length != 0) hash ^= StopPointName.GetHashCode();
      if (plannedBay_ != null) hash ^= PlannedBay.GetHashCode();
      if (serviceArrival_ != null) hash ^= ServiceArrival.GetHashCode();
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
    /// Emits fields in field-number order. Tags 10, 18, 34 and 42 are fields 1, 2, 4 and 5 with
    /// wire type 2, computed as (number &lt;&lt; 3) | 2. Unknown fields follow last.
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
        // Writes tag 26 and a nested wrapper message, so "" is preserved on the wire and not
        // confused with an absent bay.
        _single_plannedBay_codec.WriteTagAndValue(ref output, PlannedBay);
      }
      if (serviceArrival_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ServiceArrival);
      }
      if (serviceDeparture_ != null) {
        // Departure is checked independently of arrival, so a message can carry either call, both,
        // or neither.
        output.WriteRawTag(42);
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
    /// Must test the same conditions as InternalWriteTo, because nested-message length prefixes are
    /// taken from this number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (StopPointRef.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StopPointRef);
      }
      if (StopPointName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StopPointName);
      }
      if (plannedBay_ != null) {
        size += _single_plannedBay_codec.CalculateSizeWithTag(PlannedBay);
      }
      if (serviceArrival_ != null) {
        // 1 byte for tag 34 plus ComputeMessageSize, which covers the length prefix and the
        // ServiceCall body; a ServiceCall whose body is 5 bytes adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServiceArrival);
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
    /// Fields that are set in other replace this one's; a null other is a no-op. A StopPointRef of
    /// "" in other is treated as unset and leaves the current reference untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(LegIntermediate other) {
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
        // The incoming bay is taken if this side has none or it is non-empty, so other ""
        // overwrites a null bay but not "Gleis 3".
        if (plannedBay_ == null || other.PlannedBay != "") {
          PlannedBay = other.PlannedBay;
        }
      }
      // Each ServiceCall is merged recursively, creating an empty one first when missing, so
      // existing sub-fields not set in other survive.
      if (other.serviceArrival_ != null) {
        if (serviceArrival_ == null) {
          ServiceArrival = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall();
        }
        ServiceArrival.MergeFrom(other.ServiceArrival);
      }
      if (other.serviceDeparture_ != null) {
        if (serviceDeparture_ == null) {
          ServiceDeparture = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall();
        }
        ServiceDeparture.MergeFrom(other.ServiceDeparture);
      }
      if (other.stopSeqNumber_ != null) {
        // Same rule for the number: with this 7 and other 0 the value stays 7, while with this
        // null and other 0 it becomes 0.
        if (stopSeqNumber_ == null || other.StopSeqNumber != 0) {
          StopSeqNumber = other.StopSeqNumber;
        }
      }
      // Keeps the unrecognised data from both sides.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A zero tag marks the end of the input or of the enclosing length-limited region.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags with no case, such as a new field number or a known one with a different wire
            // type, are kept verbatim instead of raising an error.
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
            // A decoded "" only fills a bay that is still null, matching
            // MergeFrom(LegIntermediate).
            if (plannedBay_ == null || value != "") {
              PlannedBay = value;
            }
            break;
          }
          case 34: {
            // Repeated tag-34 occurrences merge into one arrival ServiceCall rather than the last
            // one replacing it.
            if (serviceArrival_ == null) {
              ServiceArrival = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall();
            }
            input.ReadMessage(ServiceArrival);
            break;
          }
          case 42: {
            if (serviceDeparture_ == null) {
              ServiceDeparture = new global::Dralelin.MaaS.Service.FahrplanAuskunft.ServiceCall();
            }
            input.ReadMessage(ServiceDeparture);
            break;
          }
          case 50: {
            int? value = _single_stopSeqNumber_codec.Read(ref input);
            // A decoded 0 only fills an absent number; a non-zero value replaces any earlier one.
            if (stopSeqNumber_ == null || value != 0) {
              StopSeqNumber = value;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Tags passed here are complete: 26 = (3 &lt;&lt; 3) | 2 for the bay and 50 = (6 &lt;&lt; 3) |
    /// 2 for the sequence number. They must agree with the cases 26 and 50 in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_plannedBay_codec = pb::FieldCodec.ForClassWrapper<string>(26);
    private static readonly pb::FieldCodec<int?> _single_stopSeqNumber_codec = pb::FieldCodec.ForStructWrapper<int>(50);
  }

}

#endregion Designer generated code
