/*
 * Defines the integer status and error codes exchanged with the DSP side, plus a small message
 * record that carries a code, a text and a sequence number. All codes are assigned once in the
 * static constructor, so every read sees the final values. Each task or interrupt init pair uses a
 * DONE value ending in 0x00 and an ERROR value one higher. Device, FFT and preprocess errors are
 * multiples of 0x10. GetSequenceID turns any received code into a sequence number and its decimal
 * text.
 */
using System;
using System.Collections.Generic;

namespace DeviceInterface
{
    public static class DSPErrorCode
    {
        public static readonly int DEVICE_DMAX_ERROR;

        public static readonly int DEVICE_EMIF_ERROR;

        public static readonly int DEVICE_I2C_ERROR;

        public static readonly int DEVICE_PLL_ERROR;

        public static readonly int DEVICE_UHPI_ERROR;

        public static readonly int FFT_COMPUTE_ERROR;

        public static readonly int FFT_CONTROL_ERROR;

        public static readonly int FFT_INITIALIZE_ERROR;

        public static readonly int HWI_IST_DMAX_INIT_ERROR;

        public static readonly int HWI_IST_UHPI_INIT_ERROR;

        public static readonly int MAIN_INIT_RETURN_FALSE;

        public static readonly int MAIN_INIT_RETURN_TRUE;

        public static readonly int PRD_DSP2HOSTMSG_INIT_DONE;

        public static readonly int PRD_DSP2HOSTMSG_INIT_ERROR;

        public static readonly int PREPROCESS_COMPUTE_ERROR;

        public static readonly int PREPROCESS_CONTROL_ERROR;

        public static readonly int PREPROCESS_INITIALIZE_ERROR;

        public static readonly int SWI_PREPROCESS_INIT_ERROR;

        public static readonly int TSK_CSP_INIT_DONE;

        public static readonly int TSK_CSP_INIT_ERROR;

        public static readonly int TSK_DISPLAY_INIT_DONE;

        public static readonly int TSK_DISPLAY_INIT_ERROR;

        public static readonly int TSK_MSGDISPATCHER_INIT_DONE;

        public static readonly int TSK_MSGDISPATCHER_INIT_ERROR;

        public static readonly int TSK_PREPROCESSCONTROL_INIT_DONE;

        public static readonly int TSK_PREPROCESSCONTROL_INIT_ERROR;

        /// <summary>
        /// Holds a single entry after static construction, keyed by MAIN_INIT_RETURN_FALSE; a
        /// second Add with the same key would throw.
        /// </summary>
        private static Dictionary<int, string> dicCodeToStrings;

        static DSPErrorCode()
        {
            // Device errors use 0x10 to 0x50 and the FFT and preprocess stages use 0x60 to 0xb0,
            // in steps of 0x10, so none of them overlaps the init pairs at 0x100 and above.
            DEVICE_DMAX_ERROR = 0x40;
            DEVICE_EMIF_ERROR = 0x30;
            DEVICE_I2C_ERROR = 0x10;
            DEVICE_PLL_ERROR = 0x20;
            DEVICE_UHPI_ERROR = 0x50;
            FFT_COMPUTE_ERROR = 0x80;
            FFT_CONTROL_ERROR = 0x70;
            FFT_INITIALIZE_ERROR = 0x60;
            HWI_IST_DMAX_INIT_ERROR = 0x701;
            HWI_IST_UHPI_INIT_ERROR = 0x801;
            // TRUE is 0 and FALSE is 1, the reverse of a bool-to-int cast, so compare against
            // these fields instead of converting a bool.
            MAIN_INIT_RETURN_FALSE = 1;
            MAIN_INIT_RETURN_TRUE = 0;
            PRD_DSP2HOSTMSG_INIT_DONE = 0x500;
            PRD_DSP2HOSTMSG_INIT_ERROR = 0x501;
            PREPROCESS_COMPUTE_ERROR = 0xb0;
            PREPROCESS_CONTROL_ERROR = 0xa0;
            PREPROCESS_INITIALIZE_ERROR = 0x90;
            SWI_PREPROCESS_INIT_ERROR = 0x601;
            TSK_CSP_INIT_DONE = 0x200;
            TSK_CSP_INIT_ERROR = 0x201;
            TSK_DISPLAY_INIT_DONE = 0x100;
            TSK_DISPLAY_INIT_ERROR = 0x101;
            TSK_MSGDISPATCHER_INIT_DONE = 0x400;
            TSK_MSGDISPATCHER_INIT_ERROR = 0x401;
            TSK_PREPROCESSCONTROL_INIT_DONE = 0x300;
            TSK_PREPROCESSCONTROL_INIT_ERROR = 0x301;

            dicCodeToStrings = new Dictionary<int, string>();

            dicCodeToStrings.Add(MAIN_INIT_RETURN_FALSE, "");
        }

        public static void GetSequenceID(
            int errorCode, ref int seqID, ref string errorString
        )
        {
            // Keeps only the low 16 bits of the code. For example, 0x00030701 gives seqID 0x0701 =
            // 1793 and errorString "1793". The code is not checked against the constants above.
            seqID = errorCode & 0xFFFF;

            errorString = seqID.ToString();
        }
    }

    /// <summary>
    /// Serializable record for one DSP message; errorCode starts at 0, which equals
    /// MAIN_INIT_RETURN_TRUE.
    /// </summary>
    [Serializable]
    public class DSPMessage
    {
        public int errorCode = 0;

        public string message;

        public int seqID;
    }
}
