using System;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Analog1.My;

namespace Analog1
{
	internal static class Module1_Read_Write
	{
		
		public static bool MIMACLEAR = false;

		public static string NUMtoHEX(int num)
		{
			string NUMtoHEX;
			if (num < 16)
			{
				NUMtoHEX = $"0{num:X}".Replace(" ", "");
			}
			else
			{
				NUMtoHEX = $"{num:X}".Replace(" ", "");
			}
			return NUMtoHEX;
		}

		
		public static bool ReadBeginL = false;

		public static void ReadToLoad()
		{
			ReadBeginL = true;
			int i;
			string RXFQ;
			string TXFQ;
			string RXTONE;
			string TXTONE;
			float RXFQ_REAL;
			int j;
			int rowMax = My.MyProject.Forms.Form1.DGV.Rows.Count - 1;
			for (i = 0; i <= rowMax; i++)
			{
				RXFQ = NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 7]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 6]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 5]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 4]);
				TXFQ = NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 11]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 10]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 9]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 5, 8]);
				if ((Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 2) / 2 != 0)
				{
					if (Operators.CompareString(RXFQ, "FFFFFFFF", TextCompare: false) == 0 | Operators.CompareString(RXFQ, "00000000", TextCompare: false) == 0)
					{
						My.MyProject.Forms.Form1.DGV[1, i].Value = null;
					}
					else
					{
						RXFQ_REAL = (float)(Conversion.Val(RXFQ) / 1E+05);
						if (!(Module1_Setting.RXFQMin < RXFQ_REAL & RXFQ_REAL < Module1_Setting.RXFQMax))
						{
							for (j = 0; j <= Module1_Setting.Com1Max - 1; j++)
							{
								My.MyProject.Forms.Form1.ComboBox1.SelectedIndex = j;
								if (Module1_Setting.RXFQMin < Conversion.Val(RXFQ) / 1E+05 & Conversion.Val(RXFQ) / 1E+05 < Module1_Setting.RXFQMax)
								{
									break;
								}
							}
						}
						My.MyProject.Forms.Form1.DGV[1, i].Value = Strings.Format(Conversion.Val(RXFQ) / 1E+05, "000.00000");
					}
					if (Operators.CompareString(TXFQ, "FFFFFFFF", TextCompare: false) == 0 | Operators.CompareString(TXFQ, "00000000", TextCompare: false) == 0)
					{
						My.MyProject.Forms.Form1.DGV[3, i].Value = null;
					}
					else
					{
						My.MyProject.Forms.Form1.DGV[3, i].Value = Strings.Format(Conversion.Val(TXFQ) / 1E+05, "000.00000");
					}
				}
				else
				{
					if (Operators.CompareString(RXFQ, "FFFFFFFF", TextCompare: false) == 0)
					{
						My.MyProject.Forms.Form1.DGV[1, i].Value = null;
					}
					else
					{
						RXFQ = "&H" + RXFQ;
						try
						{
							My.MyProject.Forms.Form1.DGV[1, i].Value = Strings.Format(Conversions.ToInteger(RXFQ) / 1E+05, "000.00000");
						}
						catch (Exception projectError)
						{
							ProjectData.SetProjectError(projectError);
							My.MyProject.Forms.Form1.DGV[1, i].Value = "";
							Module1_DataPublic.ReadData[2 * (i + 1) + 5, 4] = 255;
							Module1_DataPublic.ReadData[2 * (i + 1) + 5, 5] = 255;
							Module1_DataPublic.ReadData[2 * (i + 1) + 5, 6] = 255;
							Module1_DataPublic.ReadData[2 * (i + 1) + 5, 7] = 255;
							ProjectData.ClearProjectError();
							continue;
						}
					}
					My.MyProject.Forms.Form1.DGV[3, i].Value = My.MyProject.Forms.Form1.DGV[1, i].Value;
				}
				if (My.MyProject.Forms.Form1.DGV[1, i].Value != null)
				{
					if ((Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 2) / 2 != 0)
					{
						RXTONE = NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 5]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 4]);
						TXTONE = NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 7]) + NUMtoHEX(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 6]);
						if (Operators.CompareString(RXTONE, "FFFF", TextCompare: false) == 0)
						{
							My.MyProject.Forms.Form1.DGV[2, i].Value = "OFF";
						}
						else
						{
							if (Operators.CompareString(Strings.Left(RXTONE, 1), "0", TextCompare: false) == 0)
							{
								RXTONE = Strings.Format(Conversion.Val(RXTONE) / 10.0, "0.0");
							}
							else if (Operators.CompareString(Strings.Left(RXTONE, 1), "8", TextCompare: false) == 0)
							{
								RXTONE = ("D" + Strings.Mid(RXTONE, 2, 3) + "N").Replace(" ", "");
							}
							else if (Operators.CompareString(Strings.Left(RXTONE, 1), "C", TextCompare: false) == 0)
							{
								RXTONE = ("D" + Strings.Mid(RXTONE, 2, 3) + "I").Replace(" ", "");
							}
							else
							{
								RXTONE = Strings.Format(Conversion.Val(RXTONE) / 10.0, "0.0");
							}
							My.MyProject.Forms.Form1.DGV[2, i].Value = RXTONE;
						}
						if (Operators.CompareString(TXTONE, "FFFF", TextCompare: false) == 0)
						{
							My.MyProject.Forms.Form1.DGV[4, i].Value = "OFF";
						}
						else
						{
							if (Operators.CompareString(Strings.Left(TXTONE, 1), "0", TextCompare: false) == 0)
							{
								TXTONE = Strings.Format(Conversion.Val(TXTONE) / 10.0, "0.0");
							}
							else if (Operators.CompareString(Strings.Left(TXTONE, 1), "8", TextCompare: false) == 0)
							{
								TXTONE = ("D" + Strings.Mid(TXTONE, 2, 3) + "N").Replace(" ", "");
							}
							else if (Operators.CompareString(Strings.Left(TXTONE, 1), "C", TextCompare: false) == 0)
							{
								TXTONE = ("D" + Strings.Mid(TXTONE, 2, 3) + "I").Replace(" ", "");
							}
							else
							{
								TXTONE = Strings.Format(Conversion.Val(TXTONE) / 10.0, "0.0");
							}
							My.MyProject.Forms.Form1.DGV[4, i].Value = TXTONE;
						}
					}
					else
					{
						if (Module1_Setting.LangFlag)
						{
							My.MyProject.Forms.Form1.DGV[2, i].Value = "加密";
							My.MyProject.Forms.Form1.DGV[4, i].Value = "加密";
						}
						else
						{
							My.MyProject.Forms.Form1.DGV[2, i].Value = "Encrypted";
							My.MyProject.Forms.Form1.DGV[4, i].Value = "Encrypted";
						}
					}
					My.MyProject.Forms.Form1.DGV[5, i].Value = My.MyProject.Forms.Form1.Column6.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 0x10) / 16];
					My.MyProject.Forms.Form1.DGV[6, i].Value = My.MyProject.Forms.Form1.Column7.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 8) / 8];
					My.MyProject.Forms.Form1.DGV[7, i].Value = My.MyProject.Forms.Form1.Column8.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 4) / 4];
					My.MyProject.Forms.Form1.DGV[8, i].Value = My.MyProject.Forms.Form1.Column9.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 1) / 1];
					My.MyProject.Forms.Form1.DGV[9, i].Value = My.MyProject.Forms.Form1.Column10.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 0x20) / 32];
					My.MyProject.Forms.Form1.DGV[10, i].Value = My.MyProject.Forms.Form1.Column11.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 0x40) / 64];
					My.MyProject.Forms.Form1.DGV[11, i].Value = My.MyProject.Forms.Form1.Column12.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 0x80) / 128];
					My.MyProject.Forms.Form1.DGV[12, i].Value = My.MyProject.Forms.Form1.Column13.Items[(Module1_DataPublic.ReadData[2 * (i + 1) + 6, 8] & 2) / 2];
				}
			}
			ReadBeginL = false;
			Form1 form = My.MyProject.Forms.Form1;
			form.CheckBox1.Checked = ((Module1_DataPublic.ReadData[125, 4] & 2) != 0);
			form.CheckBox2.Checked = ((Module1_DataPublic.ReadData[125, 4] & 1) != 0);
			form.CheckBox3.Checked = ((Module1_DataPublic.ReadData[125, 4] & 0x20) / 32 != 0);
			form.CheckBox4.Checked = ((Module1_DataPublic.ReadData[125, 4] & 0x80) != 0);
			RXFQ = NUMtoHEX(Module1_DataPublic.ReadData[126, 7]) + NUMtoHEX(Module1_DataPublic.ReadData[126, 6]) + NUMtoHEX(Module1_DataPublic.ReadData[126, 5]) + NUMtoHEX(Module1_DataPublic.ReadData[126, 4]);
			if (Operators.CompareString(RXFQ, "FFFFFFFF", TextCompare: false) == 0 | Operators.CompareString(RXFQ, "00000000", TextCompare: false) == 0)
			{
				My.MyProject.Forms.Form1.TextBox4.Text = null;
			}
			else
			{
				My.MyProject.Forms.Form1.TextBox4.Text = Strings.Format(Conversion.Val(RXFQ) / 1E+05, "000.00000");
			}
			try
			{
				form.ComboBox8.SelectedIndex = (Module1_DataPublic.ReadData[125, 4] & 0xC) / 4;
			}
			catch (Exception projectError2)
			{
				ProjectData.SetProjectError(projectError2);
				form.ComboBox8.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox7.SelectedIndex = (Module1_DataPublic.ReadData[125, 4] & 0x40) / 64;
			}
			catch (Exception projectError3)
			{
				ProjectData.SetProjectError(projectError3);
				form.ComboBox7.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			if ((Module1_DataPublic.ReadData[125, 4] & 0x20) / 32 != 0)
			{
				form.ComboBox13.Enabled = true;
				form.ComboBox13.Items.Clear();
				form.ComboBox13.Items.Add(Module1_Setting.LangStr[1316]);
				form.ComboBox13.Items.Add(Module1_Setting.LangStr[1317]);
				form.ComboBox13.Items.Add(Module1_Setting.LangStr[1334]);
			}
			else
			{
				form.ComboBox13.Enabled = false;
				form.ComboBox13.Items.Clear();
				form.ComboBox13.Items.Add(Module1_Setting.LangStr[1316]);
				form.ComboBox13.Items.Add(Module1_Setting.LangStr[1317]);
			}
			try
			{
				if ((Module1_DataPublic.ReadData[125, 4] & 0x10) / 16 == 1)
				{
					form.ComboBox13.SelectedIndex = 2;
				}
				else if (form.CheckBox3.Checked)
				{
					form.ComboBox13.SelectedIndex = Module1_DataPublic.ReadData[125, 10];
				}
				else if (Module1_DataPublic.ReadData[125, 6] / 2 != 0)
				{
					form.ComboBox13.SelectedIndex = 0;
				}
				else
				{
					form.ComboBox13.SelectedIndex = 1;
				}
			}
			catch (Exception projectError4)
			{
				ProjectData.SetProjectError(projectError4);
				form.ComboBox13.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox2.SelectedIndex = Module1_DataPublic.ReadData[125, 5];
			}
			catch (Exception projectError5)
			{
				ProjectData.SetProjectError(projectError5);
				form.ComboBox2.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox3.SelectedIndex = Module1_DataPublic.ReadData[125, 7];
			}
			catch (Exception projectError6)
			{
				ProjectData.SetProjectError(projectError6);
				form.ComboBox3.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox4.SelectedIndex = Module1_DataPublic.ReadData[125, 8];
			}
			catch (Exception projectError7)
			{
				ProjectData.SetProjectError(projectError7);
				form.ComboBox4.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox5.SelectedIndex = Module1_DataPublic.ReadData[125, 11];
			}
			catch (Exception projectError8)
			{
				ProjectData.SetProjectError(projectError8);
				form.ComboBox5.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox15.SelectedIndex = (Module1_DataPublic.ReadData[125, 4] & 0x80) / 128;
			}
			catch (Exception projectError9)
			{
				ProjectData.SetProjectError(projectError9);
				form.ComboBox15.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox16.SelectedIndex = (Module1_DataPublic.ReadData[125, 4] & 0x10) / 16;
			}
			catch (Exception projectError10)
			{
				ProjectData.SetProjectError(projectError10);
				form.ComboBox16.SelectedIndex = 0;
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox10.SelectedIndex = Module1_DataPublic.ReadData[125, 6];
			}
			catch (Exception projectError11)
			{
				ProjectData.SetProjectError(projectError11);
				Module1_DataPublic.ReadData[125, 6] = 0;
				form.ComboBox10.SelectedIndex = Module1_DataPublic.ReadData[125, 6];
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox9.SelectedIndex = Module1_DataPublic.ReadData[125, 9];
			}
			catch (Exception projectError12)
			{
				ProjectData.SetProjectError(projectError12);
				Module1_DataPublic.ReadData[125, 9] = 0;
				form.ComboBox9.SelectedIndex = Module1_DataPublic.ReadData[125, 9];
				ProjectData.ClearProjectError();
			}
			try
			{
				form.ComboBox12.SelectedIndex = Module1_DataPublic.ReadData[125, 9];
			}
			catch (Exception projectError13)
			{
				ProjectData.SetProjectError(projectError13);
				Module1_DataPublic.ReadData[125, 9] = 0;
				form.ComboBox12.SelectedIndex = Module1_DataPublic.ReadData[125, 9];
				ProjectData.ClearProjectError();
			}
		}

		public static bool Read(string PortName)
		{
			return Exchange(PortName, 0x52);
		}

		public static bool Write(string PortName)
		{
			return Exchange(PortName, 0x57);
		}

		private static bool Exchange(string PortName, byte Command)
		{
			SerialPort port = new SerialPort();
			try
			{
				port.PortName = PortName;
				port.BaudRate = 9600;
				port.ReadTimeout = 1000;
				port.Open();
				byte[] packet = new byte[12];
				for (int r = 0; r <= 127; r++)
				{
					byte[] header = new byte[] { 0x57, checked((byte)(r * 8 / 256)), checked((byte)(r * 8 % 256)), 8 };
					bool answered;
					if (Command == 0x57)
					{
						Buffer.BlockCopy(header, 0, Module1_DataPublic.ReadData, r * 12, 4);
						Buffer.BlockCopy(Module1_DataPublic.ReadData, r * 12, packet, 0, 12);
						port.Write(packet, 0, 12);
						answered = port.ReadByte() == 6;
					}
					else
					{
						port.Write(new byte[] { Command, header[1], header[2], 8 }, 0, 4);
						for (int n = 0; n <= 11; n++)
						{
							packet[n] = checked((byte)port.ReadByte());
						}
						answered = BitConverter.ToInt32(packet, 0) == BitConverter.ToInt32(header, 0);
						Buffer.BlockCopy(packet, 0, Module1_DataPublic.ReadData, r * 12, 12);
					}
					if (!answered)
					{
						throw new Exception("Wrong answer from the radio at address " + NUMtoHEX(r * 8));
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MessageBox.Show(ex.Message);
				ProjectData.ClearProjectError();
				return false;
			}
			finally
			{
				port.Close();
			}
		}

		public static void WRITEMIMA()
		{
			if (Operators.CompareString(My.MyProject.Forms.Form1.TextBox2.Text, "", TextCompare: false) == 0)
			{
				return;
			}
			if (Operators.CompareString(My.MyProject.Forms.Form1.TextBox1.Text, My.MyProject.Forms.Form1.TextBox2.Text, TextCompare: false) == 0)
			{
				int num = 1;
				do
				{
					Module1_DataPublic.ReadData[123, 3 + num] = 255;
					num++;
				}
				while (num <= 8);
				MIMACLEAR = true;
			}
			else
			{
				MIMACLEAR = false;
				checked
				{
					for (int i = 1; i <= Strings.Len(My.MyProject.Forms.Form1.TextBox2.Text); i++)
					{
						Module1_DataPublic.ReadData[123, 3 + i] = (byte)Module1_ZFile.MCodeWRITE(Strings.Mid(My.MyProject.Forms.Form1.TextBox2.Text, i, 1));
					}
					for (int j = Strings.Len(My.MyProject.Forms.Form1.TextBox2.Text) + 1; j <= 8; j++)
					{
						Module1_DataPublic.ReadData[123, 3 + j] = 255;
					}
				}
			}
		}

		public static void WriteCode()
		{
			if (Operators.CompareString(My.MyProject.Forms.Form1.TextBox4.Text, "", TextCompare: false) != 0)
			{
				if (My.MyProject.Forms.Form1.CheckBox4.Checked)
				{
					string text = Conversion.Str(Conversions.ToDouble(My.MyProject.Forms.Form1.TextBox4.Text) * 1E+05).Replace(" ", "");
					Module1_DataPublic.ReadData[126, 4] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(text, 7, 2))));
					Module1_DataPublic.ReadData[126, 5] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(text, 5, 2))));
					Module1_DataPublic.ReadData[126, 6] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(text, 3, 2))));
					Module1_DataPublic.ReadData[126, 7] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(text, 1, 2))));
					checked
					{
						for (int i = 1; i <= Strings.Len(My.MyProject.Forms.Form1.TextBox3.Text); i++)
						{
							Module1_DataPublic.ReadData[126, 7 + i] = (byte)Module1_ZFile.MCodeWRITE(Strings.Mid(My.MyProject.Forms.Form1.TextBox3.Text, i, 1));
						}
					}
				}
				else
				{
					string text2 = Conversion.Str(Conversions.ToDouble(My.MyProject.Forms.Form1.TextBox4.Text) * 1E+05).Replace(" ", "");
					Module1_DataPublic.ReadData[126, 4] = 255;
					Module1_DataPublic.ReadData[126, 5] = 255;
					Module1_DataPublic.ReadData[126, 6] = 255;
					Module1_DataPublic.ReadData[126, 7] = 255;
					checked
					{
						for (int j = 1; j <= Strings.Len(My.MyProject.Forms.Form1.TextBox3.Text); j++)
						{
							Module1_DataPublic.ReadData[126, 7 + j] = byte.MaxValue;
						}
					}
				}
			}
		}
	}
}
