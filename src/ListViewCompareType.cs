/*
 * Value kinds a list view comparison can use; None is zero.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
    public enum ListViewCompareType
    {
        None, String, Integer, Float, Date
    }
}
