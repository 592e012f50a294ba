/*
 * Checks a user ID and password against admin records flagged as API users, and returns true only
 * when a matching record is found.
 */
using System.Web;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;

namespace Shop.UI
{
    public class CheckUser
    {
        
        public static bool IsPermissions(string strUserID, string strPwd)
        {
            bool bResult = true;
            AdminBLL bllAdmin = new AdminBLL();
            Admin modelAdmin = new Admin();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@adminID", strUserID),
                                new SqlParameter("@adminPwd",strPwd)
                                };

            try
            {
                // Both values go in as SQL parameters; Find fills modelAdmin, so a non-empty
                // AdminID afterwards means a row matched all three conditions.
                bllAdmin.Find(modelAdmin, "adminID=@adminID and adminPwd=@adminPwd and isApiUser=1", parameters);
                if (!modelAdmin.AdminID.IsNullOrEmpty())
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch
            {
                // Any exception from the lookup counts as a failed check instead of propagating to
                // the caller.
                bResult = false;
            }
            return bResult;
        }
    }
}
