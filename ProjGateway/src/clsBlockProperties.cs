/*
 * Abstract base for block types: shared limits for Modbus IDs, blocks, word/bit counts, repeat
 * cycles and character counts, plus per-block header, type and size fields, with each subclass
 * supplying its own block count.
 */
namespace ProjGateway
{	
    public abstract class clsBlockProperties
    {
        public static byte MAX_MODBUS_IDS = 247;
        public static byte MIN_MODBUS_IDS = 1;
        public static byte MAX_BLOCKS = 150;
        public static ushort MAX_WORDBIT_COUNT = 65535;
        public static byte MIN_WORDBIT_COUNT = 1;
        public static byte MAX_REPEAT_CYCLES = 99;
        public static byte MIN_REPEAT_CYCLES = 1;
        public static byte MAX_CHR_COUNT = 250;
        public byte[] btamBlockGroupHeader;
        public byte btmBlockType;
        public byte btmBlockSize;
        public abstract byte btpBlockCount {get;}
    }
}
