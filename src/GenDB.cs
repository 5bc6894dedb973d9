using System.Collections;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// The dependency diagram's data, read from the server by Load. Each dependency of the current
	/// application group gives two entries, numbered 2n and 2n+1: the condition (completionOfObject
	/// set: the object that must complete, or the file) and the object that waits on it. The two are
	/// spouses, so the diagram puts them side by side. When the condition is an object that itself
	/// waits in another dependency, that dependency's pair are the father and mother, and the pair
	/// hangs below it.
	/// </summary>
	public class GenDB
	{
		// Node labels: {0} object type, {1} a new line, {2} object name, {3} a new line.
		internal static string dependsMustCompMsg = "{0}{1}{2}";
		internal static string dependsMustCompFEMsg = "File must exist for {0}{1}{2}";
		internal static string dependsFEMsg = "{0}{1}{2}{3}waits for a file";
		internal static string dependsMustCompFWMsg = "File watch must fire for {0}{1}{2}";
		internal static string dependsFWMsg = "{0}{1}{2}{3}waits for a file watch";
		// Node tooltip: {0} kind of dependency, {1} a new line, {2} dependency name.
		internal static string dependsToolTip = "{0}{1}Dependency: {2}";

		private SortedList table = new SortedList();

		internal void Load()
		{
			table.Clear();
			foreach (DictionaryEntry de in DiagramViewControl.GetDependency().Items(FrmMain.CurrentAppName))
			{
				DependencyData dd = (DependencyData) de.Value;
				Dependency condition = Add(dd, true);
				Dependency waiting = Add(dd, false);
				condition.spouseslist.Add(waiting.number);
				waiting.spouseslist.Add(condition.number);
			}

			foreach (Dependency d in table.Values)
			{
				if (!d.completionOfObject || d.dependencyData.DependencyType != DependencyTypes.ObjectToObject) continue;
				Dependency parent = FindWaiting(d.dependencyData.CompObjectType, d.dependencyData.CompObjectName);
				// A pair is not hung below itself or below its own descendants.
				if (parent == null || IsAncestor(d, FindDependency(parent.number - 1))) continue;
				d.father = parent.number - 1;
				d.mother = parent.number;
			}
		}

		private Dependency Add(DependencyData dd, bool completionOfObject)
		{
			Dependency d = new Dependency();
			d.dependencyData = dd;
			d.completionOfObject = completionOfObject;
			d.number = table.Count;
			d.name = dd.Name;
			table.Add(d.number, d);
			return d;
		}

		/// <summary>The first entry that waits and is the given object; null if none.</summary>
		private Dependency FindWaiting(string objectType, string objectName)
		{
			foreach (Dependency d in table.Values)
			{
				if (!d.completionOfObject && d.dependencyData.ObjectType == objectType &&
					d.dependencyData.ObjectName == objectName)
				{
					return d;
				}
			}
			return null;
		}

		private bool IsAncestor(Dependency d, Dependency of)
		{
			for (Dependency a = of; a != null; a = FindDependency(a.father))
			{
				if (a == d) return true;
			}
			return false;
		}

		/// <summary>The entries keyed by number.</summary>
		internal SortedList GetTable()
		{
			return table;
		}

		/// <summary>The entry with the number; null for none (-1).</summary>
		internal Dependency FindDependency(int number)
		{
			return table[number] as Dependency;
		}
	}
}
