/*
 * Gives each Simple token kind a fixed integer ID, shared by the lexer, the semantic parser and
 * GetTokenKey, which maps an ID back to its constant name by reflection.
 */
namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	// Partial class containing generated TokenIDs
	public partial class SimpleTokenID {
		public const int Invalid = 0;
		public const int DocumentEnd = 1;
		public const int LanguageTransitionStart = 2;
		public const int LanguageTransitionEnd = 3;
		public const int Whitespace = 4;
		public const int LineTerminator = 5;
		public const int SingleLineComment = 6;
		public const int MultiLineComment = 7;
		public const int Number = 8;
		public const int Identifier = 9;
		/// <summary>
		/// Function through Return sit between KeywordStart and KeywordEnd, and the lexer's keyword
		/// loop relies on that contiguous range.
		/// </summary>
		public const int KeywordStart = 10;
		public const int Function = 11;
		public const int Var = 12;
		public const int Return = 13;
		public const int KeywordEnd = 14;
		public const int OperatorOrPunctuatorStart = 15;
		public const int OpenCurlyBrace = 16;
		public const int CloseCurlyBrace = 17;
		public const int OpenParenthesis = 18;
		public const int CloseParenthesis = 19;
		public const int Comma = 20;
		public const int SemiColon = 21;
		public const int Addition = 22;
		public const int Subtraction = 23;
		public const int Multiplication = 24;
		public const int Division = 25;
		public const int Assignment = 26;
		public const int Equality = 27;
		public const int Inequality = 28;
		public const int OperatorOrPunctuatorEnd = 29;
		/// <summary>
		/// Each row of the semantic parser's multi-match sets has 31 entries, one per ID from 0
		/// through 30, and all IDs fit the lexer's byte cast.
		/// </summary>
		public const int MaxTokenID = 30;
	}
}
