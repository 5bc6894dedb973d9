using System;
using System.Reflection;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	public partial class SimpleLexicalStateID {
		/// <summary>
		/// Gets the key for the specified lexical state identifier.
		/// </summary>
		/// <param name="id">A lexical state identifier.</param>
		/// <returns>A string containing the key.</returns>
		public static string GetLexicalStateKey(int id) {
			// Same reflection lookup as for token IDs; the key is the constant's field name.
			foreach (FieldInfo fieldInfo in typeof(SimpleLexicalStateID).GetFields()) {
				if ((fieldInfo.IsStatic) && (fieldInfo.IsLiteral) && (id.Equals(fieldInfo.GetValue(null))))
					return fieldInfo.Name;
			}
			// Returns null when no constant has the given value.
			return null;
		}
	}
}
