using System;
using System.Reflection;
namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	public partial class SimpleTokenID {
		/// <summary>
		/// Gets the key for the specified token identifier.
		/// </summary>
		/// <param name="id">A token identifier.</param>
		/// <returns>A string containing the key.</returns>
		public static string GetTokenKey(int id) {
			// Finds the constant by reflection, so the key is the field name exactly as declared,
			// e.g. 11 gives "Function".
			foreach (FieldInfo fieldInfo in typeof(SimpleTokenID).GetFields()) {
				if ((fieldInfo.IsStatic) && (fieldInfo.IsLiteral) && (id.Equals(fieldInfo.GetValue(null))))
					return fieldInfo.Name;
			}
			// Returns null for an ID with no matching constant; the lexer constructor would then
			// throw on ToLower.
			return null;
		}
	}
}
