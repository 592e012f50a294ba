/*
 * Holds, as plain strings, the per-field match settings of a named grab rule: product ID, name,
 * quoted price, sale price, image, description and description image. It also holds a page charset
 * and a default flag. Each property only reads or writes its private field, and Clone makes a
 * member-wise copy.
 */
using System;

namespace Shop.Model
{
    /// <summary>
    /// 采集规则
    /// </summary>
    [Serializable]
    public class GrabReg : ICloneable
    {
        /// <summary>
        /// RegName has no initializer but still starts null, the same as the strings below that are
        /// set to null explicitly.
        /// </summary>
        private string _strRegName;//规则名称
        private string _strProductIDReg = null;//产品关键词
        private string _strProductNameReg = null;//产品名称
        private string _strQuotePriceReg = null;//市场价格关键词
        private string _strPriceReg = null;//产品价格关键词
        private string _strImgReg = null;//产品图片关键词
        private string _strDescriptReg = null;//产品描述关键词
        private string _strDescImgReg = null;//描述图片
        /// <summary>
        /// Nothing in this class stops several rules from having IsDefault true at the same time.
        /// </summary>
        private bool _bIsDefault = false;//是否默认规则
        /// <summary>
        /// The charset is kept as a raw string, with no check that it names a known encoding.
        /// </summary>
        private string _strWebCharset = null;//网页编码

        public GrabReg()
        { 
        }

        public string RegName
        {
            get { return _strRegName; }
            set { _strRegName = value; }
        }
        public string ProductIDReg
        {
            get { return _strProductIDReg; }
            set { _strProductIDReg = value; }
        }
        public string ProductNameReg
        {
            get { return _strProductNameReg; }
            set { _strProductNameReg = value; }
        }
        public string QuotePriceReg
        {
            get { return _strQuotePriceReg; }
            set { _strQuotePriceReg = value; }
        }
        public string PriceReg
        {
            get { return _strPriceReg; }
            set { _strPriceReg = value; }
        }
        /// <summary>
        /// 产品图片
        /// </summary>
        public string ImgReg
        {
            get { return _strImgReg; }
            set { _strImgReg = value; }
        }
        public string DescriptReg
        {
            get { return _strDescriptReg; }
            set { _strDescriptReg = value; }
        }
        public string DescImgReg
        {
            get { return _strDescImgReg; }
            set { _strDescImgReg = value; }
        }

        public bool IsDefault
        {
            get { return _bIsDefault; }
            set { _bIsDefault = value; }
        }

        public string WebCharset
        {
            get { return _strWebCharset; }
            set { _strWebCharset = value; }
        }



        #region ICloneable 成员


        public object Clone()
        {
            // Every field is a string or a bool, so the member-wise copy can be edited without
            // affecting the original rule.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
