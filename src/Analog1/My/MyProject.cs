using System;
using System.Windows.Forms;

namespace Analog1.My
{
	internal static class MyProject
	{
		internal static class Forms
		{
			private static Form1 m_Form1;

			public static Form1 Form1
			{
				get
				{
					if (m_Form1 == null || m_Form1.IsDisposed)
					{
						m_Form1 = new Form1();
					}
					return m_Form1;
				}
			}
		}

		[STAThread]
		public static void Main()
		{
			Application.Run(Forms.Form1);
		}
	}
}
