/*
 * Two protobuf message classes that clone, compare, hash, serialize, parse and merge request data:
 * one holds a provider type, a nested Customer and three URL strings, the other swaps the Customer
 * for a customer id string and adds a nested Paypal message. Google.Protobuf drives both: the
 * static Parser creates an empty instance and feeds bytes through InternalMergeFrom, while WriteTo
 * passes the instance to InternalWriteTo. Fields holding their default are skipped by writing,
 * sizing, hashing and merging. The URL strings track presence through null, so a URL explicitly
 * set to an empty string is still written. Unrecognized tags go into an UnknownFieldSet and are
 * written back out, so they survive a parse and re-serialize round trip.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Dralelin.MaaS.Service.PaymentProvider;

#region Messages

/// <summary>
/// Carries a provider type, an optional nested Customer and three optional URL strings; the Has and
/// Clear members let callers tell an unset URL from an empty one.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class PaymentMethodeAddRequest : IMessage<PaymentMethodeAddRequest>, IMessage, IEquatable<PaymentMethodeAddRequest>, IDeepCloneable<PaymentMethodeAddRequest>, IBufferMessage
{
    /// <summary>
    /// Field numbers on the wire; each wire tag used below is built from these as (number &lt;&lt;
    /// 3) | wire type.
    /// </summary>
    public const int ProviderTypeFieldNumber = 1;
    public const int CustomerFieldNumber = 2;
    public const int UrlSuccessFieldNumber = 3;
    public const int UrlCancelFieldNumber = 4;
    public const int UrlErrorFieldNumber = 5;

    /// <summary>
    /// Shared parser whose factory supplies the blank instance that parsing fills.
    /// </summary>
    private static readonly MessageParser<PaymentMethodeAddRequest> _parser = new(() => new PaymentMethodeAddRequest());
    private static readonly string UrlSuccessDefaultValue = "";
    private static readonly string UrlCancelDefaultValue = "";
    private static readonly string UrlErrorDefaultValue = "";

    /// <summary>
    /// Stays null until a merge or parse meets an unrecognized field, so messages without unknown
    /// fields need no set.
    /// </summary>
    private UnknownFieldSet? _unknownFields;
    /// <summary>
    /// LogPay is treated as the unset value: it is never written and never overwrites a value
    /// during a merge.
    /// </summary>
    private PaymentProviderType providerType_ = PaymentProviderType.LogPay;
    private Customer? customer_;
    /// <summary>
    /// Null means unset; the public getter turns null into an empty string.
    /// </summary>
    private string? urlSuccess_;
    private string? urlCancel_;
    private string? urlError_;

    public static MessageParser<PaymentMethodeAddRequest> Parser => _parser;

    /// <summary>
    /// Looks this type up by its position in the reflection descriptor's message list.
    /// </summary>
    public static MessageDescriptor Descriptor => PaymentProviderObjectsReflection.Descriptor.MessageTypes[22];

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public PaymentMethodeAddRequest()
    {
    }

    /// <summary>
    /// Deep copy: strings are shared because they are immutable, while the nested Customer and the
    /// unknown fields go through their own Clone calls.
    /// </summary>
    public PaymentMethodeAddRequest(PaymentMethodeAddRequest other) : this()
    {
        providerType_ = other.providerType_;
        customer_ = other.customer_?.Clone();
        urlSuccess_ = other.urlSuccess_;
        urlCancel_ = other.urlCancel_;
        urlError_ = other.urlError_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public PaymentMethodeAddRequest Clone() => new PaymentMethodeAddRequest(this);

    public PaymentProviderType ProviderType
    {
        get => providerType_;
        set => providerType_ = value;
    }

    public Customer? Customer
    {
        get => customer_;
        set => customer_ = value;
    }

    public string UrlSuccess
    {
        get => urlSuccess_ ?? UrlSuccessDefaultValue;
        // CheckNotNull throws on null, so the only way back to the unset state is ClearUrlSuccess.
        set => urlSuccess_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasUrlSuccess => urlSuccess_ != null;

    /// <summary>
    /// After clearing, the getter returns an empty string and the field is left out of the output.
    /// </summary>
    public void ClearUrlSuccess() => urlSuccess_ = null;

    public string UrlCancel
    {
        get => urlCancel_ ?? UrlCancelDefaultValue;
        set => urlCancel_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasUrlCancel => urlCancel_ != null;

    public void ClearUrlCancel() => urlCancel_ = null;

    public string UrlError
    {
        get => urlError_ ?? UrlErrorDefaultValue;
        set => urlError_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasUrlError => urlError_ != null;

    public void ClearUrlError() => urlError_ = null;

    public override bool Equals(object? other) => Equals(other as PaymentMethodeAddRequest);

    /// <summary>
    /// Compares every field plus the unknown fields, returning at the first difference; a reference
    /// to itself returns true without further checks.
    /// </summary>
    public bool Equals(PaymentMethodeAddRequest? other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        if (ProviderType != other.ProviderType)
            return false;
        // object.Equals handles both sides being null and otherwise defers to Customer's own
        // equality.
        if (!object.Equals(Customer, other.Customer))
            return false;
        if (UrlSuccess != other.UrlSuccess)
            return false;
        if (UrlCancel != other.UrlCancel)
            return false;
        if (UrlError != other.UrlError)
            return false;
        return object.Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in only the fields that would be serialized, so a default-valued
    /// field does not change the hash.
    /// </summary>
    public override int GetHashCode()
    {
        int hash = 1;
        if (ProviderType != PaymentProviderType.LogPay) hash ^= ProviderType.GetHashCode();
        if (customer_ != null) hash ^= Customer!.GetHashCode();
        if (HasUrlSuccess) hash ^= UrlSuccess.GetHashCode();
        if (HasUrlCancel) hash ^= UrlCancel.GetHashCode();
        if (HasUrlError) hash ^= UrlError.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    /// <summary>
    /// Writes fields in ascending field-number order and then the unknown fields; a field is
    /// written only when it is non-default or present.
    /// </summary>
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (ProviderType != PaymentProviderType.LogPay)
        {
            // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint.
            output.WriteRawTag(8);
            output.WriteEnum((int)ProviderType);
        }
        if (customer_ != null)
        {
            // Tag 18 is (2 << 3) | 2: field 2, length-delimited, so WriteMessage writes the
            // Customer's length before its bytes.
            output.WriteRawTag(18);
            output.WriteMessage(Customer);
        }
        if (HasUrlSuccess)
        {
            // Tags 26, 34 and 42 are fields 3, 4 and 5, each length-delimited, which is how
            // protobuf stores strings.
            output.WriteRawTag(26);
            output.WriteString(UrlSuccess);
        }
        if (HasUrlCancel)
        {
            output.WriteRawTag(34);
            output.WriteString(UrlCancel);
        }
        if (HasUrlError)
        {
            output.WriteRawTag(42);
            output.WriteString(UrlError);
        }
        _unknownFields?.WriteTo(ref output);
    }

    /// <summary>
    /// Repeats InternalWriteTo's conditions so that the computed length matches the bytes actually
    /// written.
    /// </summary>
    public int CalculateSize()
    {
        int size = 0;
        if (ProviderType != PaymentProviderType.LogPay)
            size += 1 + CodedOutputStream.ComputeEnumSize((int)ProviderType);
        if (customer_ != null)
            size += 1 + CodedOutputStream.ComputeMessageSize(Customer);
        if (HasUrlSuccess)
            size += 1 + CodedOutputStream.ComputeStringSize(UrlSuccess);
        if (HasUrlCancel)
            size += 1 + CodedOutputStream.ComputeStringSize(UrlCancel);
        if (HasUrlError)
            size += 1 + CodedOutputStream.ComputeStringSize(UrlError);
        if (_unknownFields != null)
            size += _unknownFields.CalculateSize();
        return size;
    }

    /// <summary>
    /// Fields set in other overwrite this instance, but default or unset ones leave the current
    /// values alone, so merging an empty message changes nothing.
    /// </summary>
    public void MergeFrom(PaymentMethodeAddRequest? other)
    {
        if (other == null)
            return;
        if (other.ProviderType != PaymentProviderType.LogPay)
            ProviderType = other.ProviderType;
        if (other.customer_ != null)
        {
            // A present Customer is merged field by field into the existing one rather than
            // replacing it, which follows protobuf's rule for nested messages.
            if (customer_ == null)
                Customer = new Customer();
            Customer!.MergeFrom(other.Customer);
        }
        if (other.HasUrlSuccess)
            UrlSuccess = other.UrlSuccess;
        if (other.HasUrlCancel)
            UrlCancel = other.UrlCancel;
        if (other.HasUrlError)
            UrlError = other.UrlError;
        // Folds other's unknown fields into this set, creating the set if it is still null.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    /// <summary>
    /// Reads tags until the input ends, handling each known tag and stashing any other one.
    /// </summary>
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 once the input or the current length-limited message is exhausted,
        // which ends the loop.
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group, so parsing stops and control goes back to the
            // enclosing reader.
            if ((tag & 7) == 4)
                return;

            switch (tag)
            {
                case 8:
                    // The enum is cast from its raw integer with no range check, so a number the
                    // enum does not define is kept as is.
                    ProviderType = (PaymentProviderType)input.ReadEnum();
                    break;
                case 18:
                    // A repeated field 2 merges into the Customer already read instead of
                    // replacing it.
                    if (customer_ == null)
                        Customer = new Customer();
                    input.ReadMessage(Customer);
                    break;
                case 26:
                    UrlSuccess = input.ReadString();
                    break;
                case 34:
                    UrlCancel = input.ReadString();
                    break;
                case 42:
                    UrlError = input.ReadString();
                    break;
                default:
                    // Any other tag, including a known field number arriving with an unexpected
                    // wire type, is read into the unknown field set.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/// <summary>
/// Like the request above, but it names the customer by id string and adds an optional nested
/// Paypal message as field 6.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class PaymentMethodeAddToCustomerRequest : IMessage<PaymentMethodeAddToCustomerRequest>, IMessage, IEquatable<PaymentMethodeAddToCustomerRequest>, IDeepCloneable<PaymentMethodeAddToCustomerRequest>, IBufferMessage
{
    public const int ProviderTypeFieldNumber = 1;
    public const int CustomerIdFieldNumber = 2;
    public const int UrlSuccessFieldNumber = 3;
    public const int UrlCancelFieldNumber = 4;
    public const int UrlErrorFieldNumber = 5;
    public const int PaypalFieldNumber = 6;

    private static readonly MessageParser<PaymentMethodeAddToCustomerRequest> _parser = new(() => new PaymentMethodeAddToCustomerRequest());
    private static readonly string UrlSuccessDefaultValue = "";
    private static readonly string UrlCancelDefaultValue = "";
    private static readonly string UrlErrorDefaultValue = "";

    private UnknownFieldSet? _unknownFields;
    private PaymentProviderType providerType_ = PaymentProviderType.LogPay;
    /// <summary>
    /// Unlike the URLs this has no presence tracking: an empty string counts as unset and is never
    /// written.
    /// </summary>
    private string customerId_ = "";
    private string? urlSuccess_;
    private string? urlCancel_;
    private string? urlError_;
    /// <summary>
    /// Null means no Paypal message is present.
    /// </summary>
    private Paypal? paypal_;

    public static MessageParser<PaymentMethodeAddToCustomerRequest> Parser => _parser;

    /// <summary>
    /// Sits one position after the previous message type in the same descriptor list.
    /// </summary>
    public static MessageDescriptor Descriptor => PaymentProviderObjectsReflection.Descriptor.MessageTypes[23];

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public PaymentMethodeAddToCustomerRequest()
    {
    }

    public PaymentMethodeAddToCustomerRequest(PaymentMethodeAddToCustomerRequest other) : this()
    {
        providerType_ = other.providerType_;
        customerId_ = other.customerId_;
        urlSuccess_ = other.urlSuccess_;
        urlCancel_ = other.urlCancel_;
        urlError_ = other.urlError_;
        // Only the Paypal message and the unknown fields need their own Clone calls; the id and
        // URLs are immutable strings.
        paypal_ = other.paypal_?.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public PaymentMethodeAddToCustomerRequest Clone() => new PaymentMethodeAddToCustomerRequest(this);

    public PaymentProviderType ProviderType
    {
        get => providerType_;
        set => providerType_ = value;
    }

    public string CustomerId
    {
        get => customerId_;
        // Null throws; set an empty string to make the id count as unset.
        set => customerId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public string UrlSuccess
    {
        get => urlSuccess_ ?? UrlSuccessDefaultValue;
        set => urlSuccess_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasUrlSuccess => urlSuccess_ != null;

    public void ClearUrlSuccess() => urlSuccess_ = null;

    public string UrlCancel
    {
        get => urlCancel_ ?? UrlCancelDefaultValue;
        set => urlCancel_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasUrlCancel => urlCancel_ != null;

    public void ClearUrlCancel() => urlCancel_ = null;

    public string UrlError
    {
        get => urlError_ ?? UrlErrorDefaultValue;
        set => urlError_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasUrlError => urlError_ != null;

    public void ClearUrlError() => urlError_ = null;

    public Paypal? Paypal
    {
        get => paypal_;
        set => paypal_ = value;
    }

    public override bool Equals(object? other) => Equals(other as PaymentMethodeAddToCustomerRequest);

    public bool Equals(PaymentMethodeAddToCustomerRequest? other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        if (ProviderType != other.ProviderType)
            return false;
        // Plain string comparison, so an unset id and an empty id are the same value.
        if (CustomerId != other.CustomerId)
            return false;
        if (UrlSuccess != other.UrlSuccess)
            return false;
        if (UrlCancel != other.UrlCancel)
            return false;
        if (UrlError != other.UrlError)
            return false;
        if (!object.Equals(Paypal, other.Paypal))
            return false;
        return object.Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode()
    {
        int hash = 1;
        if (ProviderType != PaymentProviderType.LogPay) hash ^= ProviderType.GetHashCode();
        // An empty id adds nothing to the hash, which keeps the hash in line with a message that
        // never had an id.
        if (CustomerId.Length != 0) hash ^= CustomerId.GetHashCode();
        if (HasUrlSuccess) hash ^= UrlSuccess.GetHashCode();
        if (HasUrlCancel) hash ^= UrlCancel.GetHashCode();
        if (HasUrlError) hash ^= UrlError.GetHashCode();
        if (paypal_ != null) hash ^= Paypal!.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (ProviderType != PaymentProviderType.LogPay)
        {
            output.WriteRawTag(8);
            output.WriteEnum((int)ProviderType);
        }
        // Tag 18 here is a length-delimited string rather than a nested message; only the payload
        // type differs from the other class's field 2.
        if (CustomerId.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(CustomerId);
        }
        if (HasUrlSuccess)
        {
            output.WriteRawTag(26);
            output.WriteString(UrlSuccess);
        }
        if (HasUrlCancel)
        {
            output.WriteRawTag(34);
            output.WriteString(UrlCancel);
        }
        if (HasUrlError)
        {
            output.WriteRawTag(42);
            output.WriteString(UrlError);
        }
        if (paypal_ != null)
        {
            // Tag 50 is (6 << 3) | 2, field 6 written as a length-delimited nested message.
            output.WriteRawTag(50);
            output.WriteMessage(Paypal);
        }
        _unknownFields?.WriteTo(ref output);
    }

    public int CalculateSize()
    {
        int size = 0;
        if (ProviderType != PaymentProviderType.LogPay)
            size += 1 + CodedOutputStream.ComputeEnumSize((int)ProviderType);
        if (CustomerId.Length != 0)
            size += 1 + CodedOutputStream.ComputeStringSize(CustomerId);
        if (HasUrlSuccess)
            size += 1 + CodedOutputStream.ComputeStringSize(UrlSuccess);
        if (HasUrlCancel)
            size += 1 + CodedOutputStream.ComputeStringSize(UrlCancel);
        if (HasUrlError)
            size += 1 + CodedOutputStream.ComputeStringSize(UrlError);
        if (paypal_ != null)
            size += 1 + CodedOutputStream.ComputeMessageSize(Paypal);
        if (_unknownFields != null)
            size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(PaymentMethodeAddToCustomerRequest? other)
    {
        if (other == null)
            return;
        if (other.ProviderType != PaymentProviderType.LogPay)
            ProviderType = other.ProviderType;
        // An empty id in other cannot clear an id already set here.
        if (other.CustomerId.Length != 0)
            CustomerId = other.CustomerId;
        if (other.HasUrlSuccess)
            UrlSuccess = other.UrlSuccess;
        if (other.HasUrlCancel)
            UrlCancel = other.UrlCancel;
        if (other.HasUrlError)
            UrlError = other.UrlError;
        if (other.paypal_ != null)
        {
            // Creates an empty Paypal only when none exists, then merges other's fields into it.
            if (paypal_ == null)
                Paypal = new Paypal();
            Paypal!.MergeFrom(other.Paypal);
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4)
                return;

            switch (tag)
            {
                case 8:
                    ProviderType = (PaymentProviderType)input.ReadEnum();
                    break;
                case 18:
                    // ReadString decodes the bytes as UTF-8; a later occurrence of field 2
                    // replaces an earlier one.
                    CustomerId = input.ReadString();
                    break;
                case 26:
                    UrlSuccess = input.ReadString();
                    break;
                case 34:
                    UrlCancel = input.ReadString();
                    break;
                case 42:
                    UrlError = input.ReadString();
                    break;
                case 50:
                    // Repeated occurrences of field 6 accumulate into the same Paypal instance.
                    if (paypal_ == null)
                        Paypal = new Paypal();
                    input.ReadMessage(Paypal);
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

#endregion Messages
