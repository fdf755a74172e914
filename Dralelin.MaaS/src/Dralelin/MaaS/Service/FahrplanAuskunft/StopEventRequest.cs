/*
 * Holds a stop-event query as a protobuf message: a location, a list of transport kinds, a line
 * filter, an optional result count, a time window, a stop event kind and an optional realtime
 * flag, plus any unrecognised fields read from the wire. Callers fill it through the properties.
 * WriteTo and CalculateSize turn those values into bytes, while Parser and
 * MergeFrom(CodedInputStream) rebuild them, with both directions passing through InternalWriteTo
 * and InternalMergeFrom. Null fields, and the enum at SteUndefined, are left off the wire, so
 * CalculateSize has to test exactly the same conditions as InternalWriteTo.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.FahrplanAuskunft {

  /// <summary>
  /// The debugger shows the JSON text from ToString in place of the bare type name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class StopEventRequest : pb::IMessage<StopEventRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared by every caller through Parser; its factory gives each parse a fresh empty message to
    /// merge into.
    /// </summary>
    private static readonly pb::MessageParser<StopEventRequest> _parser = new pb::MessageParser<StopEventRequest>(() => new StopEventRequest());
    /// <summary>
    /// Holds fields whose tags InternalMergeFrom does not match, so that writing the message again
    /// puts them back unchanged; stays null until the first one is read or merged.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<StopEventRequest> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up by position 16 in the reflection class's message list, so that index
      // has to match this message's place in that list.
      get { return global::Dralelin.MaaS.Service.FahrplanAuskunft.FahrplanAuskunftReflection.Descriptor.MessageTypes[16]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "location" field.</summary>
    public const int LocationFieldNumber = 1;
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.LocationContext location_;

    /// <summary>Field number for the "transport_kinds" field.</summary>
    public const int TransportKindsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), so the enum values are written packed
    /// into one length-delimited block; the two lambdas convert between the enum and its int wire
    /// value.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dralelin.MaaS.Service.FahrplanAuskunft.TransportKind> _repeated_transportKinds_codec
        = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::Dralelin.MaaS.Service.FahrplanAuskunft.TransportKind) x);
    /// <summary>
    /// Never reassigned outside the copy constructor; callers change the list through
    /// TransportKinds instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Dralelin.MaaS.Service.FahrplanAuskunft.TransportKind> transportKinds_ = new pbc::RepeatedField<global::Dralelin.MaaS.Service.FahrplanAuskunft.TransportKind>();

    /// <summary>Field number for the "line_filter" field.</summary>
    public const int LineFilterFieldNumber = 3;
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.LineFilter lineFilter_;

    /// <summary>Field number for the "number_of_results" field.</summary>
    public const int NumberOfResultsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2: the number travels inside a wrapper message, which lets
    /// null mean not sent and keeps an explicit 0 distinct from absent.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_numberOfResults_codec = pb::FieldCodec.ForStructWrapper<int>(34);
    private int? numberOfResults_;

    /// <summary>Field number for the "time_window" field.</summary>
    public const int TimeWindowFieldNumber = 5;
    private global::Google.Protobuf.WellKnownTypes.Duration timeWindow_;

    /// <summary>Field number for the "stop_event_type" field.</summary>
    public const int StopEventTypeFieldNumber = 6;
    /// <summary>
    /// Starts at SteUndefined, the value that InternalWriteTo, CalculateSize, MergeFrom and
    /// GetHashCode all treat as not set.
    /// </summary>
    private global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind stopEventType_ = global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind.SteUndefined;

    /// <summary>Field number for the "include_realtime_data" field.</summary>
    public const int IncludeRealtimeDataFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 (7 &lt;&lt; 3 | 2), a bool wrapper message, so null, false and true are
    /// three separate states.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_includeRealtimeData_codec = pb::FieldCodec.ForStructWrapper<bool>(58);
    private bool? includeRealtimeData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StopEventRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StopEventRequest(StopEventRequest other) : this() {
      location_ = other.location_ != null ? other.location_.Clone() : null;
      transportKinds_ = other.transportKinds_.Clone();
      lineFilter_ = other.lineFilter_ != null ? other.lineFilter_.Clone() : null;
      NumberOfResults = other.NumberOfResults;
      timeWindow_ = other.timeWindow_ != null ? other.timeWindow_.Clone() : null;
      stopEventType_ = other.stopEventType_;
      IncludeRealtimeData = other.IncludeRealtimeData;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StopEventRequest Clone() {
      return new StopEventRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.LocationContext Location {
      get { return location_; }
      // Stores the reference as given, with no copy or check; null clears the field, so it is
      // skipped on write and left out of the hash. LineFilter and TimeWindow behave the same way.
      set {
        location_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Dralelin.MaaS.Service.FahrplanAuskunft.TransportKind> TransportKinds {
      get { return transportKinds_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.LineFilter LineFilter {
      get { return lineFilter_; }
      set {
        lineFilter_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? NumberOfResults {
      get { return numberOfResults_; }
      set {
        numberOfResults_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Duration TimeWindow {
      get { return timeWindow_; }
      set {
        timeWindow_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind StopEventType {
      get { return stopEventType_; }
      set {
        stopEventType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? IncludeRealtimeData {
      get { return includeRealtimeData_; }
      set {
        includeRealtimeData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as StopEventRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(StopEventRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Location, other.Location)) return false;
      if(!transportKinds_.Equals(other.transportKinds_)) return false;
      if (!object.Equals(LineFilter, other.LineFilter)) return false;
      // Lifted nullable comparison: null equals only null, so an absent count differs from an
      // explicit 0.
      if (NumberOfResults != other.NumberOfResults) return false;
      if (!object.Equals(TimeWindow, other.TimeWindow)) return false;
      if (StopEventType != other.StopEventType) return false;
      if (IncludeRealtimeData != other.IncludeRealtimeData) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (location_ != null) hash ^= Location.GetHashCode();
      hash ^= transportKinds_.GetHashCode();
      if (lineFilter_ != null) hash ^= LineFilter.GetHashCode();
      if (numberOfResults_ != null) hash ^= NumberOfResults.GetHashCode();
      if (timeWindow_ != null) hash ^= TimeWindow.GetHashCode();
      if (StopEventType != global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind.SteUndefined) hash ^= StopEventType.GetHashCode();
      if (includeRealtimeData_ != null) hash ^= IncludeRealtimeData.GetHashCode();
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
      if (location_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Location);
      }
      transportKinds_.WriteTo(ref output, _repeated_transportKinds_codec);
      if (lineFilter_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(LineFilter);
      }
      if (numberOfResults_ != null) {
        _single_numberOfResults_codec.WriteTagAndValue(ref output, NumberOfResults);
      }
      if (timeWindow_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(TimeWindow);
      }
      if (StopEventType != global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind.SteUndefined) {
        output.WriteRawTag(48);
        output.WriteEnum((int) StopEventType);
      }
      if (includeRealtimeData_ != null) {
        _single_includeRealtimeData_codec.WriteTagAndValue(ref output, IncludeRealtimeData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (location_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Location);
      }
      size += transportKinds_.CalculateSize(_repeated_transportKinds_codec);
      if (lineFilter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LineFilter);
      }
      if (numberOfResults_ != null) {
        size += _single_numberOfResults_codec.CalculateSizeWithTag(NumberOfResults);
      }
      if (timeWindow_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TimeWindow);
      }
      if (StopEventType != global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind.SteUndefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StopEventType);
      }
      if (includeRealtimeData_ != null) {
        size += _single_includeRealtimeData_codec.CalculateSizeWithTag(IncludeRealtimeData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(StopEventRequest other) {
      if (other == null) {
        return;
      }
      if (other.location_ != null) {
        if (location_ == null) {
          Location = new global::Dralelin.MaaS.Service.FahrplanAuskunft.LocationContext();
        }
        Location.MergeFrom(other.Location);
      }
      // Appends, so merging the same message twice duplicates its transport kinds.
      transportKinds_.Add(other.transportKinds_);
      if (other.lineFilter_ != null) {
        if (lineFilter_ == null) {
          LineFilter = new global::Dralelin.MaaS.Service.FahrplanAuskunft.LineFilter();
        }
        LineFilter.MergeFrom(other.LineFilter);
      }
      if (other.numberOfResults_ != null) {
        // A set count is not overwritten by 0: with this at 5 and other at 0 the result stays 5,
        // while with this null and other 0 it becomes 0; any non-zero value in other wins.
        if (numberOfResults_ == null || other.NumberOfResults != 0) {
          NumberOfResults = other.NumberOfResults;
        }
      }
      if (other.timeWindow_ != null) {
        if (timeWindow_ == null) {
          TimeWindow = new global::Google.Protobuf.WellKnownTypes.Duration();
        }
        TimeWindow.MergeFrom(other.TimeWindow);
      }
      // Only a kind other than SteUndefined replaces the current one, so other never clears it.
      if (other.StopEventType != global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind.SteUndefined) {
        StopEventType = other.StopEventType;
      }
      if (other.includeRealtimeData_ != null) {
        // Same rule as the count: an existing value is kept when other holds false, so true merged
        // with false stays true.
        if (includeRealtimeData_ == null || other.IncludeRealtimeData != false) {
          IncludeRealtimeData = other.IncludeRealtimeData;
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
      while ((tag = input.ReadTag()) != 0) {
        // Stopping here leaves the end-group tag for the enclosing reader when this message is
        // nested inside a group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unmatched tags are stored rather than dropped, including known field numbers sent
            // with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated field 1 is merged into the Location read earlier instead of replacing it.
          case 10: {
            if (location_ == null) {
              Location = new global::Dralelin.MaaS.Service.FahrplanAuskunft.LocationContext();
            }
            input.ReadMessage(Location);
            break;
          }
          // Accepts both the packed form (18) and one varint per entry (16, field 2 with wire type
          // 0); either way the values are appended.
          case 18:
          case 16: {
            transportKinds_.AddEntriesFrom(ref input, _repeated_transportKinds_codec);
            break;
          }
          case 26: {
            if (lineFilter_ == null) {
              LineFilter = new global::Dralelin.MaaS.Service.FahrplanAuskunft.LineFilter();
            }
            input.ReadMessage(LineFilter);
            break;
          }
          case 34: {
            int? value = _single_numberOfResults_codec.Read(ref input);
            // Same rule as MergeFrom: a decoded 0 does not overwrite a count already read, but
            // does fill an empty one.
            if (numberOfResults_ == null || value != 0) {
              NumberOfResults = value;
            }
            break;
          }
          case 42: {
            if (timeWindow_ == null) {
              TimeWindow = new global::Google.Protobuf.WellKnownTypes.Duration();
            }
            input.ReadMessage(TimeWindow);
            break;
          }
          case 48: {
            // Unlike MergeFrom, an explicit SteUndefined on the wire is assigned here. The int is
            // cast without a range check, so numbers outside the enum's named values are kept as
            // they are.
            StopEventType = (global::Dralelin.MaaS.Service.FahrplanAuskunft.StopEventKind) input.ReadEnum();
            break;
          }
          case 58: {
            bool? value = _single_includeRealtimeData_codec.Read(ref input);
            if (includeRealtimeData_ == null || value != false) {
              IncludeRealtimeData = value;
            }
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
