/*
 * Plain record of one run instance, held in public fields without checks.
 */
using System;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class RunInstance
    {
        public string InstanceId;
        public DateTime EntryDate;
        public int LogEventCd;
        public string Name;
    }
}
