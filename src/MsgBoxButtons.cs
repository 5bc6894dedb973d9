/*
 * Message box buttons as single-bit flags.
 */
using System;

namespace AlneNo.SmartBatch.SbAdmin
{
    [Flags]
    public enum MsgBoxButtons
    {
        Yes = 1,
        No = 2,
        YesAll = 4,
        NoAll = 8,
        Cancel = 16,
        /// <summary>
        /// Value 23, without NoAll.
        /// </summary>
        YesNoAllCancel = Yes | No | YesAll | Cancel
    }
}
