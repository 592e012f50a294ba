/*
 * Exposes two web methods for brand data, each gated by CheckUser.IsPermissions on credentials the
 * caller passes in. getBrand returns the displayed, non-trashed brands as a hand-built XML string.
 * insertBand validates the image extension and brand name, then writes the image bytes under
 * ../upload/brand/ with a tick-based file name. It then inserts a Brand whose ID and order index
 * come from getBrankID and getMaxIndex, each the current table maximum plus one. Results are plain
 * strings: insertBand prefixes its failures with "err:", while getBrand returns its denial and
 * exception text without a prefix.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Text;
using System.Data;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;
using System.IO;
using System.Security;

namespace Shop.UI.server
{
    /// <summary>
    /// BrandMgr 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class BrandMgr : System.Web.Services.WebService
    {
        /// <summary>
        /// 得到品牌
        /// </summary>
        /// <returns>产品品牌的XML表示</returns>
        [WebMethod]
        public string getBrand(string strUserID, string strPwd)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // A denied caller gets this plain text instead of XML, so the result has no
                // <brandInfo> root in that case.
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    sb.Append("您没有权限访问");
                    return sb.ToString();
                }


                BrandBLL brandbll = new BrandBLL();
                DataTable brandTable;

                // Only rows with isDisplay=1 and isTrash=0 are listed.
                brandTable = brandbll.GetDataTable("isDisplay=1 and isTrash=0");

                sb.AppendLine("<brandInfo>");

                foreach (DataRow brandRow in brandTable.Rows)
                {
                    sb.AppendLine("<brand>");
                    sb.AppendLine("<brandID>" + brandRow["brandID"] + "</brandID>");
                    // SecurityElement.Escape turns & < > quotes and apostrophes into XML entities,
                    // so "A&B" becomes "A&amp;B".
                    sb.AppendLine("<brandName>" + SecurityElement.Escape(brandRow["brandName"].ToString()) + "</brandName>");
                    sb.AppendLine("<brandAlias>" + SecurityElement.Escape(brandRow["brandAlias"].ToString()) + "</brandAlias>");
                    sb.AppendLine("<brandImg>" + SecurityElement.Escape(brandRow["brandImg"].ToString()) + "</brandImg>");
                    sb.AppendLine("<brandImg2>" + SecurityElement.Escape(brandRow["brandImg2"].ToString()) + "</brandImg2>");
                    sb.AppendLine("<brandWebsite>" + SecurityElement.Escape(brandRow["brandWebsite"].ToString()) + "</brandWebsite>");
                    sb.AppendLine("<isRecommend>" + brandRow["isRecommend"] + "</isRecommend>");
                    sb.AppendLine("<brandDetails>" + SecurityElement.Escape(brandRow["brandDetails"].ToString()) + "</brandDetails>");
                    sb.AppendLine("<orderIndex>" + brandRow["orderIndex"] + "</orderIndex>");
                    sb.AppendLine("</brand>");

                }
                sb.AppendLine("</brandInfo>");
            }
            catch (Exception e)
            {
                // If an exception occurs mid-loop, the message is appended after whatever partial
                // XML is already in the builder.
                sb.Append(e.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 增加新的品牌
        /// </summary>
        /// <param name="strBrandName">品牌名称</param>
        /// <param name="strBrandDetails">品牌详细介绍</param>
        /// <param name="ImgData">品牌图片的二进制流</param>
        /// <param name="strExtName">品牌图片的扩展名</param>
        [WebMethod]
        public string insertBand(string UserName, string PassWord, string strBrandName, string strBrandDetails, Byte[] ImgData, string strExtName)
        {
            string sReturn = string.Empty;

            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    sReturn = "err:您没有权限访问";
                    return sReturn;
                }


                // An extension containing any invalid file-name character is always rejected. When
                // image bytes are present, the extension must also be one of the five listed,
                // compared in lower case. With empty ImgData, only the character check applies.
                if ((strExtName ?? "").IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                    || (ImgData.Length > 0 && !new[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp" }.Contains((strExtName ?? "").ToLowerInvariant())))
                {
                    sReturn = "err:扩展名无效";
                    return sReturn;
                }

                // The file name is the current tick count followed by strExtName as given, so it
                // keeps its leading dot and original letter case.
                string sTemp = "../upload/brand/" + System.DateTime.Now.Ticks.ToString() + strExtName;
                // The name is checked before any file is written, so a rejected name leaves
                // nothing on disk.
                sReturn = checkData(strBrandName);
                if (!Extensions.IsNullOrEmpty(sReturn))
                {
                    return sReturn;
                }


                // With no image bytes, no file is created and the brand is stored with an empty
                // image path.
                if (ImgData.Length > 0)
                {
                    using (FileStream fileStream = File.Create(Server.MapPath(sTemp)))
                    {
                        fileStream.Write(ImgData, 0, ImgData.Length);
                        fileStream.Flush();
                        fileStream.Close();
                    }
                }
                else
                {
                    sTemp = "";
                }


                BrandBLL bbll = new BrandBLL();
                string brandID = this.getBrankID();
                Brand brand = new Brand();
                brand.BrandID = brandID;
                brand.BrandName = strBrandName;
                // The leading ../ becomes ./, so ../upload/brand/X.png is stored as
                // ./upload/brand/X.png; an empty path stays empty.
                brand.BrandImg = sTemp.Replace("../", "./");
                brand.BrandImg2 = "";
                brand.IsRecommend = true;
                brand.BrandDetails = strBrandDetails;
                brand.OrderIndex = this.getMaxIndex();
                brand.IsDisplay = true;
                try
                {
                    bbll.Insert(brand);
                    sReturn = brandID;
                }
                catch (Exception e)
                {
                    // If the insert fails, the image just written is deleted. The exception is
                    // then rethrown to the outer catch, which returns it with the err: prefix.
                    if (!Extensions.IsNullOrEmpty(sTemp))
                    {
                        File.Delete(Server.MapPath(sTemp));
                    }
                    throw e;
                }
            }
            catch (Exception e3)
            {
                sReturn = "err:" + e3.Message;
            }

            return sReturn;
        }

        /// <summary>
        /// Returns an empty string when the name is non-empty and IsOverlength does not report it
        /// over 50; otherwise it returns an err: message.
        /// </summary>
        private string checkData(string strBrandName)
        {
            string sReturn = string.Empty;
            if (Extensions.IsNullOrEmpty(strBrandName))
            {
                sReturn = "err:不能空";
            }
            if (Extensions.IsOverlength(strBrandName, 50))
            {
                sReturn = "err:超长了";
            }
            return sReturn;
        }

        /// <summary>
        /// 生成品牌编号
        /// </summary>
        /// <returns>编号值</returns>
        private string getBrankID()
        {
            string sql = string.Empty;
            string brandID = string.Empty;
            int newId = 0;
            BrandBLL brandbll = new BrandBLL();
            sql = "select isnull(max(brandID),0) from shop_brand";
            newId = int.Parse(brandbll.ExecuteScalar(sql).ToString().Trim());
            newId++;

            brandID = newId.ToString("00000000");
            return brandID;
        }

        /// <summary>
        /// 取得最大的排序编号
        /// </summary>
        private int getMaxIndex()
        {
            string sql = string.Empty;
            int orderIndex = 0;
            BrandBLL brandbll = new BrandBLL();
            sql = "select isnull(max(orderIndex),0) from shop_brand";
            orderIndex = (int)brandbll.ExecuteScalar(sql);
            orderIndex++;
            return orderIndex;
        }
    }
}
