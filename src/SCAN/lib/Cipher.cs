#region

using System.Security.Cryptography;
using System.Text;

#endregion

namespace SCAN.lib
{
  
	/// <summary>
	/// Multiplecsvreadwrite class - item 'Cipher'.
	/// </summary>
	internal class Cipher
    {
		/// <summary>
		/// Static method 'Hash' in class 'Cipher'
		/// </summary>
		/// <param name="bytes">Parameter bytes</param>
		/// <param name="stringFormat">Parameter stringFormat</param>
		/// <returns>
		/// Returns value of type 'string'.
		/// </returns>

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
