using System;
using System.IO.Ports;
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
			ComboBox6.Items.AddRange(SerialPort.GetPortNames());
			Module1_Setting.Com1Max = ComboBox1.Items.Count;
			ComboBox1.SelectedIndex = 0;
		}

		private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			string[] band = ComboBox1.SelectedItem.ToString().Split('-');
			Module1_Setting.RXFQMin = (float)Conversion.Val(band[0]);
			Module1_Setting.RXFQMax = (float)Conversion.Val(band[1]);
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			if (Module1_Read_Write.Read(ComboBox6.Text))
			{
				Module1_Read_Write.ReadToLoad();
			}
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			Module1_Read_Write.WRITEMIMA();
			Module1_Read_Write.WriteCode();
			Module1_Read_Write.Write(ComboBox6.Text);
		}
	}
}
