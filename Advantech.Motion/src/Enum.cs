/*
 * Three uint-backed enums give each member its own single bit, so values fit a 32-bit field and
 * can be tested with bitwise masks.
 */
namespace Advantech.Motion
{
    public enum ErcModeMap : uint
    {
        AX_ERC_ON_HOME = 0x01,
        AX_ERC_ON_MIO = 0x02,
        AX_ERC_ON_HOME_MIO = 0x04,
    }

    public enum ErcOnTimeMap : uint
    {
        AX_ERC_ON_12US = 0x01,
        AX_ERC_ON_102US = 0x02,
        AX_ERC_ON_409US = 0x04,
        AX_ERC_ON_1600US = 0x08,
        AX_ERC_ON_13MS = 0x10,
        AX_ERC_ON_52MS = 0x20,
        AX_ERC_ON_104MS = 0x40,
        AX_ERC_ON_LEVEL = 0x80,
    }

    public enum ErcOffTimeMap : uint
    {
        /// <summary>
        /// Each enum starts again at 0x01, so the same raw number in different enums names
        /// different members.
        /// </summary>
        AX_ERC_OFF_0US = 0x01,
        AX_ERC_OFF_12US = 0x02,
        AX_ERC_OFF_1600US = 0x04,
        AX_ERC_OFF_104MS = 0x08,
    }

}
