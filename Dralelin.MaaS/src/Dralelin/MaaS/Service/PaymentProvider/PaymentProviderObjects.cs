/*
 * Defines two protobuf message classes for the payment-provider service. The first holds a
 * customer in one of two forms, either a new Customer record or a CustomerIdItem reference,
 * together with optional PayPal and Sepa sub-messages. The second carries a BoolResponse plus a
 * list of CustomerAddPaymentMethodResult entries. Each class serializes through the IBufferMessage
 * write and parse paths, which the Google.Protobuf runtime reaches from WriteTo and MergeFrom, and
 * its CalculateSize mirrors exactly what the write path emits. Fields the parser does not
 * recognise are kept in an UnknownFieldSet and written back out, so they survive a read and write
 * round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.PaymentProvider {

#region Messages
[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed partial class CustomerWithPaymentMethods : pb::IMessage<CustomerWithPaymentMethods>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory makes an empty instance that the runtime then fills through
  /// MergeFrom, so parsing never needs a ready-made object.
  /// </summary>
  private static readonly pb::MessageParser<CustomerWithPaymentMethods> _parser = new pb::MessageParser<CustomerWithPaymentMethods>(() => new CustomerWithPaymentMethods());
  /// <summary>
  /// Holds fields read from the wire that no case below handles; it stays null until the first such
  /// field arrives, which is why every use checks for null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Reports which alternative of the customer oneof is held; the values match field numbers 1 and
  /// 2, and None means neither is set.
  /// </summary>
  public enum CustomerOneofCase {
    None = 0,
    CustomerNew = 1,
    CustomerExists = 2,
  }

  /// <summary>Field number for the "customerNew" field.</summary>
  public const int CustomerNewFieldNumber = 1;

  /// <summary>Field number for the "customerExists" field.</summary>
  public const int CustomerExistsFieldNumber = 2;

  /// <summary>Field number for the "payPal" field.</summary>
  public const int PayPalFieldNumber = 3;
  private PaymentMethodPayPal payPal_;

  /// <summary>Field number for the "sepa" field.</summary>
  public const int SepaFieldNumber = 4;
  private Sepa sepa_;

  /// <summary>
  /// Single slot shared by both customer alternatives, holding a Customer or a CustomerIdItem; only
  /// customerCase_ says which, so the two are always updated together.
  /// </summary>
  private object customer_;
  /// <summary>
  /// Starts at None, so a fresh message has no customer and both customer getters return null.
  /// </summary>
  private CustomerWithPaymentMethods.CustomerOneofCase customerCase_ = CustomerWithPaymentMethods.CustomerOneofCase.None;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CustomerWithPaymentMethods> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this type's descriptor by its position in the file descriptor's message list, so
    // the index has to match the order of messages there.
    get { return global::Dralelin.MaaS.Service.PaymentProvider.PaymentProviderObjectsReflection.Descriptor.MessageTypes[34]; }
  }


  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomerWithPaymentMethods() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomerWithPaymentMethods(CustomerWithPaymentMethods other) : this() {
    payPal_ = other.payPal_ != null ? other.payPal_.Clone() : null;
    sepa_ = other.sepa_ != null ? other.sepa_.Clone() : null;
    // Only the active customer alternative is cloned; going through the setter also copies the
    // case, and a source holding None leaves the copy at None.
    switch (other.CustomerCase) {
      case CustomerOneofCase.CustomerNew:
        CustomerNew = other.CustomerNew.Clone();
        break;
      case CustomerOneofCase.CustomerExists:
        CustomerExists = other.CustomerExists.Clone();
        break;
    }

    // Copies the unrecognised fields so the copy re-serializes to the same bytes as the original.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomerWithPaymentMethods Clone() {
    return new CustomerWithPaymentMethods(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dralelin.MaaS.Service.PaymentProvider.Customer CustomerNew {
    // Returns null whenever the other alternative is active, even though customer_ is not null
    // then.
    get { return customerCase_ == CustomerOneofCase.CustomerNew ? (global::Dralelin.MaaS.Service.PaymentProvider.Customer) customer_ : null; }
    set {
      customer_ = value;
      // Assigning null clears the whole oneof, including a held CustomerExists, because customer_
      // is shared; assigning a value replaces whichever alternative was held.
      customerCase_ = value == null ? CustomerOneofCase.None : CustomerOneofCase.CustomerNew;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dralelin.MaaS.Service.PaymentProvider.CustomerIdItem CustomerExists {
    get { return customerCase_ == CustomerOneofCase.CustomerExists ? (global::Dralelin.MaaS.Service.PaymentProvider.CustomerIdItem) customer_ : null; }
    set {
      customer_ = value;
      // Same rule as CustomerNew: a non-null value switches the case to CustomerExists and drops a
      // held CustomerNew, while null resets the case to None.
      customerCase_ = value == null ? CustomerOneofCase.None : CustomerOneofCase.CustomerExists;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dralelin.MaaS.Service.PaymentProvider.PaymentMethodPayPal PayPal {
    // PayPal and Sepa are plain optional message fields, independent of the oneof; null means
    // absent, and nothing is written for an absent field.
    get { return payPal_; }
    set {
      payPal_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dralelin.MaaS.Service.PaymentProvider.Sepa Sepa {
    get { return sepa_; }
    set {
      sepa_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomerOneofCase CustomerCase {
    get { return customerCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCustomer() {
    // Resetting the case and the slot together keeps both customer getters returning null
    // afterwards.
    customerCase_ = CustomerOneofCase.None;
    customer_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as CustomerWithPaymentMethods);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CustomerWithPaymentMethods other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals calls the sub-message's own Equals, so nested messages are compared by
    // content, not by reference; the inactive alternative reads as null on both sides.
    if (!object.Equals(CustomerNew, other.CustomerNew)) return false;
    if (!object.Equals(CustomerExists, other.CustomerExists)) return false;
    if (!object.Equals(PayPal, other.PayPal)) return false;
    if (!object.Equals(Sepa, other.Sepa)) return false;
    if (CustomerCase != other.CustomerCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only the active alternative is hashed, then the case value itself, so messages that Equals
    // treats as equal get equal hashes.
    if (customerCase_ == CustomerOneofCase.CustomerNew) hash ^= CustomerNew.GetHashCode();
    if (customerCase_ == CustomerOneofCase.CustomerExists) hash ^= CustomerExists.GetHashCode();
    if (payPal_ != null) hash ^= PayPal.GetHashCode();
    if (sepa_ != null) hash ^= Sepa.GetHashCode();
    hash ^= (int) customerCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // ToDiagnosticString renders the message as JSON text, including unknown-field-free known
    // fields, for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage dispatches to InternalWriteTo below through the IBufferMessage interface.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order. Each tag is (field number << 3) | 2, where wire
    // type 2 means length-delimited: field 1 gives 10, 2 gives 18, 3 gives 26 and 4 gives 34.
    // WriteMessage then writes a length prefix followed by the sub-message body.
    if (customerCase_ == CustomerOneofCase.CustomerNew) {
      output.WriteRawTag(10);
      output.WriteMessage(CustomerNew);
    }
    if (customerCase_ == CustomerOneofCase.CustomerExists) {
      output.WriteRawTag(18);
      output.WriteMessage(CustomerExists);
    }
    if (payPal_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(PayPal);
    }
    if (sepa_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Sepa);
    }
    // Unknown fields are written last, after the known ones, in the form they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (customerCase_ == CustomerOneofCase.CustomerNew) {
      // The 1 is the tag byte, since every tag here is below 128 and fits in one varint byte;
      // ComputeMessageSize adds the length prefix and the body. For example, a CustomerNew with a
      // 5-byte body counts 1 + 1 + 5 = 7. This must stay in step with InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomerNew);
    }
    if (customerCase_ == CustomerOneofCase.CustomerExists) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomerExists);
    }
    if (payPal_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PayPal);
    }
    if (sepa_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sepa);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CustomerWithPaymentMethods other) {
    if (other == null) {
      return;
    }
    // A sub-message set in other is merged field by field into this one's, creating an empty
    // target first if needed, rather than replacing it; fields absent in other are left untouched.
    if (other.payPal_ != null) {
      if (payPal_ == null) {
        PayPal = new global::Dralelin.MaaS.Service.PaymentProvider.PaymentMethodPayPal();
      }
      PayPal.MergeFrom(other.PayPal);
    }
    if (other.sepa_ != null) {
      if (sepa_ == null) {
        Sepa = new global::Dralelin.MaaS.Service.PaymentProvider.Sepa();
      }
      Sepa.MergeFrom(other.Sepa);
    }
    // If this message holds the other alternative, the getter here returns null, so a fresh
    // instance is assigned, which switches the case and drops what was held. If both hold the same
    // alternative, the two are merged.
    switch (other.CustomerCase) {
      case CustomerOneofCase.CustomerNew:
        if (CustomerNew == null) {
          CustomerNew = new global::Dralelin.MaaS.Service.PaymentProvider.Customer();
        }
        CustomerNew.MergeFrom(other.CustomerNew);
        break;
      case CustomerOneofCase.CustomerExists:
        if (CustomerExists == null) {
          CustomerExists = new global::Dralelin.MaaS.Service.PaymentProvider.CustomerIdItem();
        }
        CustomerExists.MergeFrom(other.CustomerExists);
        break;
    }

    // Unknown fields from other are added to this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage parses into this instance through InternalMergeFrom, so fields already set
    // are merged with rather than cleared.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-delimited sub-message,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and type 4 closes a group; returning hands
      // control back to the caller reading that group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not matched below, including a known field number with an unexpected wire
            // type, is kept as an unknown field instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated occurrence of field 1 is merged into the CustomerNew already held. If the
          // case was CustomerExists, a fresh Customer is used instead, and the assignment that
          // follows switches the case and drops it, so the last oneof field on the wire wins.
          case 10: {
            global::Dralelin.MaaS.Service.PaymentProvider.Customer subBuilder = new global::Dralelin.MaaS.Service.PaymentProvider.Customer();
            if (customerCase_ == CustomerOneofCase.CustomerNew) {
              subBuilder.MergeFrom(CustomerNew);
            }
            input.ReadMessage(subBuilder);
            CustomerNew = subBuilder;
            break;
          }
          case 18: {
            global::Dralelin.MaaS.Service.PaymentProvider.CustomerIdItem subBuilder = new global::Dralelin.MaaS.Service.PaymentProvider.CustomerIdItem();
            if (customerCase_ == CustomerOneofCase.CustomerExists) {
              subBuilder.MergeFrom(CustomerExists);
            }
            input.ReadMessage(subBuilder);
            CustomerExists = subBuilder;
            break;
          }
          case 26: {
            // Non-oneof message fields are read into the existing instance, so two occurrences of
            // field 3 in one stream are merged together.
            if (payPal_ == null) {
              PayPal = new global::Dralelin.MaaS.Service.PaymentProvider.PaymentMethodPayPal();
            }
            input.ReadMessage(PayPal);
            break;
          }
          case 34: {
            if (sepa_ == null) {
              Sepa = new global::Dralelin.MaaS.Service.PaymentProvider.Sepa();
            }
            input.ReadMessage(Sepa);
            break;
          }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed partial class CustomersWithPaymentMethodsResponse : pb::IMessage<CustomersWithPaymentMethodsResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; its factory supplies the empty instance that parsing fills.
  /// </summary>
  private static readonly pb::MessageParser<CustomersWithPaymentMethodsResponse> _parser = new pb::MessageParser<CustomersWithPaymentMethodsResponse>(() => new CustomersWithPaymentMethodsResponse());
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>Field number for the "response" field.</summary>
  public const int ResponseFieldNumber = 1;
  /// <summary>
  /// Optional status message; null means not set, and it is then skipped both on write and in the
  /// size.
  /// </summary>
  private global::Dralelin.MaaS.Service.PaymentProvider.BoolResponse response_;

  /// <summary>Field number for the "customerAddPaymentMethodResults" field.</summary>
  public const int CustomerAddPaymentMethodResultsFieldNumber = 2;
  /// <summary>
  /// Codec for the repeated field, built with tag 18 (field 2, wire type 2); it frames each element
  /// as its own tagged, length-prefixed entry and uses the element type's parser when reading.
  /// </summary>
  private static readonly pb::FieldCodec<global::Dralelin.MaaS.Service.PaymentProvider.CustomerAddPaymentMethodResult> _repeated_customerAddPaymentMethodResults_codec
      = pb::FieldCodec.ForMessage(18, global::Dralelin.MaaS.Service.PaymentProvider.CustomerAddPaymentMethodResult.Parser);
  /// <summary>
  /// The list object is only replaced in the copy constructor; the property exposes it directly, so
  /// callers add or remove entries in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Dralelin.MaaS.Service.PaymentProvider.CustomerAddPaymentMethodResult> customerAddPaymentMethodResults_ = new pbc::RepeatedField<global::Dralelin.MaaS.Service.PaymentProvider.CustomerAddPaymentMethodResult>();

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CustomersWithPaymentMethodsResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Dralelin.MaaS.Service.PaymentProvider.PaymentProviderObjectsReflection.Descriptor.MessageTypes[35]; }
  }


  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomersWithPaymentMethodsResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomersWithPaymentMethodsResponse(CustomersWithPaymentMethodsResponse other) : this() {
    response_ = other.response_ != null ? other.response_.Clone() : null;
    // RepeatedField.Clone copies the list, and because the elements are messages each entry is
    // cloned as well.
    customerAddPaymentMethodResults_ = other.customerAddPaymentMethodResults_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CustomersWithPaymentMethodsResponse Clone() {
    return new CustomersWithPaymentMethodsResponse(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dralelin.MaaS.Service.PaymentProvider.BoolResponse Response {
    get { return response_; }
    set {
      response_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Dralelin.MaaS.Service.PaymentProvider.CustomerAddPaymentMethodResult> CustomerAddPaymentMethodResults {
    get { return customerAddPaymentMethodResults_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as CustomersWithPaymentMethodsResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CustomersWithPaymentMethodsResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Response, other.Response)) return false;
    // RepeatedField.Equals compares the counts and then each element in order with its Equals, so
    // the same entries in a different order are not equal.
    if(!customerAddPaymentMethodResults_.Equals(other.customerAddPaymentMethodResults_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (response_ != null) hash ^= Response.GetHashCode();
    // The list's hash is mixed in even when the list is empty, which matches Equals treating two
    // empty lists as equal.
    hash ^= customerAddPaymentMethodResults_.GetHashCode();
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
    if (response_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Response);
    }
    // Writes each element with tag 18 and a length prefix; an empty list writes nothing.
    customerAddPaymentMethodResults_.WriteTo(ref output, _repeated_customerAddPaymentMethodResults_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (response_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Response);
    }
    // For each element the codec counts the one-byte tag, the length prefix and the body. For
    // example, two entries of 3 bytes each give 2 × (1 + 1 + 3) = 10.
    size += customerAddPaymentMethodResults_.CalculateSize(_repeated_customerAddPaymentMethodResults_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CustomersWithPaymentMethodsResponse other) {
    if (other == null) {
      return;
    }
    if (other.response_ != null) {
      if (response_ == null) {
        Response = new global::Dralelin.MaaS.Service.PaymentProvider.BoolResponse();
      }
      Response.MergeFrom(other.Response);
    }
    // Entries of other are appended after this message's own, with no matching or deduplication.
    customerAddPaymentMethodResults_.Add(other.customerAddPaymentMethodResults_);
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
            // When field 1 appears more than once, later occurrences are merged into the
            // BoolResponse already held.
            if (response_ == null) {
              Response = new global::Dralelin.MaaS.Service.PaymentProvider.BoolResponse();
            }
            input.ReadMessage(Response);
            break;
          }
          case 18: {
            // AddEntriesFrom reads one element per occurrence of tag 18 and appends it, so entries
            // keep their stream order.
            customerAddPaymentMethodResults_.AddEntriesFrom(ref input, _repeated_customerAddPaymentMethodResults_codec);
            break;
          }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
