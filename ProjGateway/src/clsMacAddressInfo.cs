/*
 * Serialises the object's non-empty string properties into one byte array, giving each a
 * three-byte prefix of a fixed tag byte, a field number and the string length, followed by the
 * string's characters one byte each. Returns null when no string property has a value.
 */
using System;
using ProjGateway;
using System.Reflection;

namespace ProjGateway
{
[Serializable]
public class clsMacAddressInfo
{
    private String strmMACAddress;
    private String strmIPAddress;
	public enum enmMACAddressInfo : byte
	{
        MAC_ADDRESS = 0,
        IP_ADDRESS = 1,
    };

	public String MACAddress {
		get { return strmMACAddress; }
		set { strmMACAddress = value; }
	}

	public String IPAddress {
		get { return strmIPAddress; }
		set { strmIPAddress = value; }
	}

	public byte[] GetMacAddressData()
	{
		byte[] mac_add_inf = null ;
		ushort cnt = 0;
		ushort read_cnt = 0;
		string str_value = null;
		int i;
        

        // GetProperties returns properties in no guaranteed order, so entry order in the output
        // may vary.
        foreach(PropertyInfo pPropInfo in this.GetType().GetProperties())
		{
			if( pPropInfo.PropertyType.Name == "String")
			{
				if(pPropInfo.GetValue(this, null) != null)
				{
					str_value = pPropInfo.GetValue(this, null).ToString();

					if(!String.IsNullOrEmpty(str_value))
					{
						read_cnt = cnt;
						cnt += 3;
						Array.Resize(ref mac_add_inf, cnt);
						mac_add_inf[read_cnt] = Convert.ToByte(96);
						mac_add_inf[read_cnt + 1] = GetMACAddressInfoNum(pPropInfo.Name);
						mac_add_inf[read_cnt + 2] = Convert.ToByte(str_value.Length);
                        
						read_cnt = cnt;
						// A length above 255, or a character above 255 at the conversion below,
						// makes Convert.ToByte throw an OverflowException.
						cnt += Convert.ToUInt16(str_value.Length);
						Array.Resize(ref mac_add_inf, cnt);
						for(i = read_cnt; i <= cnt - 1; i += 1)
						{
							mac_add_inf[i] = Convert.ToByte(str_value[i - read_cnt]);
						}
					}
				}
			}
		}
		return mac_add_inf;
	}
	private byte GetMACAddressInfoNum(string strvPropName)
	{
		switch(strvPropName) {
			case "MACAddress":
				return (byte)enmMACAddressInfo.MAC_ADDRESS;
			case "IPAddress":
				return (byte)enmMACAddressInfo.IP_ADDRESS;
        }
		// Unknown names map to 0, the same number as MAC_ADDRESS.
		return 0;
    }
}
}
