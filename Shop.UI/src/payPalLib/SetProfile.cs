/*
 * Builds PayPal SDK API profiles from credentials and keeps one in session state. A static flag
 * chooses the kind: a signature-based profile when true, which is the default, or a
 * certificate-based one otherwise. The flag is static, so setting Is3token changes the outcome of
 * every later CreateAPIProfile call in the application domain, not just the current request.
 * Callers typically build a profile and then assign it to SessionProfile for later requests in the
 * same session.
 */
using System;
using System.Web;
using com.paypal.sdk.profiles;

namespace payPalLib
{
    public class SetProfile
    {
        private static bool is3token=true;
        public static bool Is3token
        {
            get { return SetProfile.is3token; }
            set { SetProfile.is3token = value; }
        }
       public static com.paypal.sdk.profiles.IAPIProfile CreateAPIProfile(string apiUsername,string apiPassword,string signature,string CertificateFile_Sig,string APISignature_Sig, string CertificateFile_Cer,string PrivateKeyPassword_Cer,string stage)
        {
            if (is3token)
            {
                IAPIProfile profile = com.paypal.sdk.profiles.ProfileFactory.createSignatureAPIProfile();
                profile.APIUsername = apiUsername;
                profile.APIPassword = apiPassword;
                // Also set Environment and APISignature
                profile.Environment = stage;
                profile.Subject = string.Empty;
                profile.APISignature = signature;
                return profile;
            }
            else
            {
                // Certificate branch: credentials come from the certificate file path and its
                // private-key password instead of an API signature.
                IAPIProfile profile = com.paypal.sdk.profiles.ProfileFactory.createSSLAPIProfile();
                profile.APIUsername = apiUsername;
                profile.APIPassword = apiPassword;
                // Also set Environment and path to Certificate File
                profile.Environment = stage;
                profile.CertificateFile = CertificateFile_Cer;
                profile.PrivateKeyPassword = PrivateKeyPassword_Cer;
                // Here the signature argument is stored as Subject, whereas the signature branch
                // leaves Subject empty.
                profile.Subject = signature;
                return profile;
            }
        }

        public static IAPIProfile SessionProfile
        {
            // The cast yields null when no profile has been stored in this session. It needs a
            // current request with session state available.
            get { return (IAPIProfile)HttpContext.Current.Session["Profile"]; }
            set { HttpContext.Current.Session["Profile"] = value; }
        }
    }
}
