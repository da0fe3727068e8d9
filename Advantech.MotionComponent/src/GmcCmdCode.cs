// G-code command codes of the G-code interpreters (GmcSystem here and in LorveNex), moved
// here from LorveNex's GMSPathGraph.cs so that both reach one copy.

    public enum _ADVANTECH_GMCODE_CMD_CODE
    {
        /// <summary>
        /// CMD_START, CMD_G_START and CMD_G0 all share the value 0, so a switch on this enum can
        /// hold only one of them.
        /// </summary>
        CMD_START = 0,
        CMD_G_START = 0,
        CMD_G0 = 0,
        /// <summary>
        /// G codes carry their G number (GmcSystem compares G2/G3, G54 + P offsets and G20/G21 as
        /// plain numbers).
        /// </summary>
        CMD_G1 = 1,
        CMD_G2 = 2,
        CMD_G3 = 3,
        CMD_G4 = 4,
        CMD_G10 = 10,
        CMD_G17 = 17,
        CMD_G18 = 18,
        CMD_G19 = 19,
        CMD_G20 = 20,
        CMD_G21 = 21,
        CMD_G27 = 27,
        CMD_G28 = 28,
        CMD_G29 = 29,
        CMD_G40 = 40,
        CMD_G41 = 41,
        CMD_G42 = 42,
        CMD_G421 = 421,
        CMD_G43 = 43,
        CMD_G44 = 44,
        CMD_G49 = 49,
        CMD_G53 = 53,
        CMD_G54 = 54,
        CMD_G55 = 55,
        CMD_G56 = 56,
        CMD_G57 = 57,
        CMD_G58 = 58,
        CMD_G59 = 59,
        CMD_G62 = 62,
        CMD_G64 = 64,
        CMD_G65 = 65,
        CMD_G66 = 66,
        CMD_G67 = 67,
        CMD_G73 = 73,
        CMD_G74 = 74,
        CMD_G76 = 76,
        CMD_G80 = 80,
        CMD_G81 = 81,
        CMD_G82 = 82,
        CMD_G83 = 83,
        CMD_G84 = 84,
        CMD_G85 = 85,
        CMD_G86 = 86,
        CMD_G87 = 87,
        CMD_G88 = 88,
        CMD_G89 = 89,
        CMD_G90 = 90,
        CMD_G91 = 91,
        CMD_G92 = 92,
        CMD_GCUSTOM = 921,
        /// <summary>
        /// G200 and G300 share their values with the custom range bounds 2000 and 3000.
        /// </summary>
        CMD_G200 = 2000,
        CMD_GCUSTOM_START = 2000,
        CMD_G300 = 3000,
        CMD_GCUSTOM_END = 3000,
        /// <summary>
        /// M codes are numbered as the M number plus 3001, so M30 is 3031 and M99 is 3100.
        /// </summary>
        CMD_M_START = 3001,
        CMD_M0 = 3001,
        CMD_M1 = 3002,
        CMD_M2 = 3003,
        CMD_M30 = 3031,
        CMD_M48 = 3049,
        CMD_M49 = 3050,
        CMD_M60 = 3061,
        CMD_M96 = 3097,
        CMD_M97 = 3098,
        CMD_M98 = 3099,
        CMD_M99 = 3100,
        CMD_MCUSTOM = 3101,
        CMD_AC = 3102,
        CMD_DC = 3103,
        CMD_F = 3104,
        CMD_HF = 3105,
        CMD_LF = 3106,
        CMD_JERK = 3107,
        CMD_SSPND = 3108,
        CMD_SSVEL = 3109,
        CMD_SSTA = 3110,
        CMD_SSTP = 3111,
        CMD_TSV = 3112,
        CMD_TIN = 3113,
        CMD_TSTP = 3114,
        CMD_EGSTA = 3115,
        CMD_EGSTP = 3116,
        CMD_DO = 3117,
        CMD_WDI = 3118,
        /// <summary>
        /// MAX_CMD_CODE is one past the last command, CMD_WDI at 3118.
        /// </summary>
        MAX_CMD_CODE = 3119,
        INVALID_CMD_CODE = -1,
        /// <summary>
        /// Program-flow M codes as GmcSystem.ProgramJump reads them: M2 ends the program, M30 ends
        /// it too, M96 jumps to an N label.
        /// </summary>
        CMD_EOP = 2,
        CMD_EOF_ACT_AS_BOP = 30,
        CMD_JMP_ABS = 96,
    }
