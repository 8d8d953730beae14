/*
 * Serializable holder of a project's descriptive strings that can encode them into a byte stream.
 * GetProjData walks the class's public string properties by reflection. For each non-empty value
 * it appends a record of a 0x20 byte, a field number from GetProjectInfoNum, a length byte, and
 * the characters as single bytes. A new string property therefore enters the stream automatically,
 * and its name must also be mapped in GetProjectInfoNum.
 */
using System;

namespace ProjGateway
{
    [Serializable]
    public class clsProjectInformation
    {
        #region Members
        string strmProjectName;
        string strmProjectDescription;
        string strmProjectPath;
        string strmCompany;
        string strmDesignedBy;
        string strmCustomer;
        string strmVersion;
        string strmDate;
        string strmAprovedBy;
        string strmDocNum;
        string strmCurrentVersion;
        string strmDeviceType;
        #endregion

        #region Properties
      
        /// <summary>
        /// Browsable(true) is already the default for public properties, so ProjectName shows in a
        /// PropertyGrid like the others.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string ProjectName
        {
            get
            {
                return strmProjectName;
            }
            set
            {
                strmProjectName = value;
            }
        }

        public string ProjectDescription
        {
            get
            {
                return strmProjectDescription;
            }
            set
            {
                strmProjectDescription = value;
            }
        }

        public string ProjectPath
        {
            get
            {
                return strmProjectPath;
            }
            set
            {
                strmProjectPath = value;
            }
        }

        public string Company
        {
            get
            {
                return strmCompany;
            }
            set
            {
                strmCompany = value;
            }
        }

        public string DesignedBy
        {
            get
            {
                return strmDesignedBy;
            }
            set
            {
                strmDesignedBy = value;
            }
        }

        public string Customer
        {
            get
            {
                return strmCustomer;
            }
            set
            {
                strmCustomer = value;
            }
        }

        public string Version
        {
            get
            {
                return strmVersion;
            }
            set
            {
                strmVersion = value;
            }
        }
        public string ProjectDate
        {
            get
            {
                return strmDate;
            }
            set
            {
                strmDate = value;
            }
        }
        public string AprovedBy
        {
            get
            {
                return strmAprovedBy;
            }
            set
            {
                strmAprovedBy = value;
            }
        }
        public string DocumentNumber
        {
            get
            {
                return strmDocNum;
            }
            set
            {
                strmDocNum = value;
            }
        }
        public string CurrentVersion
        {
            get
            {
                return strmCurrentVersion;
            }
            set
            {
                strmCurrentVersion = value;

            }
        }
        public string DeviceType
        {
            get
            {
                return strmDeviceType;
            }
            set
            {
                strmDeviceType = value;
            }
        }
        #endregion

        #region Enums:Project Info Number
        /// <summary>
        /// These values are written as the second byte of each record; PASSW0RD is mapped from the
        /// name Password, which no property of this class has.
        /// </summary>
        public enum enmProjectInfoNum : byte
        {
            PROJECT_NAME = 0,
            PROJECT_DESCRIPTION = 1,
            PROJECT_PATH = 2,
            COMPONY = 3,
            DESIGNED_BY = 4,
            CUSTOMER = 5,
            VERSION = 6,
            PROJECT_DATE = 7,
            PASSW0RD = 8,
            APPROVED_BY = 9,
            DOC_NUM = 10,
            CURRENT_VERSION = 11,
            DEVICE_TYPE = 12,
        }
        #endregion

        
        #region Fuctions:GetProjData
        /// <summary>
        /// Returns null when every string property is null or empty. Example: with only ProjectName
        /// set to "AB", the result is 20 00 02 41 42. Records follow the order in which
        /// GetProperties returns the properties.
        /// </summary>
        public byte[] GetProjData()
        {
            byte[] btaProjData = null;
            UInt16 Start = 0, End = 0;
            string strProjInfo = null;
            foreach (System.Reflection.PropertyInfo objItemProp in this.GetType().GetProperties())
            {
                // Comparing the type name picks out System.String properties, so a property of any
                // other type is never encoded.
                if (objItemProp.PropertyType.Name == "String")
                {
                    if (objItemProp.GetValue(this, null) != null)
                    {
                        strProjInfo = objItemProp.GetValue(this, null).ToString();
                        if (!string.IsNullOrEmpty(strProjInfo))
                        {
                            // Start and End are UInt16 offsets; each record grows the array first
                            // by its 3 header bytes and then by the text length.
                            Start = End;
                            End = (UInt16)(End + 3);
                            Array.Resize(ref btaProjData, End);
                            btaProjData[Start] = Convert.ToByte(32);
                            btaProjData[Start + 1] = GetProjectInfoNum(objItemProp.Name);
                            // Convert.ToByte throws OverflowException for a value longer than 255
                            // characters, and also for any character above U+00FF in the loop
                            // below.
                            btaProjData[Start + 2] = Convert.ToByte(strProjInfo.Length);

                            Start = End;
                            End = (UInt16)(End + Convert.ToUInt16(strProjInfo.Length));
                            Array.Resize(ref btaProjData, End);


                            // Copies the text into positions Start to End - 1, one byte per
                            // character.
                            for (UInt16 ProjectInformationIndex = Start; ProjectInformationIndex <= (End - 1); ProjectInformationIndex++)
                            {
                                btaProjData[ProjectInformationIndex] = Convert.ToByte(strProjInfo[ProjectInformationIndex - Start]);
                            }
                        }
                    }
                }
            }

            return btaProjData;
        }
        #endregion

        #region Fuctions:GetProjectInfoNum
        /// <summary>
        /// Any name not listed, such as a newly added string property, returns 0, so its record
        /// carries the same number as ProjectName's.
        /// </summary>
        private byte GetProjectInfoNum(string strvPropName)
        {
            switch (strvPropName)
            {
                case "ProjectName":
                    return (byte)enmProjectInfoNum.PROJECT_NAME;
                case "ProjectDescription":
                    return (byte)enmProjectInfoNum.PROJECT_DESCRIPTION;
                case "ProjectPath":
                    return (byte)enmProjectInfoNum.PROJECT_PATH;
                case "Company":
                    return (byte)enmProjectInfoNum.COMPONY;
                case "DesignedBy":
                    return (byte)enmProjectInfoNum.DESIGNED_BY;
                case "Customer":
                    return (byte)enmProjectInfoNum.CUSTOMER;
                case "Version":
                    return (byte)enmProjectInfoNum.VERSION;
                case "ProjectDate":
                    return (byte)enmProjectInfoNum.PROJECT_DATE;
                case "Password":
                    return (byte)enmProjectInfoNum.PASSW0RD;
                case "AprovedBy":
                    return (byte)enmProjectInfoNum.APPROVED_BY;
                case "DocumentNumber":
                    return (byte)enmProjectInfoNum.DOC_NUM;
                case "CurrentVersion":
                    return (byte)enmProjectInfoNum.CURRENT_VERSION;
                case "DeviceType":
                    return (byte)enmProjectInfoNum.DEVICE_TYPE; 
                default:
                    return (byte)enmProjectInfoNum.PROJECT_NAME;
            }
        }
        #endregion

        /// <summary>
        /// Created with each instance and, as a field of a Serializable class, included when the
        /// object is serialized.
        /// </summary>
        clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
    }
}
