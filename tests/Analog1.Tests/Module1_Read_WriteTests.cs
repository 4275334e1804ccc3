using System;
using System.Linq;
using Analog1.My;
using Xunit;

namespace Analog1.Tests
{
	public class Module1_Read_WriteTests
	{
		private static void Fill()
		{
			Module1_DataPublic.ReadData = new byte[128, 12];
			Buffer.BlockCopy(Enumerable.Repeat((byte)255, 1536).ToArray(), 0, Module1_DataPublic.ReadData, 0, 1536);
		}

		private static void Set(int row, params byte[] data)
		{
			Buffer.BlockCopy(data, 0, Module1_DataPublic.ReadData, row * 12 + 4, data.Length);
		}

		private static byte[] Row(int row)
		{
			byte[] data = new byte[8];
			Buffer.BlockCopy(Module1_DataPublic.ReadData, row * 12 + 4, data, 0, 8);
			return data;
		}

		[Fact]
		public void Start_ShowsForm1WithItsChannelsAndMakesItAgainAfterClose()
		{
			Form1 form = MyProject.Forms.Form1;
			form.Show();
			Assert.True(form.Visible);
			Assert.Equal(16, form.DGV.Rows.Count);
			Assert.Equal("16", form.DGV[0, 15].Value);
			Assert.Equal("136-174", form.ComboBox1.SelectedItem);
			form.Close();
			Assert.NotSame(form, MyProject.Forms.Form1);
		}

		[Fact]
		public void ReadToLoad_ShowsChannelsTonesFlagsAndSettings()
		{
			Fill();
			Set(7, 0x00, 0x20, 0x65, 0x14, 0x00, 0x20, 0x65, 0x14);
			Set(8, 0x85, 0x08, 0x23, 0x80, 0x12);
			Set(9, 0x00, 0x25, 0x21, 0x46, 0x00, 0x25, 0x21, 0x46);
			Set(10, 0x54, 0xC7, 0xFF, 0xFF, 0x83);
			Set(13, 0x60, 0x92, 0xDF, 0x00);
			Set(14, 0xFF, 0xFF, 0xFF, 0xFF, 0x00);
			Set(15, 0x00, 0x00, 0x00, 0xF0);
			Set(16, 0xFF, 0xFF, 0xFF, 0xFF, 0x00);
			Set(125, 0xAA, 3, 12, 4, 5, 6, 2, 7);
			Set(126, 0x50, 0x12, 0x80, 0x43);
			Form1 form = MyProject.Forms.Form1;
			form.ComboBox1.SelectedIndex = 0;
			Module1_Read_Write.ReadToLoad();
			Assert.Equal("400-480", form.ComboBox1.SelectedItem);
			Assert.Equal(new[] { 400f, 480f }, new[] { Module1_Setting.RXFQMin, Module1_Setting.RXFQMax });
			Assert.Equal(new object[] { "146.52000", "88.5", "146.52000", "D023N", "ON", "OFF", "ON" }, new[] { 1, 2, 3, 4, 5, 6, 12 }.Select(c => form.DGV[c, 0].Value));
			Assert.Equal(new object[] { "462.12500", "D754I", "OFF", "ON", "OFF", "ON" }, new[] { 1, 2, 4, 8, 10, 11 }.Select(c => form.DGV[c, 1].Value));
			Assert.Null(form.DGV[1, 2].Value);
			Assert.Equal(new object[] { "146.52000", "Encrypted", "146.52000", "Encrypted", "OFF" }, new[] { 1, 2, 3, 4, 12 }.Select(c => form.DGV[c, 3].Value));
			Assert.Equal("", form.DGV[1, 4].Value);
			Assert.Equal(255, Module1_DataPublic.ReadData[15, 7]);
			Assert.Equal(new[] { true, false, true, true }, new[] { form.CheckBox1, form.CheckBox2, form.CheckBox3, form.CheckBox4 }.Select(c => c.Checked));
			Assert.Equal(new[] { 2, 0, 1, 0, 3, 4, 5, 7, 0, 6, 6 }, new[] { form.ComboBox8, form.ComboBox7, form.ComboBox15, form.ComboBox16, form.ComboBox2, form.ComboBox3, form.ComboBox4, form.ComboBox5, form.ComboBox10, form.ComboBox9, form.ComboBox12 }.Select(c => c.SelectedIndex));
			Assert.Equal(0, Module1_DataPublic.ReadData[125, 6]);
			Assert.Equal("Mode 3", form.ComboBox13.SelectedItem);
			Assert.Equal("438.01250", form.TextBox4.Text);
		}

		[Fact]
		public void WRITEMIMA_PutsANewPasswordOrClearsIt()
		{
			Fill();
			Form1 form = MyProject.Forms.Form1;
			form.TextBox1.Text = "";
			form.TextBox2.Text = "1234A";
			Module1_Read_Write.WRITEMIMA();
			Assert.Equal(new byte[] { 1, 2, 3, 4, 10, 255, 255, 255 }, Row(123));
			Assert.False(Module1_Read_Write.MIMACLEAR);
			form.TextBox1.Text = "1234A";
			Module1_Read_Write.WRITEMIMA();
			Assert.Equal(Enumerable.Repeat((byte)255, 8), Row(123));
			Assert.True(Module1_Read_Write.MIMACLEAR);
			Set(123, 1, 2, 3, 4, 5, 6, 7, 8);
			form.TextBox2.Text = "";
			Module1_Read_Write.WRITEMIMA();
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, Row(123));
		}

		[Fact]
		public void WriteCode_PutsTheCodeFrequencyAndCode()
		{
			Fill();
			Form1 form = MyProject.Forms.Form1;
			form.CheckBox4.Checked = true;
			form.TextBox4.Text = "438.0125";
			form.TextBox3.Text = "1234";
			Module1_Read_Write.WriteCode();
			Assert.Equal(new byte[] { 0x50, 0x12, 0x80, 0x43, 1, 2, 3, 4 }, Row(126));
			Set(126, 1, 2, 3, 4, 5, 6, 7, 8);
			form.CheckBox4.Checked = false;
			Module1_Read_Write.WriteCode();
			Assert.Equal(Enumerable.Repeat((byte)255, 8), Row(126));
			Set(126, 1, 2, 3, 4, 5, 6, 7, 8);
			form.TextBox4.Text = "";
			Module1_Read_Write.WriteCode();
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, Row(126));
		}
	}
}
