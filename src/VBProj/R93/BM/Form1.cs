using System.Windows.Forms;

namespace Analog1
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
			for (int i = 1; i <= 16; i++)
			{
				DGV.Rows.Add(i.ToString());
			}
		}
	}
}
