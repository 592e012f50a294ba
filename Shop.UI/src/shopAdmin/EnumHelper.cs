using System;
using System.Data;

namespace Shop.UI.shopAdmin
{
    public class EnumHelper
    {
        /// <summary>
        /// The members of an enum as rows of "key" (the name) and "value" (the number), for binding
        /// to a list control.
        /// </summary>
        public static DataTable EnumToList(Type enumType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("key", typeof(string));
            dt.Columns.Add("value", typeof(int));
            foreach (object value in Enum.GetValues(enumType))
            {
                dt.Rows.Add(Enum.GetName(enumType, value), Convert.ToInt32(value));
            }
            return dt;
        }
    }
}
