/*
 * Holds product and firmware descriptors and turns every public property with non-empty text into
 * a flat byte stream of tagged records. GetProductData finds the properties by reflection and asks
 * GetProductInfoNum for each one's tag number, so a property name and its switch case have to stay
 * in step. Setting FirmwareTag also rewrites FirmwareCode, so a FirmwareCode set afterwards is the
 * value kept.
 */
using System;

namespace ProjGateway
{
    [Serializable]
    public class clsProductInformation
    {
        #region Private Variables

        private string strmProductName, strmProductTag;
        private byte btmProductIndex;
        private string strmFirmwareName, strmFirmwareTag, strmFirmwareCode, strmFirmwareFilePath, strmFirwareVersion;
        private string strmBrandingCode;

        #endregion

        #region public enumerators

        /// <summary>
        /// Tag numbers 0 to 8, written as the second byte of each record; GetProductInfoNum maps
        /// property names to them.
        /// </summary>
        public enum enmProductInfoNum : byte
        {
            PRODUCT_NAME = 0,
            PRODUCT_TAG,
            PRODUCT_INDEX,
            FIRMWARE_NAME,
            FIRMWARE_TAG,
            FIRMWARE_CODE,
            FIRMWARE_FILE_PATH,
            FIRMWARE_VERSION,
            BRANDING_CODE
        }
        #endregion

        #region public properties

        public string ProductName
        {
            get { return strmProductName; }
            set { strmProductName = value; }
        }

        public string ProductTag
        {
            get { return strmProductTag; }
            set { strmProductTag = value; }
        }

        public byte ProductIndex
        {
            get { return btmProductIndex; }
            set { btmProductIndex = value; }
        }

        public string FirmwareName
        {
            get { return strmFirmwareName; }
            set { strmFirmwareName = value; }
        }

        public string FirmwareTag
        {
            get { return strmFirmwareTag; }
            set
            {
                strmFirmwareTag = value;
                // The code is the text after the first hyphen: "FW-1234" gives "1234". With no
                // hyphen, IndexOf gives -1, so Substring(0) copies the whole tag. A null value
                // throws here.
                int iIndex = strmFirmwareTag.IndexOf("-");
                strmFirmwareCode = strmFirmwareTag.Substring(iIndex + 1);

            }
        }

        public string FirmwareCode
        {
            get { return strmFirmwareCode; }
            set { strmFirmwareCode = value; }
        }

        public string FirmwareFilePath
        {
            get { return strmFirmwareFilePath; }
            set { strmFirmwareFilePath = value; }
        }

        public string FirwareVersion
        {
            get { return strmFirwareVersion; }
            set { strmFirwareVersion = value; }
        }

        public string BrandingCode
        {
            get { return strmBrandingCode; }
            set { strmBrandingCode = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Each record is 0x30, the tag number, the text length, then one byte per character;
        /// ProductName "AB" adds 30 00 02 41 42. Properties that are null or print as empty are
        /// skipped. ProductIndex is a byte and always prints at least one digit, so index 7 adds 30
        /// 02 01 37 and the result is never null. Convert.ToByte throws on text longer than 255
        /// characters or on a character above 255.
        /// </summary>
        public byte[] GetProductData()
        {
            byte[] btaProductData = null;
            ushort usiNumBytes = 0;
            ushort usiStart;
            string strmPropVal = null;
            foreach (System.Reflection.PropertyInfo PropInfo in this.GetType().GetProperties())
            {
                if (PropInfo.GetValue(this, null) != null)
                {
                    strmPropVal = PropInfo.GetValue(this, null).ToString();
                    if (!String.IsNullOrEmpty(strmPropVal))
                    {
                        usiStart = usiNumBytes;
                        usiNumBytes = (ushort)(usiNumBytes + 3);
                        Array.Resize(ref btaProductData, usiNumBytes);
                        btaProductData[usiStart] = Convert.ToByte(0X30);
                        btaProductData[usiStart + 1] = GetProductInfoNum(PropInfo.Name);
                        btaProductData[usiStart + 2] = Convert.ToByte(strmPropVal.Length);

                        usiStart = usiNumBytes;
                        usiNumBytes = (ushort)(usiNumBytes + Convert.ToUInt16(strmPropVal.Length));
                        Array.Resize(ref btaProductData, usiNumBytes);
                        // The loop runs to usiNumBytes - 1, the last new slot, and iLoop -
                        // usiStart gives the character offset in the value.
                        for (ushort iLoop = usiStart; iLoop <= usiNumBytes - 1; iLoop++)
                        {
                            btaProductData[iLoop] = Convert.ToByte(strmPropVal[iLoop - usiStart]);
                        }
                    }
                }
            }
            return btaProductData;
        }

        #endregion

        #region private methods

        private byte GetProductInfoNum(string strvPropName)
        {
            switch (strvPropName)
            {
                case "ProductName":
                    return (byte)enmProductInfoNum.PRODUCT_NAME;
                case "ProductTag":
                    return (byte)enmProductInfoNum.PRODUCT_TAG;
                case "ProductIndex":
                    return (byte)enmProductInfoNum.PRODUCT_INDEX;
                case "FirmwareName":
                    return (byte)enmProductInfoNum.FIRMWARE_NAME;
                case "FirmwareTag":
                    return (byte)enmProductInfoNum.FIRMWARE_TAG;
                case "FirmwareCode":
                    return (byte)enmProductInfoNum.FIRMWARE_CODE;
                case "FirmwareFilePath":
                    return (byte)enmProductInfoNum.FIRMWARE_FILE_PATH;
                case "FirwareVersion":
                    return (byte)enmProductInfoNum.FIRMWARE_VERSION;
                case "BrandingCode":
                    return (byte)enmProductInfoNum.BRANDING_CODE;
                // Names not listed fall to 0, the same number as PRODUCT_NAME.
                default:
                    return (byte)0;
            }
        }

        #endregion
    }
}
