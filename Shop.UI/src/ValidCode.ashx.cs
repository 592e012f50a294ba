/*
 * Serves a captcha as a GIF image and stores its text in the session under "ValidCode" for a later
 * comparison. ProcessRequest gets five random characters from CreateValidString and saves them,
 * uppercased unless ValidType=string. It then passes them to CreateValidCodeImage, which draws the
 * characters over noise lines. The image shows the original casing in both cases.
 * CreateValidExpressions builds a small arithmetic question with its answer but is not called by
 * ProcessRequest.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Text;

namespace Shop.UI
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ValidCode : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// The bitmap is 85 by 24 pixels; the text, noise lines and border are all sized to fit
        /// inside it.
        /// </summary>
        const int intWidth = 85;  //验证码图片宽度
        const int intHeight = 24; //验证码图片高度

        public void ProcessRequest(HttpContext context)
        {
            string strValidType = context.Request.QueryString["ValidType"];

            // Any earlier output is cleared and caching is turned off, so each request returns a
            // new image instead of a cached one.
            context.Response.ClearContent();
            context.Response.ContentType = "image/gif";
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);

            string strValidCode = string.Empty;
            if (!string.IsNullOrEmpty(strValidType) && strValidType.Equals("string"))
            {
                strValidCode = CreateValidString();
                context.Session["ValidCode"] = strValidCode;
            }
            else
            {
                strValidCode = CreateValidString();
                context.Session["ValidCode"] = strValidCode.ToUpper();
            }

            // The image is null when the code is blank or drawing failed, and then nothing is
            // written. The using block disposes the bitmap once it has been saved to the response
            // stream.
            using (System.Drawing.Bitmap image = CreateValidCodeImage(strValidCode))
            {
                if (image != null)
                    image.Save(context.Response.OutputStream, ImageFormat.Gif);
            }

            // Response.End stops the rest of the request pipeline, so nothing else is appended to
            // the image bytes.
            context.Response.End();
        }

        /// <summary>
        /// Instances are reused across requests; the handler keeps no instance state, only
        /// constants.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 返回验证码表达式
        /// </summary>
        /// <returns></returns>
        private static string CreateValidExpressions(ref int expressionsResult)
        {
            // Both operands come from Random.Next(1, 10), so they are 1 to 9, and Next(1, 3)
            // yields 1 or 2. For subtraction ("2") the operands are swapped so the larger comes
            // first: 3 and 7 give "=7-3" and a result of 4. The result is returned through the ref
            // parameter, and the expression text is the return value.
            int intNumber1;
            int intNumber2;
            int intTemp;

            string strValidExpressions = string.Empty;

            Random ro = new Random();
            intNumber1 = ro.Next(1, 10);
            intNumber2 = ro.Next(1, 10);

            switch (ro.Next(1, 3).ToString())
            {
                case "2":
                    if (intNumber1 < intNumber2)
                    {
                        intTemp = intNumber1;
                        intNumber1 = intNumber2;
                        intNumber2 = intTemp;
                    }
                    strValidExpressions = string.Format("={0}-{1}", intNumber1.ToString(), intNumber2.ToString());
                    expressionsResult = intNumber1 - intNumber2;
                    break;
                default:
                    strValidExpressions = string.Format("={0}+{1}", intNumber1.ToString(), intNumber2.ToString());
                    expressionsResult = intNumber1 + intNumber2;
                    break;
            }

            return strValidExpressions;
        }

        /// <summary>
        /// 返回验证码字符串
        /// </summary>
        /// <returns></returns>
        private static string CreateValidString()
        {
            // The alphabet has 57 characters; lowercase i, l, o and uppercase I, O do not appear
            // in it.
            string strValidString = "1234567890abcdefghjkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ";
            StringBuilder sb = new StringBuilder();
            byte[] randomBytes = new byte[5];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(randomBytes);
            for (int i = 0; i < 5; i++)
                sb.Append(strValidString.Substring(randomBytes[i] % (strValidString.Length - 1), 1)); //一次随机一位
            return sb.ToString();
        }

        /// <summary>
        /// 绘制验证码图片
        /// </summary>
        /// <param name="code">验证码</param>
        /// <returns></returns>
        private static Bitmap CreateValidCodeImage(string code)
        {
            // A blank code yields null instead of an image; the caller checks for null before
            // saving. A null code would throw at Trim.
            if (string.IsNullOrEmpty(code.Trim()))
                return null;

            Bitmap image = new Bitmap(intWidth, intHeight);
            Graphics g = Graphics.FromImage(image);

            try
            {
                //生成随机生成器
                Random random = new Random();

                //清空图片背景色
                g.Clear(Color.White);

                //画图片的背景噪音线
                for (int i = 0; i < 12; i++)
                {
                    int x1 = random.Next(image.Width);
                    int x2 = random.Next(image.Width);
                    int y1 = random.Next(image.Height);
                    int y2 = random.Next(image.Height);

                    // Since i runs from 0 to 11, the lines split into 4 silver, 3 dark red, 3 blue
                    // and 2 coral.
                    switch (i)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            g.DrawLine(new Pen(Color.Silver), x1, y1, x2, y2);
                            break;
                        case 4:
                        case 5:
                        case 6:
                            g.DrawLine(new Pen(Color.DarkRed), x1, y1, x2, y2);
                            break;
                        case 7:
                        case 8:
                        case 9:
                            g.DrawLine(new Pen(Color.Blue), x1, y1, x2, y2);
                            break;
                        case 10:
                        case 11:
                        case 12:
                            g.DrawLine(new Pen(Color.Coral), x1, y1, x2, y2);
                            break;
                    }
                }

                Font font = new System.Drawing.Font("Arial", 14, (FontStyle.Bold | FontStyle.Italic));
                // The text brush fades from blue to red across the whole image rectangle at a 1.2
                // degree angle.
                LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0,
                    image.Width, image.Height), Color.Blue, Color.Red, 1.2f, true);
                g.DrawString(code, font, brush, 1f, 1f);


                //画图片的边框线
                g.DrawRectangle(new Pen(Color.Silver), 0, 0, image.Width - 1, image.Height - 1);

                // The caller owns the returned bitmap and must dispose it; the Graphics object is
                // released in finally either way.
                return image;
            }
            catch (Exception)
            {
                // On a drawing failure the half-drawn bitmap is disposed here, because the caller
                // only receives null.
                image.Dispose();
                return null;
            }
            finally
            {
                g.Dispose();
            }
        }
    }
}
