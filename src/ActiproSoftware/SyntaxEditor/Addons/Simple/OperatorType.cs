namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
		/// <summary>
		/// The operators of the Simple language.
		/// </summary>
		public enum OperatorType {
			/// <summary>
			/// None is zero, so an unset OperatorType field reads as None.
			/// </summary>
			None,
			Addition,
			Subtraction,
			Multiplication,
			Division,
			Equality,
			Inequality
		}
	}
