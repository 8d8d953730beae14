using System.Runtime.InteropServices;
using System.Text;

namespace ProjGateway
{
    #region Class Captions
    /*****************************************************************
  
        List Of Class
    
            Classname       :   clsAPIFunctions
    
            Purpose         :   This class contains the Windows
                                API Functions used by the program.
    
    *****************************************************************/
    #endregion

    /// <summary>
    /// This class provides the API function required to get the short form of a path
    /// </summary>
    static class clsAPIFunctions
    {
        /// <summary>
        /// A buffer of 255 chars. A short path longer than that will not fit.
        /// </summary>
        private const int MAX_PATH = 255;

        /// <summary>
        /// This routne returns the Short Form of the path
        /// </summary>


        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)]
                string path,
            [MarshalAs(UnmanagedType.LPTStr)]
                StringBuilder shortPath,
            int shortPathLength);



        /// <summary>
        /// Returns the 8.3 form of an existing path. The API return value is not checked, so on
        /// failure or an overlong result the buffer can come back empty.
        /// </summary>
        public static string GetShortPath(string path)
        {
            StringBuilder shortPath = new StringBuilder(MAX_PATH);
            GetShortPathName(path, shortPath, MAX_PATH);
            return shortPath.ToString();
        }


       

    }
}
