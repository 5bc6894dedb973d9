/*
 * Bit flags for arrow directions; Both is its own bit.
 */
using System;

namespace AlneNo.SmartBatch.SbAdmin
{
    [Flags]
    enum Arrows { None = 0, ToArrow = 1, FromArrow = 2, Both = 4 };
}
