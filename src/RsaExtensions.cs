/*
 * RSA-encrypts strings to Base64 and back, using a key kept in a named key container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
	public static class RsaExtensions
	{
		// The key names an RSA key container; "" takes the program's own.
		private static RSACryptoServiceProvider Open(string key)
		{
			return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });
		}

		public static string EncryptRSA(this string text, string key)
		{
			// True selects OAEP padding, which limits the UTF-8 input to the key size less 42
			// bytes; longer text throws.
			using (var rsa = Open(key))
				return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
		}

		public static string DecryptRSA(this string text, string key)
		{
			using (var rsa = Open(key))
				return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
		}
	}
}
