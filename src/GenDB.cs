using System.Collections;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// The dependency diagram's data, read from the server by Load. Each dependency of the current
	/// application group gives two entries, numbered one after the other: the condition
	/// (completionOfObject set: the object that must complete, or the file) and the object that
	/// waits on it. The two are spouses, so the diagram puts them side by side. When the condition
	/// is an object that itself waits in another dependency, that dependency's pair are the father
	/// and mother of the condition, and the pair hangs below it.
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
			ArrayList deps = new ArrayList(DiagramViewControl.GetDependency().Items(FrmMain.CurrentAppName).Values);
			// parent[i]: the dependency in which the object that dependency i waits for is itself the
			// waiting object; -1 for none. A dependency is not put below itself or its descendants.
			int[] parent = new int[deps.Count];
			for (int i = 0; i < deps.Count; i++) parent[i] = -1;
			for (int i = 0; i < deps.Count; i++)
			{
				DependencyData dd = (DependencyData) deps[i];
				if (dd.DependencyType != DependencyTypes.ObjectToObject) continue;
				int p = deps.Count - 1;
				while (p >= 0 && !(((DependencyData) deps[p]).ObjectType == dd.CompObjectType &&
					((DependencyData) deps[p]).ObjectName == dd.CompObjectName)) p--;
				for (int a = p; a != -1; a = parent[a])
				{
					if (a == i) p = -1;
				}
				parent[i] = p;
			}

			// Each root, then the dependencies below it, so a pair is numbered after its parents and
			// the diagram's first tree starts at the lowest number.
			for (int i = 0; i < deps.Count; i++)
			{
				if (parent[i] == -1) AddTree(deps, parent, i, -1);
			}
		}

		private void AddTree(ArrayList deps, int[] parent, int i, int parentCondition)
		{
			Dependency condition = Add((DependencyData) deps[i], true);
			Dependency waiting = Add((DependencyData) deps[i], false);
			condition.spouseslist.Add(waiting.number);
			waiting.spouseslist.Add(condition.number);
			if (parentCondition != -1)
			{
				condition.father = parentCondition;
				condition.mother = parentCondition + 1;
			}
			for (int j = 0; j < deps.Count; j++)
			{
				if (parent[j] == i) AddTree(deps, parent, j, condition.number);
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
