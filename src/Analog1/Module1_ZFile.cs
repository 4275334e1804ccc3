using System;
using Microsoft.VisualBasic;

namespace Analog1
{
	internal static class Module1_ZFile
	{
		public static int MCodeWRITE(string Code)
		{
			return checked((int)Math.Round(Conversion.Val("&H" + Code)));
		}
	}
}
