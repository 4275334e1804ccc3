using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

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
			Module1_Setting.Com1Max = ComboBox1.Items.Count;
			ComboBox1.SelectedIndex = 0;
		}

		private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			string[] band = ComboBox1.SelectedItem.ToString().Split('-');
			Module1_Setting.RXFQMin = (float)Conversion.Val(band[0]);
			Module1_Setting.RXFQMax = (float)Conversion.Val(band[1]);
		}
	}
}
