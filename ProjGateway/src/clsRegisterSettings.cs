/*
 * Parses one semicolon-separated register description into eleven fields: tag, status byte,
 * bit-addressable byte, start text, 16-bit offset, then three min and max text pairs. SetValues
 * takes the text before the next ';' and removes it along with the separator, so the field order
 * is fixed and every field, the last included, must end with ';'. Any parse failure is caught and
 * shown in a message box, leaving earlier fields set and later ones at their defaults.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace ProjGateway
{
	class clsRegisterSettings
	{

		internal string strmRegisterTag;
		internal byte btmRegisterStatus;
		internal byte btmBitAddresable;
		internal string strmStartChar;
		internal short imOffset;
		internal string strmMin1;
		internal string strmMax1;
		internal string strmMin2;
		internal string strmMax2;
		internal string strmMin3;
		internal string strmMax3;
		private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
		public clsRegisterSettings(string strmData)
		{
			this.SetValues(strmData);

		}
		private void SetValues(string strmValue)
		{
			try
			{
				int intIndex = 0;
				// Example: "R1;0;1;40;10;0;100;0;50;0;20;" gives tag "R1", status 0,
				// bit-addressable 1, start "40", offset 10, and the pairs 0/100, 0/50 and 0/20.
				intIndex = strmValue.IndexOf(";");
				this.strmRegisterTag = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);

				intIndex = strmValue.IndexOf(";");
				this.btmRegisterStatus = Convert.ToByte(strmValue.Substring(0, intIndex));
				strmValue = strmValue.Remove(0, intIndex + 1);

				intIndex = strmValue.IndexOf(";");
				this.btmBitAddresable = Convert.ToByte(strmValue.Substring(0, intIndex));
				strmValue = strmValue.Remove(0, intIndex + 1);

				intIndex = strmValue.IndexOf(";");
				this.strmStartChar = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);

				intIndex = strmValue.IndexOf(";");
				// Convert.ToInt16 throws for non-numeric text or values outside -32768 to 32767,
				// which lands in the catch below.
				this.imOffset = Convert.ToInt16(strmValue.Substring(0, intIndex));
				strmValue = strmValue.Remove(0, intIndex + 1);

				//strmMin1
				intIndex = strmValue.IndexOf(";");
				this.strmMin1 = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);
				intIndex = strmValue.IndexOf(";");
				this.strmMax1 = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);

				//strmMin2
				intIndex = strmValue.IndexOf(";");
				this.strmMin2 = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);
				intIndex = strmValue.IndexOf(";");
				this.strmMax2 = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);

				//strmMin3
				intIndex = strmValue.IndexOf(";");
				this.strmMin3 = strmValue.Substring(0, intIndex);
				strmValue = strmValue.Remove(0, intIndex + 1);
				intIndex = strmValue.IndexOf(";");
				// Without a trailing ';' IndexOf returns -1 and Substring throws, so strmMax3
				// stays null.
				this.strmMax3 = strmValue.Substring(0, intIndex);


			}
			catch (Exception ex)
			{
				// The error is reported, not rethrown, so the constructor still returns an object.
				MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
