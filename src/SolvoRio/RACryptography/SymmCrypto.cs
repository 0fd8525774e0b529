using System;
using System.Security.Cryptography;
using System.Text;

namespace SolvoRio.RACryptography
{
	/// <summary>
	/// Symmetric encryption of strings. The key and IV are derived from the key string given to
	/// SetSymnKey (SHA-256 of it for the key, MD5 of it for the IV); cipher text is base64.
	/// </summary>
	public class SymmCrypto
	{
		public enum SymmProvEnum
		{
			Rijndael
		}

		private SymmetricAlgorithm objCryptoService;
		private string sKey = "";

		public SymmCrypto(SymmProvEnum NetSelected)
		{
			switch (NetSelected)
			{
				case SymmProvEnum.Rijndael:
					objCryptoService = new RijndaelManaged();
					break;
			}
		}

		public void SetSymnKey(string sNewKey)
		{
			sKey = sNewKey;
		}

		public string Decrypting(string sSource)
		{
			byte[] bytIn = Convert.FromBase64String(sSource);
			ICryptoTransform decrypto = objCryptoService.CreateDecryptor(GetKey(), GetIV());
			return Encoding.UTF8.GetString(decrypto.TransformFinalBlock(bytIn, 0, bytIn.Length));
		}

		private byte[] GetKey()
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes(sKey));
		}

		private byte[] GetIV()
		{
			using (MD5 md5 = MD5.Create())
				return md5.ComputeHash(Encoding.UTF8.GetBytes(sKey));
		}
	}
}
