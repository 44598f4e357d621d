using System.Text.RegularExpressions;

namespace SCAN.lib
{
	/// <summary>
	/// Checks the text of a date.
	/// </summary>
	internal class DateTimeUtils
    {
		public static bool validate(string date) {
            // Accepts day-month-year with - or / and 2 to 4 year digits, such as 5/1/24 or
            // 31-12-2024; day and month ranges are not checked against each other, so 31/02
            // passes.
            var pattern =
                @"^(0[1-9]|[1-2][0-9]|3[0-1]|[1-9])([\-/]("
                + "0[1-9]|1[0-2]"  //JAN - DEC
                + "|[1-9])([\\-/](\\d{2,4})))$"
                ;
            Match regex = Regex.Match(date, pattern, RegexOptions.IgnoreCase);
            return regex.Success;
		}
	}
}
