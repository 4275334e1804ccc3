namespace Analog1
{
	internal static class Module1_DataPublic
	{
		public static byte[,] ReadData = new byte[128, 12];
	}
}
