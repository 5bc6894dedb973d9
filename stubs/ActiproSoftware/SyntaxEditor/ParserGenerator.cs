// Stand-in for the vendor code editor's parser framework (ActiproSoftware.SyntaxEditor.ParserGenerator): a text reader,
// tokens, a lexical parser manager that runs a language's hand-written lexer, a recursive-descent lexical parser base
// that feeds tokens with one token of look-ahead, a recursive-descent semantic parser base, and the syntax node base.
using System;

namespace ActiproSoftware.SyntaxEditor.ParserGenerator {
	public enum MatchType { NoMatch, ExactMatch }

	[Flags]
	public enum LexicalParseFlags { None = 0, MergableLexicalData = 1 }

	public interface ITextBufferReader {
		int Offset { get; }
		int Length { get; }
		bool IsAtEnd { get; }
		/// <summary>Returns the character at the offset (a null character past the end) and moves past it.</summary>
		char Read();
		void ReadReverse();
		char Peek();
		/// <summary>Returns the character <paramref name="distance"/> places ahead; Peek(1) is the next one.</summary>
		char Peek(int distance);
		string GetSubstring(int offset, int length);
	}

	class StringTextBufferReader : ITextBufferReader {
		readonly string text;
		public StringTextBufferReader(string text) { this.text = text; }
		public int Offset { get; private set; }
		public int Length => text.Length;
		public bool IsAtEnd => Offset >= text.Length;
		public char Read() { char ch = Peek(); Offset++; return ch; }
		public void ReadReverse() { Offset--; }
		public char Peek() => Peek(1);
		public char Peek(int distance) => Offset + distance - 1 < text.Length ? text[Offset + distance - 1] : '\0';
		public string GetSubstring(int offset, int length) => text.Substring(offset, length);
	}

	public interface ILexicalState {
		SyntaxLanguage Language { get; }
		int ID { get; }
		/// <summary>The token ID given to text that no pattern of the state matches.</summary>
		int DefaultTokenID { get; }
	}

	public class LexicalState : ILexicalState {
		public LexicalState(SyntaxLanguage language, int id, int defaultTokenID) { Language = language; ID = id; DefaultTokenID = defaultTokenID; }
		public SyntaxLanguage Language { get; }
		public int ID { get; }
		public int DefaultTokenID { get; }
	}

	public interface ITokenLexicalParseData {
		ILexicalState LexicalState { get; }
		int ID { get; }
	}

	public class LexicalStateAndIDTokenLexicalParseData : ITokenLexicalParseData {
		public LexicalStateAndIDTokenLexicalParseData(ILexicalState lexicalState, byte id) { LexicalState = lexicalState; ID = id; }
		public ILexicalState LexicalState { get; }
		public int ID { get; }
	}

	/// <summary>A language's lexer: reads one token from the reader per call.</summary>
	public interface IMergableLexicalParser {
		ITokenLexicalParseData GetLexicalStateDefaultTokenLexicalParseData(ITextBufferReader reader, ILexicalState lexicalState);
		MatchType GetNextTokenLexicalParseData(ITextBufferReader reader, ILexicalState lexicalState, ref ITokenLexicalParseData lexicalParseData);
	}

	public interface IToken {
		int ID { get; }
		int StartOffset { get; }
		int EndOffset { get; }
		int Length { get; }
		TextRange TextRange { get; }
		ILexicalState LexicalState { get; }
		bool IsDocumentEnd { get; }
		bool HasFlag(LexicalParseFlags flag);
	}

	public class MergableToken : IToken {
		readonly LexicalParseFlags flags;
		public MergableToken(int startOffset, int length, int id, ILexicalState lexicalState, bool isDocumentEnd = false, LexicalParseFlags flags = LexicalParseFlags.None) {
			StartOffset = startOffset; Length = length; ID = id; LexicalState = lexicalState; IsDocumentEnd = isDocumentEnd; this.flags = flags;
		}
		public int ID { get; }
		public int StartOffset { get; }
		public int Length { get; }
		public int EndOffset => StartOffset + Length;
		public TextRange TextRange => new TextRange(StartOffset, EndOffset);
		public ILexicalState LexicalState { get; }
		public bool IsDocumentEnd { get; }
		public bool HasFlag(LexicalParseFlags flag) => (flags & flag) == flag;
	}

	/// <summary>Runs a language's lexer over a text, one token per call, in the language's default state.</summary>
	public class MergableLexicalParserManager {
		readonly MergableSyntaxLanguage language;
		public MergableLexicalParserManager(MergableSyntaxLanguage language, string text) {
			this.language = language;
			TextBufferReader = new StringTextBufferReader(text);
		}
		public ITextBufferReader TextBufferReader { get; }

		public IToken GetNextToken() {
			int startOffset = TextBufferReader.Offset;
			ILexicalState state = language.DefaultLexicalState;
			ITokenLexicalParseData data = null;
			if (language.LexicalParser.GetNextTokenLexicalParseData(TextBufferReader, state, ref data) == MatchType.NoMatch)
				data = language.LexicalParser.GetLexicalStateDefaultTokenLexicalParseData(TextBufferReader, state);
			return new MergableToken(startOffset, TextBufferReader.Offset - startOffset, data.ID, data.LexicalState);
		}
	}

	public interface IRecursiveDescentLexicalParser {
		SyntaxLanguage Language { get; }
		/// <summary>The token consumed last.</summary>
		IToken Token { get; }
		IToken LookAheadToken { get; }
		/// <summary>Consumes the look-ahead token and reads the next one.</summary>
		void NextToken();
		string GetTokenText(IToken token);
	}

	public abstract class MergableRecursiveDescentLexicalParser : IRecursiveDescentLexicalParser {
		protected MergableRecursiveDescentLexicalParser(MergableSyntaxLanguage language, MergableLexicalParserManager manager) { Language = language; Manager = manager; }
		public MergableSyntaxLanguage Language { get; }
		SyntaxLanguage IRecursiveDescentLexicalParser.Language => Language;
		public MergableLexicalParserManager Manager { get; }
		public ITextBufferReader TextBufferReader => Manager.TextBufferReader;
		public bool IsAtEnd => TextBufferReader.IsAtEnd;
		public IToken Token { get; private set; }
		public IToken LookAheadToken { get; private set; }
		public void NextToken() { Token = LookAheadToken; LookAheadToken = GetNextTokenCore(); }
		public string GetTokenText(IToken token) => TextBufferReader.GetSubstring(token.StartOffset, token.Length);
		protected abstract IToken GetNextTokenCore();
	}

	public abstract class RecursiveDescentSemanticParser {
		readonly IRecursiveDescentLexicalParser lexicalParser;

		protected RecursiveDescentSemanticParser(IRecursiveDescentLexicalParser lexicalParser) {
			this.lexicalParser = lexicalParser;
			// Reads the first token into the look-ahead.
			lexicalParser.NextToken();
		}

		protected IToken Token => lexicalParser.Token;
		protected IToken LookAheadToken => lexicalParser.LookAheadToken;
		protected string TokenText => lexicalParser.GetTokenText(Token);
		protected bool IsAtEnd => LookAheadToken.IsDocumentEnd;
		protected abstract bool[,] MultiMatchSets { get; }

		/// <summary>Consumes the look-ahead token and returns it.</summary>
		protected virtual IToken AdvanceToNext() {
			lexicalParser.NextToken();
			return Token;
		}

		/// <summary>Consumes tokens until the look-ahead has one of the IDs or the document ends.</summary>
		protected void AdvanceToNext(params int[] ids) {
			while ((!IsAtEnd) && (Array.IndexOf(ids, LookAheadToken.ID) < 0))
				AdvanceToNext();
		}

		protected bool TokenIsLanguageChange(IToken token) => token.LexicalState.Language != lexicalParser.Language;
		protected bool TokenIs(IToken token, int id) => (token.ID == id) && (!TokenIsLanguageChange(token));

		protected bool IsInMultiMatchSet(int index, IToken token) =>
			(!TokenIsLanguageChange(token)) && (token.ID < MultiMatchSets.GetLength(1)) && MultiMatchSets[index, token.ID];

		/// <summary>Consumes the look-ahead when it has the ID; otherwise reports an error at it.</summary>
		protected bool Match(int id) {
			if (TokenIs(LookAheadToken, id)) {
				AdvanceToNext();
				return true;
			}
			ReportSyntaxError(IsAtEnd ? "Unexpected end of document." : "Unexpected '" + lexicalParser.GetTokenText(LookAheadToken) + "'.");
			return false;
		}

		protected void ReportSyntaxError(string message) { ReportSyntaxError(LookAheadToken.TextRange, message); }
		protected abstract void ReportSyntaxError(TextRange textRange, string message);
	}

	/// <summary>The base of syntax tree nodes: offsets, child nodes with context IDs, and visiting.</summary>
	public abstract class AstNode : IAstNode {
		protected const byte AstNodeContextIDBase = 1;
		AstNodeList childNodes;

		protected AstNode() { StartOffset = EndOffset = -1; }
		protected AstNode(TextRange textRange) { TextRange = textRange; }

		public IAstNode ParentNode { get; set; }
		public byte ContextID { get; set; }
		public int StartOffset { get; set; }
		public int EndOffset { get; set; }
		public bool HasStartOffset => StartOffset >= 0;
		public TextRange TextRange {
			get { return new TextRange(StartOffset, EndOffset); }
			set { StartOffset = value.StartOffset; EndOffset = value.EndOffset; }
		}
		public AstNodeList ChildNodes => childNodes ?? (childNodes = new AstNodeList(this));
		public int ChildNodeCount => childNodes == null ? 0 : childNodes.Count;
		public virtual string DisplayText => null;
		public virtual int ImageIndex => -1;
		public virtual bool IsLanguageRoot => false;
		public virtual int NavigationOffset => StartOffset;

		public IAstNode GetChildNode(byte contextID) {
			foreach (IAstNode node in ChildNodes)
				if (node.ContextID == contextID)
					return node;
			return null;
		}

		public void Accept(AstVisitor visitor) { AcceptCore(visitor); }
		protected abstract void AcceptCore(AstVisitor visitor);

		protected void AcceptChildren(AstVisitor visitor, AstNodeList childNodes) {
			foreach (IAstNode node in childNodes.ToArray())
				node.Accept(visitor);
		}
	}
}
