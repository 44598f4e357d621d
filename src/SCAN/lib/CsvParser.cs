/*
 * Splits one CSV line at commas outside quotes, dropping the quote characters and turning a
 * doubled quote inside quotes into one; for example a,"b,c","x""y" gives a, b,c and x"y.
 */
using System.Collections.Generic;
using System.Text;

namespace SCAN.lib
{

	/// <summary>
	/// Splits one CSV line into its fields.
	/// </summary>
	internal class CsvParser
    {
		public static List<string> Parse(string line) {
            var array = new List<string>();
            var cache = new StringBuilder();

            var escaped = false;
            var doubleQuote = false;

            var pos = 0;
            while (pos < line.Length)
            {
                char c = line[pos];

                switch (c)
                {
                    case '"':
                        if (!escaped)
                        {
                            escaped = true;
                        }
                        else
                        {
                            if (!doubleQuote)
                            {
                                // Inside quotes, a quote followed by another quote starts a pair:
                                // the first is skipped and the second is appended in the branch
                                // below, while a lone quote closes the quoted part.
                                doubleQuote = pos + 1 < line.Length && line[pos + 1] == '"';
                                if (doubleQuote)
                                {
                                    doubleQuote = true;
                                }
                                else
                                {
                                    escaped = false;
                                }
                            }
                            else
                            {
                                cache.Append(c);
                                doubleQuote = false;
                            }
                        }

                        break;

                    case ',':
                        if (escaped)
                        {
                            cache.Append(c);
                        }
                        else
                        {
                            array.Add(cache.ToString());
                            cache.Length = 0;
                        }

                        break;

                    default:
                        cache.Append(c);
                        break;
                }

                pos++;
            }

            // A field is added at the end only if text is pending, so "a," gives one field and an
            // empty last field is not returned, while empty fields before a comma are kept.
            if (cache.Length > 0)
                array.Add(cache.ToString());

            return array;
		}
	}
}
