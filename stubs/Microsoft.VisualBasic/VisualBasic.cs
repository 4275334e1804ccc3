// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll), which Debian's Mono does not ship:
// only the members that Analog1 calls, written from their callers.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.VisualBasic
{
	public static class Conversion
	{
		public static double Val(string InputStr)
		{
			string text = Regex.Replace(InputStr ?? "", "[ \t\r\n]", "");
			if (text.StartsWith("&H", StringComparison.OrdinalIgnoreCase))
			{
				string digits = Regex.Match(text.Substring(2), "^[0-9A-Fa-f]*").Value;
				return digits.Length == 0 ? 0 : Convert.ToInt64(digits, 16);
			}
			Match number = Regex.Match(text, @"^[+-]?(\d+\.?\d*|\.\d+)([EeDd][+-]?\d+)?");
			return number.Success ? double.Parse(number.Value.Replace('D', 'E').Replace('d', 'e'), CultureInfo.InvariantCulture) : 0;
		}

		public static string Str(double Number)
		{
			return (Number >= 0 ? " " : "") + Number.ToString(CultureInfo.InvariantCulture);
		}
	}

	public static class Strings
	{
		public static string Format(object Expression, string Style)
		{
			return ((IFormattable)Expression).ToString(Style, null);
		}

		public static string Left(string str, int Length)
		{
			return str == null ? "" : str.Substring(0, Math.Min(Length, str.Length));
		}

		public static string Mid(string str, int Start, int Length)
		{
			if (str == null || Start > str.Length)
			{
				return "";
			}
			return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
		}

		public static int Len(string Expression)
		{
			return Expression == null ? 0 : Expression.Length;
		}
	}
}

namespace Microsoft.VisualBasic.CompilerServices
{
	public static class Operators
	{
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			return Math.Sign(string.Compare(Left ?? "", Right ?? "", TextCompare ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal));
		}
	}

	public static class Conversions
	{
		public static int ToInteger(string Value)
		{
			string text = Value.Trim();
			if (text.StartsWith("&H", StringComparison.OrdinalIgnoreCase))
			{
				return checked((int)Convert.ToInt64(text.Substring(2), 16));
			}
			return checked((int)Math.Round(ToDouble(text)));
		}

		public static double ToDouble(string Value)
		{
			return double.Parse(Value, CultureInfo.CurrentCulture);
		}
	}

	public static class ProjectData
	{
		internal static Exception ProjectError;

		public static void SetProjectError(Exception ex)
		{
			ProjectError = ex;
		}

		public static void ClearProjectError()
		{
			ProjectError = null;
		}
	}
}
