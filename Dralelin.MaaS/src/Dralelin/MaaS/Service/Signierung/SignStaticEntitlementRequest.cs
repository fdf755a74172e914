/*
 * Holds one request message with seventeen numbered fields and implements the Google.Protobuf
 * message contract for it: deep copy, value equality, hashing, binary writing, size calculation
 * and merging. Writing runs WriteTo → WriteRawMessage → InternalWriteTo, and reading runs Parser
 * or MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom. CalculateSize must count
 * exactly the bytes InternalWriteTo emits. Presence works in three ways. Plain int32, string and
 * enum fields count as absent at their default value. Wrapper-typed fields (uint?, int?, nullable
 * string) and the two Timestamp fields count as absent only when null. The repeated field counts
 * as absent when empty. The static codecs at the end carry the wire tags for the wrapper and
 * repeated fields, and writing, sizing and reading share them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.Signierung {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class SignStaticEntitlementRequest : pb::IMessage<SignStaticEntitlementRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory supplies a fresh empty instance for each parse, which
  /// InternalMergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<SignStaticEntitlementRequest> _parser = new pb::MessageParser<SignStaticEntitlementRequest>(() => new SignStaticEntitlementRequest());
  /// <summary>
  /// Stays null until a tag with no matching case is read or another message's unknown fields are
  /// merged in; kept so that writing the message again reproduces those bytes.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SignStaticEntitlementRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 means this message is the first message type in the Signierung file descriptor;
    // reordering messages there would change this lookup.
    get { return global::Dralelin.MaaS.Service.Signierung.SignierungReflection.Descriptor.MessageTypes[0]; }
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SignStaticEntitlementRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SignStaticEntitlementRequest(SignStaticEntitlementRequest other) : this() {
    // Int fields, nullable wrapper values and immutable strings can be assigned directly. The
    // repeated field and the Timestamp submessages are mutable, so they are cloned below and the
    // copy never shares them with the source.
    mandantId_ = other.mandantId_;
    tarifVersionId_ = other.tarifVersionId_;
    tarifTyp_ = other.tarifTyp_;
    produktId_ = other.produktId_;
    Preisstufe = other.Preisstufe;
    StartTarifgebietNummer = other.StartTarifgebietNummer;
    ZielTarifgebietNummer = other.ZielTarifgebietNummer;
    viaTarifgebietNummern_ = other.viaTarifgebietNummern_.Clone();
    HaltestellenNummer = other.HaltestellenNummer;
    Relation = other.Relation;
    // A null Timestamp stays null, so an absent field stays absent in the copy instead of becoming
    // a default Timestamp.
    gueltigkeitsbeginn_ = other.gueltigkeitsbeginn_ != null ? other.gueltigkeitsbeginn_.Clone() : null;
    fahrgastVorname_ = other.fahrgastVorname_;
    fahrgastNachname_ = other.fahrgastNachname_;
    fahrgastGeburtsdatum_ = other.fahrgastGeburtsdatum_ != null ? other.fahrgastGeburtsdatum_.Clone() : null;
    fahrgastGeschlecht_ = other.fahrgastGeschlecht_;
    PreisInklusiveMwstInCent = other.PreisInklusiveMwstInCent;
    PreisMwstId = other.PreisMwstId;
    // Cloning a null unknown-field set yields null, keeping the copy's "nothing unknown" state.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SignStaticEntitlementRequest Clone() {
    // Deep copy through the copy constructor; changing the clone's list or Timestamps leaves this
    // instance untouched.
    return new SignStaticEntitlementRequest(this);
  }

  public const int MandantIdFieldNumber = 1;
  /// <summary>
  /// Plain int32 without presence: 0 is both the default and "unset", so InternalWriteTo omits it
  /// and MergeFrom cannot use it to clear a value.
  /// </summary>
  private int mandantId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int MandantId {
    get { return mandantId_; }
    set {
      mandantId_ = value;
    }
  }

  public const int TarifVersionIdFieldNumber = 2;
  private int tarifVersionId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int TarifVersionId {
    get { return tarifVersionId_; }
    set {
      tarifVersionId_ = value;
    }
  }

  public const int TarifTypFieldNumber = 3;
  private int tarifTyp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int TarifTyp {
    get { return tarifTyp_; }
    set {
      tarifTyp_ = value;
    }
  }

  public const int ProduktIdFieldNumber = 4;
  private int produktId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ProduktId {
    get { return produktId_; }
    set {
      produktId_ = value;
    }
  }

  public const int PreisstufeFieldNumber = 5;
  /// <summary>
  /// Carried on the wire as a string wrapper (see its codec). Null means absent, while "" is a
  /// present value that is written and compared as different from null.
  /// </summary>
  private string preisstufe_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Preisstufe {
    get { return preisstufe_; }
    set {
      preisstufe_ = value;
    }
  }

  public const int StartTarifgebietNummerFieldNumber = 6;
  /// <summary>
  /// Wrapper-backed: null is absent and 0 is a real value that still gets written, unlike the plain
  /// int fields above.
  /// </summary>
  private uint? startTarifgebietNummer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint? StartTarifgebietNummer {
    get { return startTarifgebietNummer_; }
    set {
      startTarifgebietNummer_ = value;
    }
  }

  public const int ZielTarifgebietNummerFieldNumber = 7;
  private uint? zielTarifgebietNummer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint? ZielTarifgebietNummer {
    get { return zielTarifgebietNummer_; }
    set {
      zielTarifgebietNummer_ = value;
    }
  }

  public const int ViaTarifgebietNummernFieldNumber = 8;
  /// <summary>
  /// Readonly and never null; callers change the contents in place, because there is no setter to
  /// replace the list.
  /// </summary>
  private readonly pbc::RepeatedField<uint> viaTarifgebietNummern_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<uint> ViaTarifgebietNummern {
    get { return viaTarifgebietNummern_; }
  }

  public const int HaltestellenNummerFieldNumber = 9;
  private uint? haltestellenNummer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint? HaltestellenNummer {
    get { return haltestellenNummer_; }
    set {
      haltestellenNummer_ = value;
    }
  }

  public const int RelationFieldNumber = 10;
  private string relation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Relation {
    get { return relation_; }
    set {
      relation_ = value;
    }
  }

  public const int GueltigkeitsbeginnFieldNumber = 11;
  /// <summary>
  /// Null means absent. Assigning null clears the field and drops it from equality, hashing and
  /// output.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp gueltigkeitsbeginn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp Gueltigkeitsbeginn {
    get { return gueltigkeitsbeginn_; }
    set {
      gueltigkeitsbeginn_ = value;
    }
  }

  /// <summary>Field number for the "fahrgast_vorname" field.</summary>
  public const int FahrgastVornameFieldNumber = 12;
  /// <summary>
  /// Starts as "" and the setter rejects null with an exception, so Length checks elsewhere never
  /// meet null.
  /// </summary>
  private string fahrgastVorname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string FahrgastVorname {
    get { return fahrgastVorname_; }
    set {
      fahrgastVorname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "fahrgast_nachname" field.</summary>
  public const int FahrgastNachnameFieldNumber = 13;
  private string fahrgastNachname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string FahrgastNachname {
    get { return fahrgastNachname_; }
    set {
      fahrgastNachname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int FahrgastGeburtsdatumFieldNumber = 14;
  private global::Google.Protobuf.WellKnownTypes.Timestamp fahrgastGeburtsdatum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp FahrgastGeburtsdatum {
    get { return fahrgastGeburtsdatum_; }
    set {
      fahrgastGeburtsdatum_ = value;
    }
  }

  /// <summary>Field number for the "fahrgast_geschlecht" field.</summary>
  public const int FahrgastGeschlechtFieldNumber = 15;
  /// <summary>
  /// Unbekannt is the default and counts as "not set": it is left out of the hash and the output,
  /// and it never overwrites during a merge.
  /// </summary>
  private global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht fahrgastGeschlecht_ = global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Unbekannt;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht FahrgastGeschlecht {
    get { return fahrgastGeschlecht_; }
    set {
      fahrgastGeschlecht_ = value;
    }
  }

  public const int PreisInklusiveMwstInCentFieldNumber = 16;
  /// <summary>
  /// Wrapper-backed like the other uint? fields, so a price of 0 is kept apart from a missing
  /// price.
  /// </summary>
  private uint? preisInklusiveMwstInCent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint? PreisInklusiveMwstInCent {
    get { return preisInklusiveMwstInCent_; }
    set {
      preisInklusiveMwstInCent_ = value;
    }
  }

  public const int PreisMwstIdFieldNumber = 17;
  private int? preisMwstId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int? PreisMwstId {
    get { return preisMwstId_; }
    set {
      preisMwstId_ = value;
    }
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Any other type, or null, becomes null through the "as" cast and ends up as false in the
    // typed overload.
    return Equals(other as SignStaticEntitlementRequest);
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SignStaticEntitlementRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MandantId != other.MandantId) return false;
    if (TarifVersionId != other.TarifVersionId) return false;
    if (TarifTyp != other.TarifTyp) return false;
    if (ProduktId != other.ProduktId) return false;
    // The string operator compares by value, and null differs from "", so an absent Preisstufe
    // does not equal a present empty one.
    if (Preisstufe != other.Preisstufe) return false;
    if (StartTarifgebietNummer != other.StartTarifgebietNummer) return false;
    if (ZielTarifgebietNummer != other.ZielTarifgebietNummer) return false;
    // RepeatedField equality compares element by element in order, so [1,2] and [2,1] are unequal.
    if(!viaTarifgebietNummern_.Equals(other.viaTarifgebietNummern_)) return false;
    if (HaltestellenNummer != other.HaltestellenNummer) return false;
    if (Relation != other.Relation) return false;
    // object.Equals covers null on either side before calling Timestamp's own value equality.
    if (!object.Equals(Gueltigkeitsbeginn, other.Gueltigkeitsbeginn)) return false;
    if (FahrgastVorname != other.FahrgastVorname) return false;
    if (FahrgastNachname != other.FahrgastNachname) return false;
    if (!object.Equals(FahrgastGeburtsdatum, other.FahrgastGeburtsdatum)) return false;
    if (FahrgastGeschlecht != other.FahrgastGeschlecht) return false;
    if (PreisInklusiveMwstInCent != other.PreisInklusiveMwstInCent) return false;
    if (PreisMwstId != other.PreisMwstId) return false;
    // Unknown fields count too, so two messages that differ only in unrecognised data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // XORs the hash of each present field into a seed of 1. Default or null fields are skipped,
    // which keeps this consistent with Equals for fields at their defaults.
    int hash = 1;
    if (MandantId != 0) hash ^= MandantId.GetHashCode();
    if (TarifVersionId != 0) hash ^= TarifVersionId.GetHashCode();
    if (TarifTyp != 0) hash ^= TarifTyp.GetHashCode();
    if (ProduktId != 0) hash ^= ProduktId.GetHashCode();
    if (preisstufe_ != null) hash ^= Preisstufe.GetHashCode();
    if (startTarifgebietNummer_ != null) hash ^= StartTarifgebietNummer.GetHashCode();
    if (zielTarifgebietNummer_ != null) hash ^= ZielTarifgebietNummer.GetHashCode();
    // Added unconditionally; an empty list still contributes its own hash.
    hash ^= viaTarifgebietNummern_.GetHashCode();
    if (haltestellenNummer_ != null) hash ^= HaltestellenNummer.GetHashCode();
    if (relation_ != null) hash ^= Relation.GetHashCode();
    if (gueltigkeitsbeginn_ != null) hash ^= Gueltigkeitsbeginn.GetHashCode();
    if (FahrgastVorname.Length != 0) hash ^= FahrgastVorname.GetHashCode();
    if (FahrgastNachname.Length != 0) hash ^= FahrgastNachname.GetHashCode();
    if (fahrgastGeburtsdatum_ != null) hash ^= FahrgastGeburtsdatum.GetHashCode();
    if (FahrgastGeschlecht != global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Unbekannt) hash ^= FahrgastGeschlecht.GetHashCode();
    if (preisInklusiveMwstInCent_ != null) hash ^= PreisInklusiveMwstInCent.GetHashCode();
    if (preisMwstId_ != null) hash ^= PreisMwstId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as diagnostic JSON for logs and the debugger display attribute on the
    // class.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes through the buffer-based path, which ends in InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0. Tags 16, 24 and 32 follow the same
    // rule for fields 2–4.
    if (MandantId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(MandantId);
    }
    if (TarifVersionId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TarifVersionId);
    }
    if (TarifTyp != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(TarifTyp);
    }
    if (ProduktId != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(ProduktId);
    }
    // The codec writes tag 42 ((5 << 3) | 2) plus an embedded wrapper message. This happens
    // whenever the value is non-null, even for "".
    if (preisstufe_ != null) {
      _single_preisstufe_codec.WriteTagAndValue(ref output, Preisstufe);
    }
    if (startTarifgebietNummer_ != null) {
      _single_startTarifgebietNummer_codec.WriteTagAndValue(ref output, StartTarifgebietNummer);
    }
    if (zielTarifgebietNummer_ != null) {
      _single_zielTarifgebietNummer_codec.WriteTagAndValue(ref output, ZielTarifgebietNummer);
    }
    // The list is written packed under tag 66 ((8 << 3) | 2) as one length-delimited block; an
    // empty list writes nothing.
    viaTarifgebietNummern_.WriteTo(ref output, _repeated_viaTarifgebietNummern_codec);
    if (haltestellenNummer_ != null) {
      _single_haltestellenNummer_codec.WriteTagAndValue(ref output, HaltestellenNummer);
    }
    if (relation_ != null) {
      _single_relation_codec.WriteTagAndValue(ref output, Relation);
    }
    if (gueltigkeitsbeginn_ != null) {
      // Tag 90 is field 11 as a length-delimited embedded message: (11 << 3) | 2.
      output.WriteRawTag(90);
      output.WriteMessage(Gueltigkeitsbeginn);
    }
    // Skipped when empty, matching the "" default; tags 98 and 106 are fields 12 and 13,
    // length-delimited.
    if (FahrgastVorname.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(FahrgastVorname);
    }
    if (FahrgastNachname.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(FahrgastNachname);
    }
    if (fahrgastGeburtsdatum_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(FahrgastGeburtsdatum);
    }
    if (FahrgastGeschlecht != global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Unbekannt) {
      // Tag 120 is field 15 as a varint: (15 << 3) | 0. The enum goes out as its int value.
      output.WriteRawTag(120);
      output.WriteEnum((int) FahrgastGeschlecht);
    }
    if (preisInklusiveMwstInCent_ != null) {
      // Field 16 and above need a two-byte tag (130 for field 16, 138 for field 17); the codec
      // writes and sizes these itself.
      _single_preisInklusiveMwstInCent_codec.WriteTagAndValue(ref output, PreisInklusiveMwstInCent);
    }
    if (preisMwstId_ != null) {
      _single_preisMwstId_codec.WriteTagAndValue(ref output, PreisMwstId);
    }
    // Unknown fields go last, after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Each condition here must match InternalWriteTo exactly. Otherwise the length prefix written
    // for this message by an enclosing writer would not match the bytes actually emitted.
    int size = 0;
    if (MandantId != 0) {
      // The 1 is the single tag byte that fields 1–15 need; ComputeInt32Size adds the varint
      // length, for example 1 byte for MandantId 5, giving 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MandantId);
    }
    if (TarifVersionId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TarifVersionId);
    }
    if (TarifTyp != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TarifTyp);
    }
    if (ProduktId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ProduktId);
    }
    if (preisstufe_ != null) {
      // CalculateSizeWithTag counts the tag, the length prefix and the embedded wrapper, so no
      // separate 1 is added.
      size += _single_preisstufe_codec.CalculateSizeWithTag(Preisstufe);
    }
    if (startTarifgebietNummer_ != null) {
      size += _single_startTarifgebietNummer_codec.CalculateSizeWithTag(StartTarifgebietNummer);
    }
    if (zielTarifgebietNummer_ != null) {
      size += _single_zielTarifgebietNummer_codec.CalculateSizeWithTag(ZielTarifgebietNummer);
    }
    size += viaTarifgebietNummern_.CalculateSize(_repeated_viaTarifgebietNummern_codec);
    if (haltestellenNummer_ != null) {
      size += _single_haltestellenNummer_codec.CalculateSizeWithTag(HaltestellenNummer);
    }
    if (relation_ != null) {
      size += _single_relation_codec.CalculateSizeWithTag(Relation);
    }
    if (gueltigkeitsbeginn_ != null) {
      // The 1 covers tag 90; ComputeMessageSize includes the submessage's length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Gueltigkeitsbeginn);
    }
    if (FahrgastVorname.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FahrgastVorname);
    }
    if (FahrgastNachname.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FahrgastNachname);
    }
    if (fahrgastGeburtsdatum_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FahrgastGeburtsdatum);
    }
    if (FahrgastGeschlecht != global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Unbekannt) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FahrgastGeschlecht);
    }
    if (preisInklusiveMwstInCent_ != null) {
      // The codec already counts the two-byte tag for field 16.
      size += _single_preisInklusiveMwstInCent_codec.CalculateSizeWithTag(PreisInklusiveMwstInCent);
    }
    if (preisMwstId_ != null) {
      size += _single_preisMwstId_codec.CalculateSizeWithTag(PreisMwstId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SignStaticEntitlementRequest other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Plain fields are copied only when the source holds a non-zero value; a 0 in other never
    // clears this field.
    if (other.MandantId != 0) {
      MandantId = other.MandantId;
    }
    if (other.TarifVersionId != 0) {
      TarifVersionId = other.TarifVersionId;
    }
    if (other.TarifTyp != 0) {
      TarifTyp = other.TarifTyp;
    }
    if (other.ProduktId != 0) {
      ProduktId = other.ProduktId;
    }
    if (other.preisstufe_ != null) {
      // Present in other and either absent here or non-empty there. Example: this "A", other "" →
      // stays "A"; this null, other "" → becomes "". The numeric wrappers below use 0 the same
      // way.
      if (preisstufe_ == null || other.Preisstufe != "") {
        Preisstufe = other.Preisstufe;
      }
    }
    if (other.startTarifgebietNummer_ != null) {
      if (startTarifgebietNummer_ == null || other.StartTarifgebietNummer != 0) {
        StartTarifgebietNummer = other.StartTarifgebietNummer;
      }
    }
    if (other.zielTarifgebietNummer_ != null) {
      if (zielTarifgebietNummer_ == null || other.ZielTarifgebietNummer != 0) {
        ZielTarifgebietNummer = other.ZielTarifgebietNummer;
      }
    }
    // Appends instead of replacing: [1,2] merged with [3] gives [1,2,3].
    viaTarifgebietNummern_.Add(other.viaTarifgebietNummern_);
    if (other.haltestellenNummer_ != null) {
      if (haltestellenNummer_ == null || other.HaltestellenNummer != 0) {
        HaltestellenNummer = other.HaltestellenNummer;
      }
    }
    if (other.relation_ != null) {
      if (relation_ == null || other.Relation != "") {
        Relation = other.Relation;
      }
    }
    // An existing Timestamp is merged into field by field, creating one first if absent, so the
    // instance already held here is kept.
    if (other.gueltigkeitsbeginn_ != null) {
      if (gueltigkeitsbeginn_ == null) {
        Gueltigkeitsbeginn = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      Gueltigkeitsbeginn.MergeFrom(other.Gueltigkeitsbeginn);
    }
    // Only non-empty strings overwrite, so "" from other leaves the current name.
    if (other.FahrgastVorname.Length != 0) {
      FahrgastVorname = other.FahrgastVorname;
    }
    if (other.FahrgastNachname.Length != 0) {
      FahrgastNachname = other.FahrgastNachname;
    }
    if (other.fahrgastGeburtsdatum_ != null) {
      if (fahrgastGeburtsdatum_ == null) {
        FahrgastGeburtsdatum = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      FahrgastGeburtsdatum.MergeFrom(other.FahrgastGeburtsdatum);
    }
    // Only a value other than Unbekannt overwrites.
    if (other.FahrgastGeschlecht != global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Unbekannt) {
      FahrgastGeschlecht = other.FahrgastGeschlecht;
    }
    if (other.preisInklusiveMwstInCent_ != null) {
      if (preisInklusiveMwstInCent_ == null || other.PreisInklusiveMwstInCent != 0) {
        PreisInklusiveMwstInCent = other.PreisInklusiveMwstInCent;
      }
    }
    if (other.preisMwstId_ != null) {
      if (preisMwstId_ == null || other.PreisMwstId != 0) {
        PreisMwstId = other.PreisMwstId;
      }
    }
    // Combines both unknown-field sets; stays null if both are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads into the current state and does not reset it first, so parsing into a filled message
    // merges with it.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group. Returning here hands control back to whoever opened that
      // group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Tags with no case are kept as unknown fields and are not discarded.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Plain fields are overwritten by each occurrence, so the last one in the input wins,
          // including 0.
          MandantId = input.ReadInt32();
          break;
        }
        case 16: {
          TarifVersionId = input.ReadInt32();
          break;
        }
        case 24: {
          TarifTyp = input.ReadInt32();
          break;
        }
        case 32: {
          ProduktId = input.ReadInt32();
          break;
        }
        case 42: {
          string value = _single_preisstufe_codec.Read(ref input);
          // Uses the same rule as MergeFrom: an empty string read from the input only sets the
          // field when it was absent before.
          if (preisstufe_ == null || value != "") {
            Preisstufe = value;
          }
          break;
        }
        case 50: {
          uint? value = _single_startTarifgebietNummer_codec.Read(ref input);
          // A read value of 0 only sets the field when it was absent, so an earlier non-zero value
          // survives a later 0.
          if (startTarifgebietNummer_ == null || value != 0) {
            StartTarifgebietNummer = value;
          }
          break;
        }
        case 58: {
          uint? value = _single_zielTarifgebietNummer_codec.Read(ref input);
          if (zielTarifgebietNummer_ == null || value != 0) {
            ZielTarifgebietNummer = value;
          }
          break;
        }
        case 66:
        // Accepts both the packed form (66, length-delimited) and single unpacked varints (64, (8
        // << 3) | 0), as a protobuf reader must.
        case 64: {
          viaTarifgebietNummern_.AddEntriesFrom(ref input, _repeated_viaTarifgebietNummern_codec);
          break;
        }
        case 74: {
          uint? value = _single_haltestellenNummer_codec.Read(ref input);
          if (haltestellenNummer_ == null || value != 0) {
            HaltestellenNummer = value;
          }
          break;
        }
        case 82: {
          string value = _single_relation_codec.Read(ref input);
          if (relation_ == null || value != "") {
            Relation = value;
          }
          break;
        }
        case 90: {
          // Several occurrences of field 11 merge into one Timestamp and do not replace each
          // other.
          if (gueltigkeitsbeginn_ == null) {
            Gueltigkeitsbeginn = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(Gueltigkeitsbeginn);
          break;
        }
        case 98: {
          // Strings read from the input replace the current value on each occurrence.
          FahrgastVorname = input.ReadString();
          break;
        }
        case 106: {
          FahrgastNachname = input.ReadString();
          break;
        }
        case 114: {
          if (fahrgastGeburtsdatum_ == null) {
            FahrgastGeburtsdatum = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(FahrgastGeburtsdatum);
          break;
        }
        case 120: {
          // The raw int is cast directly, so numbers the enum does not name are kept as numeric
          // enum values.
          FahrgastGeschlecht = (global::Dralelin.Maas.Service.Tickets.VdvKaGeschlecht) input.ReadEnum();
          break;
        }
        case 130: {
          // Tag 130 is field 16 length-delimited; it carries a wrapper message, read by the codec.
          uint? value = _single_preisInklusiveMwstInCent_codec.Read(ref input);
          if (preisInklusiveMwstInCent_ == null || value != 0) {
            PreisInklusiveMwstInCent = value;
          }
          break;
        }
        case 138: {
          int? value = _single_preisMwstId_codec.Read(ref input);
          if (preisMwstId_ == null || value != 0) {
            PreisMwstId = value;
          }
          break;
        }
      }
    }
  }

  #region Codecs
  /// <summary>
  /// Each codec's tag must match the case label used in InternalMergeFrom. ForClassWrapper and
  /// ForStructWrapper encode the value as an embedded wrapper message, and this is what lets null
  /// be told apart from a default value.
  /// </summary>
  private static readonly pb::FieldCodec<string> _single_preisstufe_codec = pb::FieldCodec.ForClassWrapper<string>(42);
  private static readonly pb::FieldCodec<uint?> _single_startTarifgebietNummer_codec = pb::FieldCodec.ForStructWrapper<uint>(50);
  private static readonly pb::FieldCodec<uint?> _single_zielTarifgebietNummer_codec = pb::FieldCodec.ForStructWrapper<uint>(58);
  /// <summary>
  /// Tag 66 makes the repeated field write packed; reading also accepts 64.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_viaTarifgebietNummern_codec
      = pb::FieldCodec.ForUInt32(66);
  private static readonly pb::FieldCodec<uint?> _single_haltestellenNummer_codec = pb::FieldCodec.ForStructWrapper<uint>(74);
  private static readonly pb::FieldCodec<string> _single_relation_codec = pb::FieldCodec.ForClassWrapper<string>(82);
  private static readonly pb::FieldCodec<uint?> _single_preisInklusiveMwstInCent_codec = pb::FieldCodec.ForStructWrapper<uint>(130);
  private static readonly pb::FieldCodec<int?> _single_preisMwstId_codec = pb::FieldCodec.ForStructWrapper<int>(138);

  #endregion

}

}

#endregion Designer generated code
