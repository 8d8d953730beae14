using System;
using System.Collections.Generic;

namespace ProjGateway
{
    /// <summary>
    /// This class can be used to convert various datatypes into a list<byte> 
    /// and a list<byte> into other datatypes
    /// </summary>
    public static class clsConvert
    {

        /// <summary>
        /// converting a datatype into a List<byte>.
        /// </summary>
        /// <param name="strvData">A string value</param>
        public static List<Byte> DataToListBytes(String strvData)
        {
            List<Byte> m_lmData = new List<Byte>();            
            // The length goes out as one byte ahead of the text, so Convert.ToByte throws
            // OverflowException for strings longer than 255 characters.
            m_lmData.Add(Convert.ToByte(strvData.Length));
            if (strvData.Length > 0 && strvData.Length < 256)
            {
            for (int i = 0; i < strvData.Length; i++)
            {
                // Each character becomes one byte, so a character above U+00FF makes
                // Convert.ToByte throw OverflowException.
                m_lmData.Add(Convert.ToByte(strvData[i]));
            }
            }
            return m_lmData;
        }



        /// <summary>
        /// converting a datatype into a List<byte>.
        /// </summary>
        /// <param name="strvData">A string value</param>
        public static List<Byte> StringToListBytes(String strvData)
        {
            List<Byte> m_lmData = new List<Byte>();


            // This writes the raw characters with no length prefix, so the reader must know the
            // length by other means. The string overload of ListBytesToData does not read this
            // form back.
            for (int i = 0; i < strvData.Length; i++)
            {
                m_lmData.Add(Convert.ToByte(strvData[i]));
            }
            return m_lmData;
        }


        /// <summary>
        /// converting a datatype into a List<byte>.
        /// </summary>
        /// <param name="intData">A int32 value</param>
        public static List<Byte> DataToListBytes(int intData)
        {
            List<Byte> m_lmData = new List<Byte>();
            for (Byte i = 0; i <= (sizeof(int) - 1); i++)
            {
                // The least significant byte comes first (little-endian). For example, 0x12345678
                // gives 78 56 34 12.
                m_lmData.Add((Byte)((intData >> (i * 8) & 0xFF)));
            }
            return m_lmData;
        }






        /// <summary>
        /// converting a datatype into a List<byte>.
        /// </summary>
        /// <param name="uivData">A uint32 value</param>
        public static List<Byte> DataToListBytes(UInt32 uivData)
        {
            List<Byte> m_lmData = new List<Byte>();
            for (Byte i = 0; i <= (sizeof(UInt32) - 1); i++)
            {
                // This is the same little-endian order as the int overload. For example,
                // 0x01020304 gives 04 03 02 01.
                m_lmData.Add((Byte)((uivData >> (i * 8) & 0xFF)));
            }
            return m_lmData;
        }





        /// <summary>
        /// converting a datatype into a List<byte>.
        /// </summary>
        /// <param name="usvData">A uint16 value</param>
        public static List<Byte> DataToListBytes(UInt16 usvData)
        {
            List<Byte> m_lmData = new List<Byte>();
            for (Byte i = 0; i <= (sizeof(UInt16) - 1); i++)
            {
                // For example, 0x0102 gives 02 01, low byte first.
                m_lmData.Add((Byte)((usvData >> (i * 8) & 0xFF)));
            }
            return m_lmData;
        }







        /// <summary>
        /// converting a List<byte> datatype into a byte.
        /// </summary>
        /// <param name="btrData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref Byte btrData)
        {
            // Every reader takes from the front of lmData and removes what it used. Calls must
            // therefore follow the order in which the values were written.
            btrData = lmData[0];
            lmData.RemoveAt(0);
        }


        /// <summary>
        /// converting a List<byte> datatype into a byte array.
        /// </summary>
        /// <param name="btrData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref Byte[] btrData)
        {
            // Fills the caller's array in place, so its length sets how many bytes are taken.
            for (int i = 0; i <= btrData.Length - 1; i++)
            {
                btrData[i] = lmData[0];
                lmData.RemoveAt(0);
            }
        }





        /// <summary>
        /// converting a List<byte> datatype into a int32.
        /// </summary>
        /// <param name="irData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref int irData)
        {
            irData = 0;
            for (Byte i = 0; i <= (sizeof(int) - 1); i++)
            {
                // Byte i has weight 256^i, which reverses the little-endian write. For example, 78
                // 56 34 12 gives 0x12345678.
                irData += (lmData[0] * Convert.ToInt32(Math.Pow(256, i)));
                lmData.RemoveAt(0);
            }        
        }



        /// <summary>
        /// converting a List<byte> datatype into a string.
        /// </summary>
        /// <param name="strrData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref String strrData)
        {
            strrData = "";
            // The first byte is the character count written by DataToListBytes(String), so
            // decoding consumes that byte plus exactly that many more. Fewer bytes than the count
            // makes indexing lmData[0] throw ArgumentOutOfRangeException.
            Byte m_btrBytes = lmData[0];
            lmData.RemoveAt(0);
            for (Byte i = 0; i < m_btrBytes; i++)
            {
                strrData += Convert.ToChar(lmData[0]);
                lmData.RemoveAt(0);
            }
        }



        /// <summary>
        /// converting a List<byte> datatype into a uint32.
        /// </summary>
        /// <param name="uirData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref UInt32 uirData)
        {
            uirData = 0;
            for (byte i = 0; i <= (sizeof(UInt32) - 1); i++)
            {
                // The weight 0x100^i is the same as 256^i. The list must hold at least four bytes.
                uirData += (lmData[0] * Convert.ToUInt32(Math.Pow(0x100, i)));
                lmData.RemoveAt(0);
            }
        }




        /// <summary>
        /// converting a List<byte> datatype into a dynamic ushort array.
        /// </summary>
        /// <param name="uirData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref UInt16[] uirData)
        {
            // Each element takes two bytes, low byte first. The array length decides how many
            // bytes are consumed.
            for (int x = 0; x <= (uirData.Length - 1); x++)
            {
                uirData[x] = 0;
                for (byte i = 0; i <= (sizeof(UInt16) - 1); i++)
                {
                    uirData[x] += Convert.ToUInt16((lmData[0] * Convert.ToUInt16(Math.Pow(0x100, i))));
                    lmData.RemoveAt(0);
                }
            }
            
        }



        /// <summary>
        /// converting a List<byte> datatype into a uint32 array.
        /// </summary>
        /// <param name="uirData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref UInt32[] uirData)
        {
            // Each element takes four bytes, low byte first, in array order.
            for (int x = 0; x <= (uirData.Length - 1); x++)
            {
                uirData[x] = 0;
                for (byte i = 0; i <= (sizeof(UInt32) - 1); i++)
                {
                    uirData[x] += (lmData[0] * Convert.ToUInt32(Math.Pow(0x100, i)));
                    lmData.RemoveAt(0);
                }
            }
            
        }



        /// <summary>
        /// converting a List<byte> datatype into a uint16.
        /// </summary>
        /// <param name="usrData">the value</param>
        /// <param name="lmData">the List<byte> to be converted</param>
        public static void ListBytesToData(ref List<Byte> lmData, ref UInt16 usrData)
        {
            usrData = 0;
            for (byte i = 0; i <= (sizeof(UInt16) - 1); i++)
            {
                // For example, 02 01 gives 0x0102. The high byte at most adds 255 * 256 = 65280,
                // which fits a UInt16.
                usrData += Convert.ToUInt16((lmData[0] * Convert.ToUInt16(Math.Pow(0x100, i))));
                lmData.RemoveAt(0);
            }
        }


    }
}
