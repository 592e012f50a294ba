/*
 * Encrypts text with the RSA public key stored as XML in appSettings, failing fast when it is
 * unset; the UTF-8 bytes use PKCS#1 v1.5 padding (the false argument) and come back as Base64.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace Common.Utility
{
	/// <summary>
	/// RSA 加密：用 appSettings["RSAPublicKey"]（RSA 公钥的 XML 形式）加密 UTF-8 文本，返回 Base64。
	/// </summary>
	public class MyEncrypt
	{
		public static string RSAEncryptEncodeUTF(string strText)
		{
			string strPublicKey = ConfigurationManager.AppSettings["RSAPublicKey"];
			if (string.IsNullOrEmpty(strPublicKey))
			{
				throw new ConfigurationErrorsException("appSettings RSAPublicKey is not set");
			}
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.FromXmlString(strPublicKey);
				return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(strText), false));
			}
		}
	}
}
