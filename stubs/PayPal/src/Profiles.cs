// Stand-in for the API credentials of the PayPal SDK (namespace com.paypal.sdk.profiles, assembly
// paypal_base), which no package registry serves. payPalLib/SetProfile.cs fills a profile made by
// ProfileFactory: user name, password and either a signature or a certificate file.
namespace com.paypal.sdk.profiles
{
    public interface IAPIProfile
    {
        string APIUsername { get; set; }
        string APIPassword { get; set; }
        string APISignature { get; set; }
        string CertificateFile { get; set; }
        string PrivateKeyPassword { get; set; }
        string Subject { get; set; }

        /// <summary>
        /// "live" or "sandbox".
        /// </summary>
        string Environment { get; set; }
    }

    public sealed class ProfileFactory
    {
        private ProfileFactory()
        {
        }

        /// <summary>
        /// A profile that signs calls with APISignature.
        /// </summary>
        public static IAPIProfile createSignatureAPIProfile()
        {
            return new APIProfile();
        }

        /// <summary>
        /// A profile that authenticates with CertificateFile and PrivateKeyPassword.
        /// </summary>
        public static IAPIProfile createSSLAPIProfile()
        {
            return new APIProfile();
        }
    }

    internal class APIProfile : IAPIProfile
    {
        public string APIUsername { get; set; }
        public string APIPassword { get; set; }
        public string APISignature { get; set; }
        public string CertificateFile { get; set; }
        public string PrivateKeyPassword { get; set; }
        public string Subject { get; set; }
        public string Environment { get; set; }
    }
}
