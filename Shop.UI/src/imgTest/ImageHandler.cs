/*
 * HTTP handler that answers every request by writing the bytes of one fixed JPEG file from the
 * folder the request maps to.
 */
using System.Web;

using System.Web.Services;
using System.IO;

namespace  imgTest
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ImageHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            string serverPath = context.Server.MapPath("");
            byte[] eompBytes = File.ReadAllBytes(serverPath + @"/081201142430171.jpg");
            context.Response.OutputStream.Write(eompBytes, 0, eompBytes.Length);
        }

        public bool IsReusable
        {
            // Returning false makes ASP.NET create a new handler instance for each request instead
            // of pooling one.
            get { return false; }
        }
    }
}
