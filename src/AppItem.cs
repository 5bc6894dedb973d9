namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// What one appointment of the schedule view stands for: an object (its ObjectTypes name and
    /// its name), the schedule that runs it, and the message shown for it.
    /// </summary>
    public class AppItem
    {
        public AppItem(string objectType, string objectName, string scheduleName)
        {
            ObjectType = objectType;
            ObjectName = objectName;
            ScheduleName = scheduleName;
        }

        internal string ObjectType { get; private set; }
        internal string ObjectName { get; private set; }
        internal string ScheduleName { get; private set; }
        internal string Message { get; set; }
    }
}
