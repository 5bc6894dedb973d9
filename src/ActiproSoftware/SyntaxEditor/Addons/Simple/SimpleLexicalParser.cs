/*
 * Splits Simple-language text into tokens, one token per GetNextTokenLexicalParseData call, using
 * a reader that the caller positions at the token start. The first character picks the path:
 * letters or '_' go to ParseIdentifier, whitespace other than '\n' is gathered into one run, and
 * digits go to ParseNumber. A '/' goes to a comment scanner when the next character is '*' or '/';
 * other punctuation is matched inline. Each helper leaves the reader just past its token and
 * returns a SimpleTokenID value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Simple.Ast;
using ActiproSoftware.SyntaxEditor.ParserGenerator;
namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	internal class SimpleLexicalParser: IMergableLexicalParser {
		private bool caseSensitive;
		/// <summary>
		/// Maps lowercase keyword text to its token ID, filled once by the constructor.
		/// </summary>
		private Hashtable keywords = new Hashtable();
		public SimpleLexicalParser(bool caseSensitive) {
			this.caseSensitive = caseSensitive;

			// Walks IDs 11 to 13 (Function, Var, Return), so the keys are the constant names
			// lowercased, such as "function".
			for (int i = SimpleTokenID.Function; i <= SimpleTokenID.Return; i++)
				keywords.Add(SimpleTokenID.GetTokenKey(i).ToLower(), i);
		}

		public ITokenLexicalParseData GetLexicalStateDefaultTokenLexicalParseData(ITextBufferReader reader, ILexicalState lexicalState) {
			// Consumes exactly one character so a character that matches nothing still advances as
			// a default-state token.
			reader.Read();
			return new LexicalStateAndIDTokenLexicalParseData(lexicalState, (byte) lexicalState.DefaultTokenID);
		}

		public MatchType GetNextTokenLexicalParseData(ITextBufferReader reader, ILexicalState lexicalState, ref ITokenLexicalParseData lexicalParseData) {
			int lexicalParseID = 0;
			char ch = reader.Read();
			if ((Char.IsLetter(ch)) || (ch == '_')) 
				lexicalParseID = ParseIdentifier(reader, ch);
			else if ((ch != '\n') && (Char.IsWhiteSpace(ch))) {
				// Stops before '\n' so each newline becomes its own LineTerminator token.
				while ((reader.Peek() != '\n') && (Char.IsWhiteSpace(reader.Peek())))
					reader.Read();
				lexicalParseID = SimpleTokenID.Whitespace;
			} else {
				lexicalParseID = 0;
				switch (ch) {
					case ',':
						lexicalParseID = SimpleTokenID.Comma;
						break;
					case '(':
						lexicalParseID = SimpleTokenID.OpenParenthesis;
						break;
					case ')':
						lexicalParseID = SimpleTokenID.CloseParenthesis;
						break;
					case ';':
						lexicalParseID = SimpleTokenID.SemiColon;
						break;
					case '\n':
						lexicalParseID = SimpleTokenID.LineTerminator;
						break;
					case '{':
						lexicalParseID = SimpleTokenID.OpenCurlyBrace;
						break;
					case '}':
						lexicalParseID = SimpleTokenID.CloseCurlyBrace;
						break;
					case '/':
						lexicalParseID = SimpleTokenID.Division;
						char nextChar =  reader.Peek();
						if (nextChar == '*')
							lexicalParseID = ParseMultiLineComment(reader);
						else if (nextChar == '/')
							lexicalParseID = ParseSingleLineComment(reader);
						break;
					case '=':
						if (reader.Peek() == '=') {
							reader.Read();
							lexicalParseID = SimpleTokenID.Equality;
						}
						else
							lexicalParseID = SimpleTokenID.Assignment;
						break;
					case '!':
						// A lone '!' leaves the ID at 0, which becomes NoMatch below.
						if (reader.Peek() != '=')
							break;
						reader.Read();
						lexicalParseID = SimpleTokenID.Inequality;
						break;
					case '+':
						lexicalParseID = SimpleTokenID.Addition;
						break;
					case '-':
						lexicalParseID = SimpleTokenID.Subtraction;
						break;
					case '*':
						lexicalParseID = SimpleTokenID.Multiplication;
						break;
					default:
						if ((ch >= '0') && (ch <= '9'))
							lexicalParseID = ParseNumber(reader, ch);
						break;
				}
			}
			
			// The value 0 means nothing matched, as 0 is also SimpleTokenID.Invalid.
			if (lexicalParseID != 0) {
				lexicalParseData = new LexicalStateAndIDTokenLexicalParseData(lexicalState, (byte) lexicalParseID);
				return MatchType.ExactMatch;
			}
			
			// Steps back over the single character read above, so a failed match consumes nothing.
			reader.ReadReverse();
			return MatchType.NoMatch;
		}

		protected virtual int ParseIdentifier(ITextBufferReader reader, char ch) {
			// The first character was already read by the caller, hence the minus one.
			int firstCharOffset = reader.Offset - 1;
			while (!reader.IsAtEnd) {
				char chNext = reader.Read();
				if ((!Char.IsLetterOrDigit(chNext)) && (chNext != '_')) {
					reader.ReadReverse();
					break;
				}
			}

			if (Char.IsLetter(ch)) {
				object keyword;
				
				// Keys are lowercase, so in case-sensitive mode only "var" matches, while
				// insensitive mode also accepts "Var" or "VAR".
				if (caseSensitive)
					keyword = keywords[reader.GetSubstring(firstCharOffset, reader.Offset - firstCharOffset)];
				else
					keyword = keywords[reader.GetSubstring(firstCharOffset, reader.Offset - firstCharOffset).ToLower()];
				
				if (keyword != null)
					return (int) keyword;
				else
					return SimpleTokenID.Identifier;
			} else
				return SimpleTokenID.Identifier;
		}

	    protected virtual int ParseMultiLineComment(ITextBufferReader reader) {
			reader.Read();
			while (reader.Offset < reader.Length)
				if (reader.Peek() == '*') {
					// A '*' as the very last character ends the scan, and an unclosed comment runs
					// to the end of the buffer.
					if ((reader.Offset + 1) < reader.Length) {
						if (reader.Peek(2) == '/') {
							reader.Read();
							reader.Read();
							break;
						}
					} else {
						reader.Read();
						break;
					}
					reader.Read();
				} else
					reader.Read();
					
			return SimpleTokenID.MultiLineComment;
		}
		
		protected virtual int ParseNumber(ITextBufferReader reader, char ch) {
			while (Char.IsNumber(reader.Peek()))
				reader.Read();
			return SimpleTokenID.Number;
		}

		protected virtual int ParseSingleLineComment(ITextBufferReader reader) {
			// Consumes the second '/', and the loop stops before '\n' so the newline stays a
			// separate token.
			reader.Read();
			while ((!reader.IsAtEnd) && (reader.Peek() != '\n'))
				reader.Read();
			return SimpleTokenID.SingleLineComment;
		}
	}
}
