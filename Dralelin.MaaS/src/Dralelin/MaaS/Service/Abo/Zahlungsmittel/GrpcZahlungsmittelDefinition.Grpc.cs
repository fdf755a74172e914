/*
 * Defines a protobuf message carrying three SEPA payment fields (bank name, BIC, IBAN) as strings,
 * with the copy, equality, sizing, serialization and parsing members the Google.Protobuf runtime
 * needs. Writing goes through WriteTo into the buffer-based InternalWriteTo, and reading goes
 * through MergeFrom(CodedInputStream) into InternalMergeFrom. CalculateSize must match exactly
 * what InternalWriteTo emits, because the runtime uses it to reserve space and write length
 * prefixes. A field left at the empty string counts as unset: it is skipped when writing, sizing,
 * hashing and merging.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Dralelin.Maas.Service.Abo.Zahlungsmittel {
  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class ProtoZahlungsmittelSepa : pb::IMessage<ProtoZahlungsmittelSepa>
      , pb::IBufferMessage
      {
    /// <summary>
    /// The factory lambda gives each parse a fresh, empty instance to merge into.
    /// </summary>
    private static readonly pb::MessageParser<ProtoZahlungsmittelSepa> _parser = new pb::MessageParser<ProtoZahlungsmittelSepa>(() => new ProtoZahlungsmittelSepa());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ProtoZahlungsmittelSepa> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects the third message type of the file's reflection descriptor, so it depends
      // on declaration order in that descriptor.
      get { return global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ZahlungsmittelReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProtoZahlungsmittelSepa() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProtoZahlungsmittelSepa(ProtoZahlungsmittelSepa other) : this() {
      bankname_ = other.bankname_;
      bic_ = other.bic_;
      iban_ = other.iban_;
      // Strings are immutable and can be shared, but the unknown-field set is cloned so that later
      // merges into the copy do not change the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProtoZahlungsmittelSepa Clone() {
      return new ProtoZahlungsmittelSepa(this);
    }

    /// <summary>Field number for the "bankname" field.</summary>
    public const int BanknameFieldNumber = 1;
    private string bankname_ = "";
    /// <summary>
    /// Bankname.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Bankname {
      get { return bankname_; }
      set {
        // A null value throws an ArgumentNullException, so the string fields are never null and
        // the Length checks elsewhere cannot fail on null.
        bankname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "bic" field.</summary>
    public const int BicFieldNumber = 2;
    private string bic_ = "";
    /// <summary>
    /// BIC.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Bic {
      get { return bic_; }
      set {
        bic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "iban" field.</summary>
    public const int IbanFieldNumber = 3;
    private string iban_ = "";
    /// <summary>
    /// IBAN.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Iban {
      get { return iban_; }
      set {
        iban_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ProtoZahlungsmittelSepa);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ProtoZahlungsmittelSepa other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String inequality here is ordinal, so differences in case or in Unicode normalization make
      // the messages unequal.
      if (Bankname != other.Bankname) return false;
      if (Bic != other.Bic) return false;
      if (Iban != other.Iban) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped, matching the serialization rule that empty means unset; a
      // message with all fields empty and no unknown fields hashes to 1.
      if (Bankname.Length != 0) hash ^= Bankname.GetHashCode();
      if (Bic.Length != 0) hash ^= Bic.GetHashCode();
      if (Iban.Length != 0) hash ^= Iban.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Bankname.Length != 0) {
        // Tag 10 is (field 1 << 3) | wire type 2 (length-delimited); likewise 18 and 26 encode
        // fields 2 and 3.
        output.WriteRawTag(10);
        output.WriteString(Bankname);
      }
      if (Bic.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Bic);
      }
      if (Iban.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Iban);
      }
      if (_unknownFields != null) {
        // Writing unknown fields back out lets fields this type does not know survive a
        // parse-then-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Bankname.Length != 0) {
        // Each present field costs one tag byte plus ComputeStringSize, which counts the length
        // varint and the UTF-8 bytes; for example, Bic "ABCDEFGH" adds 1 + 1 + 8 = 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Bankname);
      }
      if (Bic.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Bic);
      }
      if (Iban.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Iban);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoZahlungsmittelSepa other) {
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so merging cannot clear a field: if other has Bic "",
      // this keeps its current Bic.
      if (other.Bankname.Length != 0) {
        Bankname = other.Bankname;
      }
      if (other.Bic.Length != 0) {
        Bic = other.Bic;
      }
      if (other.Iban.Length != 0) {
        Iban = other.Iban;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 means the end of input or of the enclosing length-limited message, and it ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 closes a group; returning here hands control back to the caller that opened
        // the group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags this message does not define are kept rather than dropped, so WriteTo can emit
            // them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated tag for the same field replaces the earlier value, so the last occurrence
            // wins.
            Bankname = input.ReadString();
            break;
          }
          case 18: {
            Bic = input.ReadString();
            break;
          }
          case 26: {
            Iban = input.ReadString();
            break;
          }
        }
      }
    }
  }

}

#endregion
