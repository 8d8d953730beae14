using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
namespace ProjGateway
{
    #region Class Documentation
    /*-----------------------------------------------------------------------------
     'Name              : clsMappings
     'Description       : This class defines the enums to differentiate the blocks and
     *                  : their maximum sizes.
   '-----------------------------------------------------------------------------*/
    #endregion

    //Marks the class as considering for serialization.
    [Serializable()]
    //Class defined to hold the block enums
    public class clsMappings
    {
        #region All Variables Declaration
		/// <summary>
		/// Enumeration for different types of blocks
		/// </summary>
        public enum MapBlockType : byte
        {
            /// <summary>
            /// Main Process Data Block
            /// </summary>
            MainProcessDataBlock = 0,
            /// <summary>
            /// D1 Background Process Data Block
            /// </summary>
            D1BackProcessDataBlock = 1,
            /// <summary>
            /// D2 Background Process Data Block
            /// </summary>
            D2BackProcessDataBlock = 2,           
            /// <summary>
            /// Ethernet Node Table Block
            /// </summary>
            EthernetNodeTableBlock = 3
        };

        /// <summary>
        /// Enumeration for different type of blocks size
        /// </summary>
		public enum MapBlockSize: byte
		{
            /// <summary>
            /// Main Process Data Block Size
            /// </summary>
            MainProcessDataBlockSize = 32,
            /// <summary>
            /// D1 Background Process Data Block Size
            /// </summary>
            D1BackProcessDataBlockSize = 20,
            /// <summary>
            /// D2 Background Process Data Block Size
            /// </summary>
            D2BackProcessDataBlockSize = 20,            
            /// <summary>
            /// Ethernet Node Table Block Size
            /// </summary>
            EthernetNodeTableBlockSize = 32            
		}
        #endregion
    }//public class clsMappings
}//namespace ProjGateway
