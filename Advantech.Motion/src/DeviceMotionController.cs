/*
 * Named numeric codes for the motion device: EtherCAT master and slave states, event bits for
 * axes, groups and the device, and bit masks that pick axis or device properties and functions.
 * Several types are bit maps where each member owns one bit, so members combine with | and test
 * with &. The others are plain state or option codes. Values repeat across names and groups, so a
 * number can only be read together with the enum and the event source it came from.
 */
namespace Advantech.Motion
{
    /// <summary>
    /// These codes differ from EtherCATSlaveStates for some names (ACK_ERR_OP is 20 here, 0x18
    /// there), so convert between the two enums by name, never by casting the number.
    /// </summary>
    public enum EtherCATComStatus : uint
    {
        STATE_UNKNOWN = 0,
        STATE_ACK_ERR = 0x10,
        STATE_ACK_ERR_INIT = 0x11,
        STATE_ACK_ERR_OP = 20,
        STATE_ACK_ERR_PREOP = 0x12,
        STATE_ACK_ERR_SAFEOP = 0x13,
        STATE_INIT = 1,
        STATE_OP = 8,
        STATE_PREOP = 2,
        STATE_SAFEOP = 4
    }

    public enum EtherCATSlaveStates : uint
    {
        /// <summary>
        /// Each acknowledge-error code is ACK_ERR (0x10) ORed with the base state: INIT 1 gives
        /// 0x11, BOOT 3 gives 0x13, SAFEOP 4 gives 20 (0x14), OP 8 gives 0x18. Masking with ~0x10
        /// recovers the base state.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR = 0x10,
        EC_SLAVE_STATE_ACK_ERR_BOOT = 0x13,
        EC_SLAVE_STATE_ACK_ERR_INIT = 0x11,
        EC_SLAVE_STATE_ACK_ERR_OP = 0x18,
        EC_SLAVE_STATE_ACK_ERR_PREOP = 0x12,
        EC_SLAVE_STATE_ACK_ERR_SAFEOP = 20,
        EC_SLAVE_STATE_BOOT = 3,
        EC_SLAVE_STATE_INIT = 1,
        EC_SLAVE_STATE_OP = 8,
        EC_SLAVE_STATE_PREOP = 2,
        EC_SLAVE_STATE_SAFEOP = 4,
        EC_SLAVE_STATE_UNKNOWN = 0
    }

    /// <summary>
    /// Axis, group and device events share one enum, so values repeat: 4 is EVT_AX_HOME_DONE and
    /// EVT_AX_LATCHED, and 0x10 is EVT_AX_VH_START and EVT_CANCELED. A switch can't hold two case
    /// labels with one value, and ToString may print either name.
    /// </summary>
    public enum EventType : uint
    {
        EVT_AX_COMPARED = 2,
        EVT_AX_ERROR = 8,
        EVT_AX_GEAR_IN = 0x80,
        EVT_AX_HOME_DONE = 4,
        EVT_AX_LATCHBUF_DONE = 0x40,
        EVT_AX_LATCHED = 4,
        EVT_AX_MOTION_DONE = 1,
        EVT_AX_VH_END = 0x20,
        EVT_AX_VH_START = 0x10,
        EVT_CANCELED = 0x10,
        /// <summary>
        /// Compare channel n is 0x10000 &lt;&lt; n: CH5 is 0x200000, and CH15 is 0x80000000, the
        /// top bit of the uint.
        /// </summary>
        EVT_DEV_CMP_CH0 = 0x10000,
        EVT_DEV_CMP_CH1 = 0x20000,
        EVT_DEV_CMP_CH10 = 0x4000000,
        EVT_DEV_CMP_CH11 = 0x8000000,
        EVT_DEV_CMP_CH12 = 0x10000000,
        EVT_DEV_CMP_CH13 = 0x20000000,
        EVT_DEV_CMP_CH14 = 0x40000000,
        EVT_DEV_CMP_CH15 = 0x80000000,
        EVT_DEV_CMP_CH2 = 0x40000,
        EVT_DEV_CMP_CH3 = 0x80000,
        EVT_DEV_CMP_CH4 = 0x100000,
        EVT_DEV_CMP_CH5 = 0x200000,
        EVT_DEV_CMP_CH6 = 0x400000,
        EVT_DEV_CMP_CH7 = 0x800000,
        EVT_DEV_CMP_CH8 = 0x1000000,
        EVT_DEV_CMP_CH9 = 0x2000000,
        EVT_DEV_COMM_RECOVERY = 0x100,
        EVT_DEV_DISCONNET = 1,
        EVT_DEV_IO_COMM_RECOVERY = 0x200,
        EVT_DEV_IO_DISCONNET = 2,
        EVT_DEV_IO_LOST_FRAME = 0x20,
        EVT_DEV_IO_LOST_FRAME_WARN = 0x80,
        EVT_DEV_IO_MODE_CHANGE = 8,
        EVT_DEV_IO_RECOVERY_FAIL = 0x800,
        EVT_DEV_LOST_FRAME = 0x10,
        EVT_DEV_LOST_FRAME_WARN = 0x40,
        /// <summary>
        /// Latch channel n is 1 &lt;&lt; n, e.g. CH10 = 0x400, so these overlap the low axis and
        /// device event bits.
        /// </summary>
        EVT_DEV_LTC_CH0 = 1,
        EVT_DEV_LTC_CH1 = 2,
        EVT_DEV_LTC_CH10 = 0x400,
        EVT_DEV_LTC_CH11 = 0x800,
        EVT_DEV_LTC_CH12 = 0x1000,
        EVT_DEV_LTC_CH13 = 0x2000,
        EVT_DEV_LTC_CH14 = 0x4000,
        EVT_DEV_LTC_CH15 = 0x8000,
        EVT_DEV_LTC_CH2 = 4,
        EVT_DEV_LTC_CH3 = 8,
        EVT_DEV_LTC_CH4 = 0x10,
        EVT_DEV_LTC_CH5 = 0x20,
        EVT_DEV_LTC_CH6 = 0x40,
        EVT_DEV_LTC_CH7 = 0x80,
        EVT_DEV_LTC_CH8 = 0x100,
        EVT_DEV_LTC_CH9 = 0x200,
        EVT_DEV_MODE_CHANGE = 4,
        EVT_DEV_RECOVERY_FAIL = 0x400,
        EVT_GP1_MOTION_DONE = 1,
        EVT_GP1_VH_END = 1,
        EVT_GP1_VH_START = 1,
        EVT_GP2_MOTION_DONE = 2,
        EVT_GP2_VH_END = 2,
        EVT_GP2_VH_START = 2,
        EVT_GP3_MOTION_DONE = 4,
        EVT_GP3_VH_END = 4,
        EVT_GP3_VH_START = 4,
        EVT_GP4_MOTION_DONE = 8,
        EVT_GP4_VH_END = 8,
        EVT_GP4_VH_START = 8,
        EVT_GP_MOTION_DONE = 2,
        EVT_NO_EVENT = 0,
        /// <summary>
        /// EVT_TIMEOUT fills the low 16 bits, so (value &amp; EVT_TIMEOUT) is nonzero for every
        /// single-bit event below 0x10000; compare it with ==.
        /// </summary>
        EVT_TIMEOUT = 0xffff
    }

    public enum ExtDriveMap : uint
    {
        AX_EXT_MASTER_SRC = 1,
        AX_EXT_PRESET_NUM = 0x10,
        AX_EXT_PULSE_IN_MODE = 8,
        AX_EXT_PULSE_Num = 4,
        AX_EXT_SEL_EN = 2
    }

    /// <summary>
    /// The matching ExtMasterSrcMap bit for EXT_SIGNAL_FROM_AXIS_n is 1 &lt;&lt; n, e.g. axis 2
    /// gives AX_2 = 4. NOT_DEFINE (uint.MaxValue) and NOT_SUPPORT (0xffff) are separate sentinels;
    /// a check for one does not catch the other.
    /// </summary>
    public enum ExtMasterSrc : uint
    {
        EXT_SIGNAL_FROM_AXIS_0 = 0,
        EXT_SIGNAL_FROM_AXIS_1 = 1,
        EXT_SIGNAL_FROM_AXIS_2 = 2,
        EXT_SIGNAL_FROM_AXIS_3 = 3,
        NOT_DEFINE = uint.MaxValue,
        Unknown = 4, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum ExtMasterSrcMap : uint
    {
        AX_0 = 1,
        AX_1 = 2,
        AX_2 = 4,
        AX_3 = 8
    }

    public enum ExtPulseInMode : uint
    {
        AB_1X = 0,
        AB_2X = 1,
        AB_4X = 2,
        I_CW_CCW = 3,
        Unknown = 4, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum ExtSelEnable : uint
    {
        EXT_SEL_DIS = 0,
        EXT_SEL_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum FeatureMap : uint
    {
        AX_FUNC_ALM = 2,
        AX_FUNC_EL = 0x10,
        AX_FUNC_ERC = 4,
        AX_FUNC_EZ = 0x80,
        AX_FUNC_INP = 1,
        AX_FUNC_MAXTOR_LMT = 0x400000,
        AX_FUNC_ORG = 0x40,
        AX_FUNC_SD = 8,
        AX_FUNC_SW_EL = 0x20
    }

    /// <summary>
    /// FSV_AX_ERROR, FSV_DEV_ERROR and FSV_GP_ERROR are all 1, and FSV_AX_ALM equals FSV_DEV_EMG
    /// (2), so a mask means something only for the object type it belongs to.
    /// </summary>
    public enum FsvEnable : uint
    {
        FSV_AX_ALM = 2,
        FSV_AX_ERROR = 1,
        FSV_AX_HLMT_N = 8,
        FSV_AX_HLMT_P = 4,
        FSV_AX_PAUSE = 0x20000,
        FSV_AX_SLMT_N = 0x20,
        FSV_AX_SLMT_P = 0x10,
        FSV_AX_STOP = 0x10000,
        FSV_DEV_EMG = 2,
        FSV_DEV_ERROR = 1,
        FSV_GP_ERROR = 1,
        FSV_GP_PAUSE = 0x20000,
        FSV_GP_STOP = 0x10000
    }

    public enum FuncMap : uint
    {
        DEV_FUNC_AI = 8,
        DEV_FUNC_AO = 0x10,
        DEV_FUNC_CMP = 0x2000,
        DEV_FUNC_CNT = 0x40,
        DEV_FUNC_DAQAI = 0x200,
        DEV_FUNC_DAQAO = 0x400,
        DEV_FUNC_DAQDI = 0x80,
        DEV_FUNC_DAQDO = 0x100,
        DEV_FUNC_DI = 2,
        DEV_FUNC_DO = 4,
        DEV_FUNC_EMG = 0x800,
        DEV_FUNC_ETHERCAT = 0x8000,
        DEV_FUNC_LTC = 0x4000,
        DEV_FUNC_MDAQ = 0x1000,
        DEV_FUNC_MOT = 1,
        DEV_FUNC_TMR = 0x20
    }
}
