/*
 * Declares the byte-sized codes shared across the gateway: error codes, BOOTP request and reply
 * values, progress modes, firmware state and success or error status.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace ProjGateway
{
    internal enum enmErrorCode : byte
    {
        ERR_NOT_DEFINED = 0x00,
        ERR_FILE_NOT_FOUND = 0x01,
        FIRMWARE_ERROR = 0x02,
        ERR_DISK_FULL = 0x03,
        ERR_ILLEGAL_TFTP_OPERATION = 0x04,
        ERR_UNKNOWN_PORT = 0x05,
        ERR_FILE_ALREADY_EXIST = 0x06,
        ERR_NO_SUCH_USER = 0x07,
        /// <summary>
        /// Values 0x08 and 0x09 are not defined here.
        /// </summary>
        ERR_CONNECTION = 0x0A,
        INVALID_HW = 0x0B
    }

    internal enum enmHardWareType : byte
    {
        BT_BOOTP_REQUEST = 1,
        BT_BOOTP_REPLY = 2
    }

    public enum enmProgressStatus : sbyte
    {
        PROGRESS_MARQUEE = -1,
        LOCATOR_UPDATING = 0,
        DISABLEALL = 1
    }

    public enum enmFrimwareStatus : byte
    {
        /// <summary>
        /// Disabled is 1 and enabled 0, so a zero byte reads as enabled.
        /// </summary>
        FIRMWARE_DISABLED = 1,
        FIRMWARE_ENABLED = 0
    }

    internal enum enmStatus : byte
    {
        BT_ERROR = 8,
        BT_SUCCESS = 9
    }
}
