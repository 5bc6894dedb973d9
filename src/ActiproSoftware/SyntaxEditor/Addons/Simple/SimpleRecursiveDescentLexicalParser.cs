using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.ParserGenerator;
namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	/// <summary>
	/// Adds additional programmatic support to an auto-generated recursive-descent lexical parser.
	/// </summary>
	internal class SimpleRecursiveDescentLexicalParser: MergableRecursiveDescentLexicalParser {
		/// <summary>
		/// Initializes a new instance of the SimpleRecursiveDescentLexicalParser class.
		/// </summary>
		/// <param name="language">A reference to the owner MergableSyntaxLanguage.</param>
		/// <param name="manager">A reference to the associated MergableLexicalParserManager.</param>
		public SimpleRecursiveDescentLexicalParser(SimpleSyntaxLanguage language, MergableLexicalParserManager manager): base(language, manager) {
		}

		/// <summary>
		/// Returns the next token the parser encounters.
		/// </summary>
		/// <returns>An IToken.</returns>
		protected override IToken GetNextTokenCore() {
			// Skips whitespace, line breaks and comments in the default state so the semantic
			// parser only sees significant tokens.
			IToken token = null;
			// Tracks where trailing skipped text begins so the document-end token starts after the
			// last significant token.
			int whiteSpaceStartOffset = this.TextBufferReader.Offset;
			while (!IsAtEnd) {
				// Use the manager to get the next token
				token = this.Manager.GetNextToken();

				if (token.LexicalState == Language.DefaultLexicalState) {
					switch (token.ID) {
						case SimpleTokenID.Whitespace:
						case SimpleTokenID.LineTerminator:
						case SimpleTokenID.SingleLineComment:
						case SimpleTokenID.MultiLineComment:
							// These tokens do not actually fall within the mergable lexical
							// data, so simulate merging by skipping over these tokens...
							break;
						default:
							return token;
					}
				} else if (token.HasFlag(LexicalParseFlags.MergableLexicalData))
					return token;
				// Moves the end-token start past each skipped token.
				whiteSpaceStartOffset = this.TextBufferReader.Offset;
			}
			
			// The end token keeps the lexical state of the last returned token, or the default
			// state when none was returned.
			if (this.Token != null)
				return Language.CreateDocumentEndToken(whiteSpaceStartOffset, this.Token.LexicalState);
			else
				return Language.CreateDocumentEndToken(whiteSpaceStartOffset, Language.DefaultLexicalState);
		}
	}
}
