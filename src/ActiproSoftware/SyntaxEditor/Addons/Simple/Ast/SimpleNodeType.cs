namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast {
		/// <summary>
		/// The kinds of nodes in the Simple language syntax tree.
		/// </summary>
		public enum SimpleNodeType {
			/// <summary>
			/// Values follow this alphabetical order from zero, so inserting a member renumbers
			/// every member after it.
			/// </summary>
			AssignmentStatement,
			BinaryExpression,
			BlockStatement,
			CompilationUnit,
			EmptyStatement,
			FunctionAccessExpression,
			FunctionDeclaration,
			Identifier,
			NumberExpression,
			ParenthesizedExpression,
			ReturnStatement,
			SimpleName,
			VariableDeclarationStatement
		}
	}
