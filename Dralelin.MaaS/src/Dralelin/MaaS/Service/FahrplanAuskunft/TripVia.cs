/*
 * Represents one via point of a trip as a protobuf message and converts it to and from the binary
 * wire format. The via stop is a oneof: StopPlaceRef and StopPointRef share the viaStop_ slot, and
 * viaStopCase_ records which one, if any, it holds. LocationName is a nullable wrapper field whose
 * null means absent, while DwellTime is a plain string that is left off the wire when empty.
 * Writing goes from WriteTo to InternalWriteTo, with CalculateSize mirroring its conditions.
 * Reading goes through the shared parser or MergeFrom to InternalMergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.FahrplanAuskunft {

  /// <summary>
  /// The debugger shows the message through ToString, which gives its JSON diagnostic form.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TripVia : pb::IMessage<TripVia>
    , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TripVia> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position among the message types in the
      // FahrplanAuskunftBaseReflection descriptor, so it has to match that declaration order.
      get { return global::Dralelin.MaaS.Service.FahrplanAuskunft.FahrplanAuskunftBaseReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TripVia() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TripVia(TripVia other) : this() {
      locationName_ = other.locationName_;
      dwellTime_ = other.dwellTime_;
      // The oneof is copied through its setters so that the case is set along with the value; when
      // the source case is None nothing is assigned and the copy stays None.
      switch (other.ViaStopCase) {
        case ViaStopOneofCase.StopPlaceRef:
          StopPlaceRef = other.StopPlaceRef;
          break;
        case ViaStopOneofCase.StopPointRef:
          StopPointRef = other.StopPointRef;
          break;
      }

      // Unknown fields are cloned rather than shared, so later merges into the copy leave the
      // source's set untouched.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TripVia Clone() {
      return new TripVia(this);
    }

    /// <summary>Field number for the "StopPlaceRef" field.</summary>
    public const int StopPlaceRefFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StopPlaceRef {
      // Returns an empty string whenever the oneof holds StopPointRef or nothing, so an empty
      // result does not show whether this field was set; HasStopPlaceRef tells that apart.
      get { return HasStopPlaceRef ? (string) viaStop_ : ""; }
      set {
        // CheckNotNull rejects null with an exception. Any other value, even an empty one,
        // switches the oneof to this case and discards a StopPointRef held before.
        viaStop_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        viaStopCase_ = ViaStopOneofCase.StopPlaceRef;
      }
    }
    /// <summary>Gets whether the "StopPlaceRef" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStopPlaceRef {
      get { return viaStopCase_ == ViaStopOneofCase.StopPlaceRef; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "StopPlaceRef"</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStopPlaceRef() {
      // Clears only when this case is active, so calling it while StopPointRef is set leaves
      // StopPointRef in place.
      if (HasStopPlaceRef) {
        ClearViaStop();
      }
    }

    /// <summary>Field number for the "StopPointRef" field.</summary>
    public const int StopPointRefFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StopPointRef {
      get { return HasStopPointRef ? (string) viaStop_ : ""; }
      set {
        viaStop_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        viaStopCase_ = ViaStopOneofCase.StopPointRef;
      }
    }
    /// <summary>Gets whether the "StopPointRef" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStopPointRef {
      get { return viaStopCase_ == ViaStopOneofCase.StopPointRef; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "StopPointRef"</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStopPointRef() {
      if (HasStopPointRef) {
        ClearViaStop();
      }
    }

    /// <summary>Field number for the "LocationName" field.</summary>
    public const int LocationNameFieldNumber = 3;
    /// <summary>
    /// No empty default and no null check: null means the wrapper field is absent, and an empty
    /// string counts as a present value that is still written.
    /// </summary>
    private string locationName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string LocationName {
      get { return locationName_; }
      set {
        locationName_ = value;
      }
    }

    /// <summary>Field number for the "DwellTime" field.</summary>
    public const int DwellTimeFieldNumber = 4;
    /// <summary>
    /// Defaults to empty, and empty is treated as unset: it is not written, not hashed, and does
    /// not overwrite a value during a merge.
    /// </summary>
    private string dwellTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DwellTime {
      get { return dwellTime_; }
      set {
        dwellTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Holds the string of whichever oneof member is active, and is null when viaStopCase_ is None.
    /// </summary>
    private object viaStop_;
    /// <summary>Enum of possible cases for the "ViaStop" oneof.</summary>
    public enum ViaStopOneofCase {
      None = 0,
      StopPlaceRef = 1,
      StopPointRef = 2,
    }
    private ViaStopOneofCase viaStopCase_ = ViaStopOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ViaStopOneofCase ViaStopCase {
      get { return viaStopCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearViaStop() {
      // Resets the case and the stored value together, so neither getter can return a stale string
      // afterwards.
      viaStopCase_ = ViaStopOneofCase.None;
      viaStop_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TripVia);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TripVia other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both getters return empty for an inactive case, so the case comparison below is needed. A
      // message with StopPlaceRef set to empty and one with no via stop pass both getter checks
      // and differ only there.
      if (StopPlaceRef != other.StopPlaceRef) return false;
      if (StopPointRef != other.StopPointRef) return false;
      if (LocationName != other.LocationName) return false;
      if (DwellTime != other.DwellTime) return false;
      if (ViaStopCase != other.ViaStopCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasStopPlaceRef) hash ^= StopPlaceRef.GetHashCode();
      if (HasStopPointRef) hash ^= StopPointRef.GetHashCode();
      if (locationName_ != null) hash ^= LocationName.GetHashCode();
      if (DwellTime.Length != 0) hash ^= DwellTime.GetHashCode();
      // Mixing in the case number separates messages that differ only in case, as in the Equals
      // example: the StopPlaceRef case XORs in 1, while None XORs in 0.
      hash ^= (int) viaStopCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order. Each tag is the field number shifted left by
      // three plus wire type 2 for length-delimited data, so field 1 gives 10, field 2 gives 18
      // and field 4 gives 34.
      if (HasStopPlaceRef) {
        output.WriteRawTag(10);
        output.WriteString(StopPlaceRef);
      }
      if (HasStopPointRef) {
        output.WriteRawTag(18);
        output.WriteString(StopPointRef);
      }
      if (locationName_ != null) {
        // The wrapper codec writes the tag and the value wrapped as a nested message. It is
        // reached whenever LocationName is not null, so an empty string is still emitted.
        _single_locationName_codec.WriteTagAndValue(ref output, LocationName);
      }
      if (DwellTime.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DwellTime);
      }
      if (_unknownFields != null) {
        // Unknown fields kept from parsing are written after the known ones, so data from fields
        // this class does not declare survives a round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each check must match one in InternalWriteTo so that the computed size equals the bytes
      // written. The 1 added per string is its one-byte tag, and ComputeStringSize counts the
      // length prefix plus the UTF-8 bytes.
      int size = 0;
      if (HasStopPlaceRef) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StopPlaceRef);
      }
      if (HasStopPointRef) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StopPointRef);
      }
      if (locationName_ != null) {
        size += _single_locationName_codec.CalculateSizeWithTag(LocationName);
      }
      if (DwellTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DwellTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TripVia other) {
      if (other == null) {
        return;
      }
      if (other.locationName_ != null) {
        // An incoming value replaces ours unless it is empty and ours is already set. With ours
        // "A" and theirs "", ours stays "A"; with ours null and theirs "", ours becomes "".
        if (locationName_ == null || other.LocationName != "") {
          LocationName = other.LocationName;
        }
      }
      if (other.DwellTime.Length != 0) {
        DwellTime = other.DwellTime;
      }
      // A set oneof in the source overrides whatever case this message holds, even the other
      // member; a source with None leaves this message's via stop as it is.
      switch (other.ViaStopCase) {
        case ViaStopOneofCase.StopPlaceRef:
          StopPlaceRef = other.StopPlaceRef;
          break;
        case ViaStopOneofCase.StopPointRef:
          StopPointRef = other.StopPointRef;
          break;
      }

      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 is an end-group marker, where this message stops reading instead of treating
        // it as a field.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Tags not listed below are stored rather than dropped, so InternalWriteTo can write
              // them back out.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Later occurrences overwrite earlier ones, so when both oneof members appear in the
              // input, the last one read wins.
              StopPlaceRef = input.ReadString();
              break;
            }
            case 18: {
              StopPointRef = input.ReadString();
              break;
            }
            case 26: {
              string value = _single_locationName_codec.Read(ref input);
              // Applies the same rule as MergeFrom: an empty wrapper value does not replace a
              // value already read.
              if (locationName_ == null || value != "") {
                LocationName = value;
              }
              break;
            }
            case 34: {
              DwellTime = input.ReadString();
              break;
            }
        }
      }
    }

    /// <summary>
    /// Supplies empty messages for the parser to fill through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<TripVia> _parser = new pb::MessageParser<TripVia>(() => new TripVia());
    /// <summary>
    /// Tag 26 is field 3 with wire type 2; ForClassWrapper encodes the string inside a wrapper
    /// message, so null can stand for an absent value.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_locationName_codec = pb::FieldCodec.ForClassWrapper<string>(26);
  }

}

#endregion Designer generated code
