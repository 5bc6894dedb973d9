using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.ParserGenerator;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	/// <summary>
	/// The Simple language: its hand-written lexer and its recursive-descent semantic parser, whose parse data is
	/// the CompilationUnit of the text.
	/// </summary>
	public class SimpleSyntaxLanguage: MergableSyntaxLanguage {
		/// <summary>
		/// Initializes a new instance of the SimpleSyntaxLanguage class.
		/// </summary>
		public SimpleSyntaxLanguage(): base("Simple") {
			this.LineCommentDelimiter = "//";
			// Text that no rule of the only state matches becomes an Invalid token.
			this.DefaultLexicalState = new LexicalState(this, SimpleLexicalStateID.Default, SimpleTokenID.Invalid);
			// Keywords are matched as written, in lower case.
			this.LexicalParser = new SimpleLexicalParser(true);
		}

		/// <summary>
		/// Creates the zero-length token that ends the token stream.
		/// </summary>
		public override IToken CreateDocumentEndToken(int startOffset, ILexicalState lexicalState) {
			return new MergableToken(startOffset, 0, SimpleTokenID.DocumentEnd, lexicalState, true);
		}

		/// <summary>
		/// Parses the text and returns its CompilationUnit, which holds the function declarations and the syntax errors.
		/// </summary>
		public override object PerformSemanticParse(string text) {
			SimpleRecursiveDescentLexicalParser lexicalParser = new SimpleRecursiveDescentLexicalParser(this, new MergableLexicalParserManager(this, text));
			SimpleSemanticParser semanticParser = new SimpleSemanticParser(lexicalParser);
			semanticParser.Parse();
			return semanticParser.CompilationUnit;
		}
	}
}
