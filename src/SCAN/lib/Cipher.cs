#region

using System.Security.Cryptography;
using System.Text;

#endregion

namespace SCAN.lib
{
  
	/// <summary>
	/// Hashes bytes with SHA-1 into a hex string.
	/// </summary>
	internal class Cipher
    {
		public static string Hash(byte[] bytes, string stringFormat) {
			// SHA-1 always gives 20 bytes, so "X2" yields 40 characters.
			using (var sha1 = new SHA1Managed())
			{
				var hash = sha1.ComputeHash(bytes);

				var stringBuilder = new StringBuilder(hash.Length * 2);
				foreach (var b in hash)
				{
					// can be "x2" if you want lowercase
					stringBuilder.Append(b.ToString(stringFormat));
				}

				return stringBuilder.ToString();
			}
		}
	}
}
