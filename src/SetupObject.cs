/*
 * Builds dependency and schedule data objects with every field set to a fixed default, so callers
 * only override the fields their wizard asks for.
 */
using System;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
	internal class SetupObject
	{
		
        internal static DependencyData DependsFill(string appName,
			string name, 
			string desc, 
			DependencyTypes type, 
			string objectName, 
			string objectType)
		{
			DependencyData result;

			result = new DependencyData()
				{
					Name = name,
					AppName = appName,
					Description = desc, DependencyType = type, CheckSubDirs = false, CompObjectName = "<none>",
					CompObjectType = "<none>", Condition = DependencyFileCondition.FileExists, ContinueAfterTimeout = false,
					DirFilter = System.IO.NotifyFilters.Size, DirName = "", DotNetAssembly = "", DotNetMethod = "",
					DotNetType = "", Enabled = true, FileAttribute = FileSetting.FileExists, FileString = "",
					FileUseRegEx = false, NewName = "", ObjectName = objectName, ObjectType =  objectType,
					ParamName = "", SearchSpec = false, TimeoutMinutes = 0, WaitAfter = 0, WaitBefore = 0
				};

			return result;
		}

		/// <summary>
		/// The schedule is enabled and runs from ScheduleData.LowDate to HighDate with end time
		/// HighDate; day of month, minute frequency and run-between are zero.
		/// </summary>
		internal static ScheduleData ScheduleFill(string appName,
			string schedName, 
			string desc, 
			DateTime startTime, 
			int freqInterval, 
			ScheduleTypes freqType)
		{
			ScheduleData result;

			result = new ScheduleData()
				{
					SchedName = schedName,
					Description = desc,
					AppName = appName,
					StartTime = startTime,
					FreqInterval = freqInterval, 
					FrequencyType = freqType,
					DurStartDate = ScheduleData.LowDate,
					DurEndDate = ScheduleData.HighDate,
					Enabled = true,
					NewSchedName = "",
					DayOfMonth = 0,
					ScheduleStartup = ScheduleStartupOptions.NoPreference,
					FreqMinutes = 0, 
					EndTime = ScheduleData.HighDate,
					RunBetween = 0,
					FromTime = ScheduleRecurringTime.StartTime,
					Status = 0
				};
			return result;
		}
	}
}
