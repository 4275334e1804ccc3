using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

namespace Analog1
{
	internal static class Module1_Setting
	{
		public static float RXFQMin;

		public static float RXFQMax;

		public static int Com1Max;

		public static bool LangFlag = Operators.CompareString(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, "zh", TextCompare: false) == 0;

		public static string[] LangStr = new string[1335];

		static Module1_Setting()
		{
			string mode = LangFlag ? "模式" : "Mode ";
			LangStr[1316] = mode + "1";
			LangStr[1317] = mode + "2";
			LangStr[1334] = mode + "3";
		}
	}
}
