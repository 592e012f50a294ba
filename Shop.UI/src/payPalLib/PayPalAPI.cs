using System.Web;
using com.paypal.sdk.services;
using com.paypal.soap.api;

namespace payPalLib
{
    /// <summary>
    /// The three Express Checkout calls of reviewOrder, sent through the PayPal SDK caller with the
    /// API profile that SetProfile keeps in the session.
    /// </summary>
    public class PayPalAPI
    {
        private CallerServices caller = new CallerServices();

        public PayPalAPI()
        {
            caller.APIProfile = SetProfile.SessionProfile;
        }

        /// <summary>
        /// The last payment response, kept in the session of the payer.
        /// </summary>
        public static AbstractResponseType PayPalResponse
        {
            get { return (AbstractResponseType)HttpContext.Current.Session["PayPalResponse"]; }
            set { HttpContext.Current.Session["PayPalResponse"] = value; }
        }

        /// <summary>
        /// Starts a checkout of the amount; the answer holds the token the payer takes to PayPal.
        /// </summary>
        public SetExpressCheckoutResponseType SetExpressCheckout(string paymentAmount, string returnURL, string cancelURL,
            PaymentActionCodeType paymentAction, CurrencyCodeType currencyCodeType)
        {
            SetExpressCheckoutRequestType request = new SetExpressCheckoutRequestType();
            request.SetExpressCheckoutRequestDetails = new SetExpressCheckoutRequestDetailsType();
            request.SetExpressCheckoutRequestDetails.OrderTotal = amount(paymentAmount, currencyCodeType);
            request.SetExpressCheckoutRequestDetails.ReturnURL = returnURL;
            request.SetExpressCheckoutRequestDetails.CancelURL = cancelURL;
            request.SetExpressCheckoutRequestDetails.PaymentAction = paymentAction;
            return (SetExpressCheckoutResponseType)caller.Call("SetExpressCheckout", request);
        }

        /// <summary>
        /// The payer and address of the checkout with this token.
        /// </summary>
        public GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetails(string token)
        {
            GetExpressCheckoutDetailsRequestType request = new GetExpressCheckoutDetailsRequestType();
            request.Token = token;
            return (GetExpressCheckoutDetailsResponseType)caller.Call("GetExpressCheckoutDetails", request);
        }

        /// <summary>
        /// Takes the payment of the checkout with this token from the payer.
        /// </summary>
        public DoExpressCheckoutPaymentResponseType DoExpressCheckoutPayment(string token, string payerID, string paymentAmount,
            PaymentActionCodeType paymentAction, CurrencyCodeType currencyCodeType)
        {
            DoExpressCheckoutPaymentRequestType request = new DoExpressCheckoutPaymentRequestType();
            request.DoExpressCheckoutPaymentRequestDetails = new DoExpressCheckoutPaymentRequestDetailsType();
            request.DoExpressCheckoutPaymentRequestDetails.Token = token;
            request.DoExpressCheckoutPaymentRequestDetails.PayerID = payerID;
            request.DoExpressCheckoutPaymentRequestDetails.PaymentAction = paymentAction;
            request.DoExpressCheckoutPaymentRequestDetails.PaymentDetails = new PaymentDetailsType();
            request.DoExpressCheckoutPaymentRequestDetails.PaymentDetails.OrderTotal = amount(paymentAmount, currencyCodeType);
            return (DoExpressCheckoutPaymentResponseType)caller.Call("DoExpressCheckoutPayment", request);
        }

        private static BasicAmountType amount(string value, CurrencyCodeType currency)
        {
            BasicAmountType total = new BasicAmountType();
            total.currencyID = currency;
            total.Value = value;
            return total;
        }
    }
}
