/*
 * Browser emulation levels with explicit integer values, so casts to and from int keep exactly
 * these numbers; Default is zero.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
    public enum BrowserEmulationVersion
    {
        Default = 0,
        Version7 = 7000,
        Version8 = 8000,
        Version8Standards = 8888,
        Version9 = 9000,
        Version9Standards = 9999,
        Version10 = 10000,
        Version10Standards = 10001,
        Version11 = 11000,
        Version11Edge = 11001
    }
}
