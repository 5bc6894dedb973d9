// Stand-in for the vendor code editor's .NET add-on helpers (ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom): the
// project resolver keeps the list of assemblies a script refers to; the type/member bar is an empty strip, since the
// plain editor has no C# or VB language service to fill it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom {
	public class DotNetProjectResolver : IDisposable {
		readonly List<string> references = new List<string>();
		/// <summary>The folder where resolved assembly data is cached.</summary>
		public string CachePath { get; set; }
		public void AddExternalReferenceForMSCorLib() { references.Add(typeof(object).Assembly.Location); }
		public void AddExternalReferenceForSystemAssembly(string name) { references.Add(name); }
		public void AddExternalReference(string path) { references.Add(path); }
		public void Dispose() { references.Clear(); }
	}

	public class TypeMemberDropDownList : Panel { }
}
