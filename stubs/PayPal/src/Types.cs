// Stand-in for the Express Checkout message types of the PayPal SDK (namespace com.paypal.soap.api,
// assembly paypal_base), which no package registry serves: the requests payPalLib builds and the
// responses reviewOrder.aspx.cs reads, with only the fields those use.
namespace com.paypal.soap.api
{
    /// <summary>
    /// Only USD is defined in this stub, unlike the PayPal SDK, whose CurrencyCodeType lists many
    /// ISO 4217 currency codes.
    /// </summary>
    public enum CurrencyCodeType
    {
        USD
    }

    public enum PaymentActionCodeType
    {
        Sale
    }

    public enum AckCodeType
    {
        Success,
        Failure
    }

    /// <summary>
    /// None: no payment was made (the call failed).
    /// </summary>
    public enum PaymentStatusCodeType
    {
        None,
        Completed,
        Pending
    }

    public enum PendingStatusCodeType
    {
        none,
        address,
        echeck,
        intl,
        multicurrency,
        verify,
        upgrade
    }

    /// <summary>
    /// Only CN and US are defined in this stub, unlike the PayPal SDK, whose CountryCodeType has a
    /// member for each country code.
    /// </summary>
    public enum CountryCodeType
    {
        CN,
        US
    }

    public class BasicAmountType
    {
        public CurrencyCodeType currencyID;
        public string Value;
    }

    public class ErrorType
    {
        public string ShortMessage;
        public string LongMessage;
    }

    public abstract class AbstractRequestType
    {
    }

    public abstract class AbstractResponseType
    {
        public AckCodeType Ack;
        public ErrorType[] Errors;
    }

    // SetExpressCheckout: starts a checkout for an amount and answers its token.
    public class SetExpressCheckoutRequestType : AbstractRequestType
    {
        public SetExpressCheckoutRequestDetailsType SetExpressCheckoutRequestDetails;
    }

    public class SetExpressCheckoutRequestDetailsType
    {
        public BasicAmountType OrderTotal;
        public string ReturnURL;
        public string CancelURL;
        public PaymentActionCodeType PaymentAction;
    }

    public class SetExpressCheckoutResponseType : AbstractResponseType
    {
        public string Token;
    }

    // GetExpressCheckoutDetails: the payer of a checkout, by token.
    public class GetExpressCheckoutDetailsRequestType : AbstractRequestType
    {
        public string Token;
    }

    public class GetExpressCheckoutDetailsResponseType : AbstractResponseType
    {
        public GetExpressCheckoutDetailsResponseDetailsType GetExpressCheckoutDetailsResponseDetails;
    }

    public class GetExpressCheckoutDetailsResponseDetailsType
    {
        public string Token;
        public PayerInfoType PayerInfo;
    }

    public class PayerInfoType
    {
        public string PayerID;
        public PersonNameType PayerName;
        public AddressType Address;
    }

    public class PersonNameType
    {
        public string FirstName;
        public string MiddleName;
        public string LastName;
    }

    public class AddressType
    {
        public string Street1;
        public string CityName;
        public string StateOrProvince;
        public CountryCodeType Country;
        public string CountryName;
        public string PostalCode;
        public string Phone;
    }

    // DoExpressCheckoutPayment: takes the payment of a checkout.
    public class DoExpressCheckoutPaymentRequestType : AbstractRequestType
    {
        public DoExpressCheckoutPaymentRequestDetailsType DoExpressCheckoutPaymentRequestDetails;
    }

    public class DoExpressCheckoutPaymentRequestDetailsType
    {
        public string Token;
        public string PayerID;
        public PaymentActionCodeType PaymentAction;
        public PaymentDetailsType PaymentDetails;
    }

    public class PaymentDetailsType
    {
        public BasicAmountType OrderTotal;
    }

    public class DoExpressCheckoutPaymentResponseType : AbstractResponseType
    {
        public DoExpressCheckoutPaymentResponseDetailsType DoExpressCheckoutPaymentResponseDetails;
    }

    public class DoExpressCheckoutPaymentResponseDetailsType
    {
        public string Token;
        public PaymentInfoType PaymentInfo;
    }

    public class PaymentInfoType
    {
        public string TransactionID;
        public BasicAmountType GrossAmount;
        public PaymentStatusCodeType PaymentStatus;
        public PendingStatusCodeType PendingReason;
    }
}
