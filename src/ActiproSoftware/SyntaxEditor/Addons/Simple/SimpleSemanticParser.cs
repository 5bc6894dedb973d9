using System;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Simple.Ast;
using ActiproSoftware.SyntaxEditor.ParserGenerator;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	/// <summary>
	/// Adds additional programmatic support to an auto-generated recursive-descent semantic parser.
	/// </summary>
	internal class SimpleSemanticParser: RecursiveDescentSemanticParser {
		/// <summary>
		/// Recreated on every Parse call, so each parse yields a fresh tree and error list.
		/// </summary>
		private CompilationUnit compilationUnit;
		/// <summary>
		/// Nesting depth of braces consumed so far, maintained in AdvanceToNext and compared
		/// against saved levels for block recovery.
		/// </summary>
		private int curlyBraceLevel;
		/// <summary>
		/// Rows are indexed by token ID 0..MaxTokenID; row 0 is tested before the statement loop
		/// and row 1 controls each statement iteration.
		/// </summary>
		private static bool[,] multiMatchSets = {{false,false,false,false,false,false,false,false,false,true,false,false,true,true,false,false,true,false,false,false,false,true,false,false,false,false,false,false,false,false,false},{false,false,false,false,false,false,false,false,false,true,false,false,true,true,false,false,true,false,false,false,false,true,false,false,false,false,false,false,false,false,false}}; private const bool Y = true; private const bool n = false;

		/// <summary>
		/// Initializes a new instance of the SimpleSemanticParser class.
		/// </summary>
		/// <param name="lexicalParser">A reference to the associated RecursiveDescentLexicalParser.</param>
		public SimpleSemanticParser(IRecursiveDescentLexicalParser lexicalParser): base(lexicalParser) {
		}

		/// <summary>
		/// Moves to and returns the next token.
		/// </summary>
		/// <returns>The next IToken.</returns>
		protected override IToken AdvanceToNext() {
			IToken token = base.AdvanceToNext();
			// Language-change tokens are not counted, so only this language's braces change the
			// nesting depth.
			if (!this.TokenIsLanguageChange(token)) {
				switch (token.ID) {
					case SimpleTokenID.OpenCurlyBrace:
						curlyBraceLevel++;
						break;
					case SimpleTokenID.CloseCurlyBrace:
						curlyBraceLevel--;
						break;
				}
			}
			return token;
		}

		/// <summary>
		/// Error recovery: skips to the closing brace of the block opened at openCurlyBraceLevel,
		/// stopping before it unless movePast is set.
		/// </summary>
		private void AdvanceToNextCloseCurlyBrace(int openCurlyBraceLevel, bool movePast) {
			while (!IsAtEnd) {
				AdvanceToNext(SimpleTokenID.OpenCurlyBrace, SimpleTokenID.CloseCurlyBrace);
				// The level is one above the saved level while still inside that block, so a close
				// brace at that depth is its end.
				if ((TokenIs(LookAheadToken, SimpleTokenID.CloseCurlyBrace)) && (curlyBraceLevel <= (openCurlyBraceLevel + 1))) 
					break;
				else
					AdvanceToNext();
			}
			if ((movePast) && (TokenIs(LookAheadToken, SimpleTokenID.CloseCurlyBrace)))
				AdvanceToNext();
		}
		
		/// <summary>
		/// Gets a reference to the generated compilation unit.
		/// </summary>
		public CompilationUnit CompilationUnit {
			get {return this.compilationUnit;}
		}

		/// <summary>
		/// Reports an error during the parsing process.
		/// </summary>
		/// <param name="textRange">The text range containing the error.</param>
		/// <param name="message">The error message.</param>
		protected override void ReportSyntaxError(TextRange textRange, string message) {
			// Do not report errors back-to-back
			if (compilationUnit.SyntaxErrors.Count > 0)
				if (((SyntaxError)compilationUnit.SyntaxErrors[compilationUnit.SyntaxErrors.Count - 1]).TextRange.StartOffset == textRange.StartOffset)
					return;
			// Errors that share a start offset with the previous one are dropped, so a single bad
			// token yields one message.
			compilationUnit.SyntaxErrors.Add(new SyntaxError(textRange, message));
		}

		/// <summary>
		/// Parses the Simple document.
		/// </summary>
		public void Parse() {
			MatchCompilationUnit();
		}

		/// <summary>
		/// Attempts to match production CompilationUnit.
		/// </summary>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchCompilationUnit() {
			// Reset so a reused parser does not carry brace depth over from an earlier parse.
			curlyBraceLevel = 0;
			compilationUnit = new CompilationUnit();
			
			compilationUnit.StartOffset = LookAheadToken.StartOffset;
		
			// InFunctionDeclarationDisplayError
			bool inFunctionDeclarationDisplayError = false;
			
			while (!IsAtEnd) {
				// CallFunctionDeclaration
				if (TokenIs(LookAheadToken, SimpleTokenID.Function)) {
					// Re-arms the error so the next stray run after a function gets its own
					// message.
					inFunctionDeclarationDisplayError = false;
					while (TokenIs(LookAheadToken, SimpleTokenID.Function))
						MatchFunctionDeclaration();
				} else {
					// Only the first token of a run of non-function tokens is reported; the rest
					// are skipped silently.
					if (!inFunctionDeclarationDisplayError) {
						// OpenInFunctionDisplayErrorBlockEvaluation
						ReportSyntaxError("Function declaration expected.");
						inFunctionDeclarationDisplayError = true;
					}
					AdvanceToNext();
				}			
			}

			// Uses the look-ahead, normally the document end token, so the unit spans the whole
			// text.
			compilationUnit.EndOffset = LookAheadToken.EndOffset;
			return true;
		}

		/// <summary>
		/// Attempts to match production FunctionDeclaration.
		/// </summary>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchFunctionDeclaration() {
			FunctionDeclaration functionDeclaration = new FunctionDeclaration();
			
			functionDeclaration.StartOffset = LookAheadToken.StartOffset;
			
			Identifier identifier;
			AstNodeList functionParameterList = null;
			
			// MatchToken
			if (!Match(SimpleTokenID.Function)) {
				// Failure here leaves the unit's Functions list unchanged because the node is
				// added only after the opening parenthesis.
				return false;
			}
			
			// CallIdentifier
			if (!MatchIdentifier(out identifier)) {
				return false;
			}
		
			// MatchLiteral
			if (!Match(SimpleTokenID.OpenParenthesis)) {
				return false;
			}
		
			// OpenCallFunctionDeclarationBlockEvaluation
			functionDeclaration.Name = identifier;
			// Added before parameters and block are parsed, so a later failure still leaves a
			// partial declaration with its name.
			this.compilationUnit.Functions.Add(functionDeclaration);
		
			// CallFunctionParameterList
			if (TokenIs(LookAheadToken, SimpleTokenID.Identifier)) {
				if (!MatchFunctionParameterList(out functionParameterList)) {
					return false;
				}
			}

			// MatchLiteralNoRecoverWhenMissing
			Match(SimpleTokenID.CloseParenthesis);

			// OpenCallFunctionDeclarationBlockEvaluation
			if (functionParameterList != null)
				functionDeclaration.Parameters.AddRange(functionParameterList.ToArray());

			// Set before matching the block so the offset is that of the expected '{' even when it
			// is missing.
			functionDeclaration.BlockStartOffset = LookAheadToken.StartOffset;
			Statement blockStatement;

			// CallBlock - MatchAndOrphanNoRecoverWhenMissingOrUnexpected
			MatchBlock(out blockStatement);
			
			// Null if MatchBlock is not shown a brace; the cast then gives null and the block end
			// falls back to the last consumed token.
			functionDeclaration.BlockStatement = (BlockStatement)blockStatement;

			functionDeclaration.BlockEndOffset = Token.EndOffset;
			
			functionDeclaration.EndOffset = Token.EndOffset;
			return true;
		}

		/// <summary>
		/// Attempts to match production Identifier.
		/// </summary>
		/// <param name="identifier">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchIdentifier(out Identifier identifier) {
			identifier = null;
			
			// MatchToken
			if (!Match(SimpleTokenID.Identifier)) {
				return false;
			}
			
			identifier = new Identifier(TokenText, Token.TextRange);
			return true;
		}

		/// <summary>
		/// Attempts to match production FunctionParameterList.
		/// </summary>
		/// <param name="parameterList">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchFunctionParameterList(out AstNodeList parameterList) {
			// Created before matching so callers always get a list, even when the first name
			// fails.
			parameterList = new AstNodeList(null);
			Identifier identifier;
			
			// CallIdentifier
			if (!MatchIdentifier(out identifier)) {
				return false;
			}

			// OpenFunctionParameterListMatchBlockEvaluation
			parameterList.Add(identifier);
		
			// OpenCommaSeparatedGroup
			while (TokenIs(LookAheadToken, SimpleTokenID.Comma)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Comma)) {
				return false;
			}

			
			// OpenFunctionParameterListMatchBlockEvaluation
			if (MatchIdentifier(out identifier)) {
				// A missing name after a comma is tolerated; the comma is consumed and the list
				// just omits it.
				parameterList.Add(identifier);
			}
		
			// CloseCommaSeparatedGroup
			}
			return true;
		}

		/// <summary>
		/// Attempts to match production Statement.
		/// </summary>
		/// <param name="statement">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchStatement(out Statement statement) {
			// Returns false without consuming anything when no statement begins at the look-ahead.
			statement = null;
			
			// BeginMergableLexicalDataBlockEvaluation
			int startOffset = LookAheadToken.StartOffset;

			// StatementChoice
			if (TokenIs(LookAheadToken, SimpleTokenID.OpenCurlyBrace)) {
			// CallBlock
			if (!MatchBlock(out statement))
				return false;

			} else if (TokenIs(LookAheadToken, SimpleTokenID.SemiColon)) {
			// MatchLiteral
			if (!Match(SimpleTokenID.SemiColon)) {
				return false;
			}

			
			// CreateEmptyStatement
			statement = new EmptyStatement(Token.TextRange);

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Var)) {
			// VarDeclaration
			Identifier identifier = null;
		
			// MatchLiteral
			if (!Match(SimpleTokenID.Var)) {
				return false;
			}

			
			// CallIdentifier
			if (!MatchIdentifier(out identifier)) {
				return false;
			}

			// MatchLiteralNoRecoverWhenMissing
			Match(SimpleTokenID.SemiColon);

					
			// CreateVarDeclarationStatement
			statement = new VariableDeclarationStatement(identifier, new TextRange(startOffset, Token.EndOffset));

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Identifier)) {
			// Assignment
			Identifier identifier = null;
			// An assignment requires '=' after the name; a bare identifier fails and the caller
			// skips the token.
			Expression expression = null;

			// CallIdentifier
			if (!MatchIdentifier(out identifier)) {
				return false;
			}

			// MatchLiteral
			if (!Match(SimpleTokenID.Assignment)) {
				return false;
			}

			
			// CallExpression
			if (!MatchExpression(out expression)) {
				return false;
			}

			// MatchLiteralNoRecoverWhenMissing
			Match(SimpleTokenID.SemiColon);

					
			// CreateAssignmentStatement
			statement = new AssignmentStatement(identifier, expression, new TextRange(startOffset, Token.EndOffset));

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Return)) {
			// Return
			Expression expression = null;
		
			// MatchLiteral
			if (!Match(SimpleTokenID.Return)) {
				return false;
			}

			
			// CallExpression
			if (!MatchExpression(out expression)) {
				return false;
			}

			// MatchLiteralNoRecoverWhenMissing
			Match(SimpleTokenID.SemiColon);

					
			// CreateReturnStatement
			statement = new ReturnStatement(expression, new TextRange(startOffset, Token.EndOffset));

			} else {
			return false;
			}

			return true;
		}

		/// <summary>
		/// Attempts to match production Block.
		/// </summary>
		/// <param name="block">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchBlock(out Statement block) {
			block = new BlockStatement();
			block.StartOffset = LookAheadToken.StartOffset;
			
			// InMergableLexicalDataBlockEvaluation
			Statement statement;
			// Captured before the '{' is consumed, so inside this block the depth is this value
			// plus one.
			int openCurlyBraceLevel = curlyBraceLevel;
			
			// MatchLiteral
			if (!Match(SimpleTokenID.OpenCurlyBrace)) {
				return false;
			}
		
			// OpenErrorBlock
			bool errorBlock = false;

			// OpenStatementLoop
			while (!IsAtEnd) {
				// CheckForBlockEnd
				if ((TokenIs(LookAheadToken, SimpleTokenID.CloseCurlyBrace)) && (curlyBraceLevel == (openCurlyBraceLevel + 1)))
					break;

				// CheckForStatements
				if (IsInMultiMatchSet(0, LookAheadToken)) {
					errorBlock = false;
					// OpenInStatementBlock
					while (IsInMultiMatchSet(1, LookAheadToken)) {
						// CallStatement
						if (!MatchStatement(out statement)) {
							// A failed statement advances one token so the loop progresses, but
							// never past the close brace that ends the block.
							if (!TokenIs(LookAheadToken, SimpleTokenID.CloseCurlyBrace))
								AdvanceToNext();
						} else {
							((BlockStatement)block).Statements.Add(statement);
						}
					// CloseInStatement
					}
				} else {
					// OpenStatementDisplayErrorBlockEvaluation
					if (!errorBlock) {
						// One message per run of unexpected tokens; errorBlock resets when a
						// statement begins again.
						ReportSyntaxError("Statement expected.");
						errorBlock = true;
					}
					AdvanceToNext();
				}

			// CloseStatementLoop
			}

			// MatchLiteralNoRecoverWhenMissing
			Match(SimpleTokenID.CloseCurlyBrace);
			
			// If the '}' is missing this is the last consumed token's end, so the block ends
			// there.
			block.EndOffset = Token.EndOffset;
			return true;
		}

		/// <summary>
		/// Attempts to match production Expression.
		/// </summary>
		/// <param name="expression">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchExpression(out Expression expression) {
			// CallEqualityExpression
			if (!MatchEqualityExpression(out expression)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Attempts to match production EqualityExpression.
		/// </summary>
		/// <param name="expression">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchEqualityExpression(out Expression expression) {
			// BeginMergableLexicalDataBlockEvaluation
			int startOffset = LookAheadToken.StartOffset;

			// CallAdditiveExpression
			if (!MatchAdditiveExpression(out expression)) {
				return false;
			}
		
			Expression expression2;

			// OpenOneOrMoreLoop
			while (TokenIs(LookAheadToken, SimpleTokenID.Equality) || TokenIs(LookAheadToken, SimpleTokenID.Inequality)) {
			OperatorType operatorType = OperatorType.None;

			// OpenAlternativesGroup
			if (TokenIs(LookAheadToken, SimpleTokenID.Equality)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Equality)) {
				return false;
			}

			
			// CreateOperatorTypeFromSymbol
			operatorType = OperatorType.Equality;

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Inequality)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Inequality)) {
				return false;
			}

			
			// CreateOperatorTypeFromSymbol
			operatorType = OperatorType.Inequality;

			} else {
			return false;
			}

			// CloseAlternativesGroup
			
			// CallEqualityExpression
			if (!MatchEqualityExpression(out expression2)) {
				return false;
			}
		
			// CreateBinaryExpression
			expression = new BinaryExpression(operatorType, expression, expression2, new TextRange(startOffset, Token.EndOffset));

			// CloseOneOrMoreLoop
			}
			return true;
		}

		/// <summary>
		/// Attempts to match production AdditiveExpression.
		/// </summary>
		/// <param name="expression">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchAdditiveExpression(out Expression expression) {
			// BeginMergableLexicalDataBlockEvaluation
			int startOffset = LookAheadToken.StartOffset;

			// CallMultiplicativeExpression
			if (!MatchMultiplicativeExpression(out expression)) {
				return false;
			}
		
			Expression expression2;

			// OpenOneOrMoreLoop
			while (TokenIs(LookAheadToken, SimpleTokenID.Addition) || TokenIs(LookAheadToken, SimpleTokenID.Subtraction)) {
			OperatorType operatorType = OperatorType.None;

			// OpenAlternativesGroup
			if (TokenIs(LookAheadToken, SimpleTokenID.Addition)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Addition)) {
				return false;
			}

			
			// CreateOperatorTypeFromSymbol
			operatorType = OperatorType.Addition;

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Subtraction)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Subtraction)) {
				return false;
			}

			
			// CreateOperatorTypeFromSymbol
			operatorType = OperatorType.Subtraction;

			} else {
			return false;
			}

			// CloseAlternativesGroup
			
			// CallAdditiveExpression
			if (!MatchAdditiveExpression(out expression2)) {
				return false;
			}
		
			// CreateBinaryExpression
			expression = new BinaryExpression(operatorType, expression, expression2, new TextRange(startOffset, Token.EndOffset));

			// CloseOneOrMoreLoop
			}
			return true;
		}

		/// <summary>
		/// Attempts to match production MultiplicativeExpression.
		/// </summary>
		/// <param name="expression">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchMultiplicativeExpression(out Expression expression) {
			// BeginMergableLexicalDataBlockEvaluation
			int startOffset = LookAheadToken.StartOffset;

			// CallPrimaryExpression
			if (!MatchPrimaryExpression(out expression)) {
				return false;
			}
		
			Expression expression2;

			// OpenOneOrMoreLoop
			while (TokenIs(LookAheadToken, SimpleTokenID.Multiplication) || TokenIs(LookAheadToken, SimpleTokenID.Division)) {
			OperatorType operatorType = OperatorType.None;

			// OpenAlternativesGroup
			if (TokenIs(LookAheadToken, SimpleTokenID.Multiplication)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Multiplication)) {
				return false;
			}

			
			// CreateOperatorTypeFromSymbol
			operatorType = OperatorType.Multiplication;

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Division)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Division)) {
				return false;
			}

			
			// CreateOperatorTypeFromSymbol
			operatorType = OperatorType.Division;

			} else {
			return false;
			}

			// CloseAlternativesGroup
			
			// CallMultiplicativeExpression
			if (!MatchMultiplicativeExpression(out expression2)) {
				return false;
			}
		
			// CreateBinaryExpression
			expression = new BinaryExpression(operatorType, expression, expression2, new TextRange(startOffset, Token.EndOffset));

			// CloseOneOrMoreLoop
			}
			return true;
		}

		/// <summary>
		/// Attempts to match production PrimaryExpression.
		/// </summary>
		/// <param name="expression">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchPrimaryExpression(out Expression expression) {
			expression = null;
			
			// BeginMergableLexicalDataBlockEvaluation
			int startOffset = LookAheadToken.StartOffset;

			// PrimaryExpressionChoice
			if (TokenIs(LookAheadToken, SimpleTokenID.Number)) {
			// MatchToken
			if (!Match(SimpleTokenID.Number)) {
				return false;
			}

			
			// CreateNumberExpression
			int number;
			if (!Int32.TryParse(TokenText, out number)) {
				ReportSyntaxError(Token.TextRange, "Number is out of range.");
				return false;
			}
			expression = new NumberExpression(number, Token.TextRange);

			} else if (TokenIs(LookAheadToken, SimpleTokenID.Identifier)) {
			// NameReferenceExpression
		
			// MatchToken
			if (!Match(SimpleTokenID.Identifier)) {
				return false;
			}

		
			// BeginChoice
			if (!TokenIs(LookAheadToken, SimpleTokenID.OpenParenthesis)) {
			// CreateSimpleNameExpression
			expression = new SimpleName(TokenText, Token.TextRange);

			// ReturnValue
			return true;

			} else {

			// OpenCreateFunctionAccessExpression
			expression = new FunctionAccessExpression(new Identifier(TokenText, Token.TextRange));

			// MatchLiteral
			if (!Match(SimpleTokenID.OpenParenthesis)) {
				return false;
			}

			
			AstNodeList functionArgumentList = null;
		
			// OpenConstructFunctionInvocationParameterList
			if (TokenIs(LookAheadToken, SimpleTokenID.OpenParenthesis) || TokenIs(LookAheadToken, SimpleTokenID.Identifier) || TokenIs(LookAheadToken, SimpleTokenID.Number)) {
			// CallFunctionArgumentList
			if (!MatchFunctionArgumentList(out functionArgumentList)) {
				return false;
			}

			// OpenConstructFunctionInvocationParameterInitializeEvaluation
			if (functionArgumentList != null)
				((FunctionAccessExpression)expression).Parameters.AddRange(functionArgumentList.ToArray());

			// CloseConstructFunctionInvocationParameterList
			}

			// MatchLiteralNoRecoverWhenMissing
			Match(SimpleTokenID.CloseParenthesis);
			
			// AssignTokenRange
			expression.TextRange = new TextRange(startOffset, Token.EndOffset);

			}

			} else if (TokenIs(LookAheadToken, SimpleTokenID.OpenParenthesis)) {
			// MatchLiteral
			if (!Match(SimpleTokenID.OpenParenthesis)) {
				return false;
			}

			
			// CallExpression
			if (!MatchExpression(out expression)) {
				return false;
			}

			// MatchLiteral
			if (!Match(SimpleTokenID.CloseParenthesis)) {
				return false;
			}

			
			// CreateParenthesized
			expression = new ParenthesizedExpression(expression, new TextRange(startOffset, Token.EndOffset));

			} else {
			return false;
			}

			return true;
		}

		/// <summary>
		/// Attempts to match production FunctionArgumentList.
		/// </summary>
		/// <param name="argumentList">Receives a reference to the resulting AstNode for the successful match; otherwise, receives null.</param>
		/// <returns>true if the token stream satisfies the production; otherwise, false.</returns>
		protected virtual bool MatchFunctionArgumentList(out AstNodeList argumentList) {
			argumentList = new AstNodeList(null);
			Expression expression;
			
			// CallExpression
			if (!MatchExpression(out expression)) {
				return false;
			}

			// OpenFunctionArgumentListMatchBlockEvaluation
			argumentList.Add(expression);
		
			// OpenCommaSeparatedGroup
			while (TokenIs(LookAheadToken, SimpleTokenID.Comma)) {

			// MatchLiteral
			if (!Match(SimpleTokenID.Comma)) {
				return false;
			}

			
			// OpenFunctionArgumentListMatchBlockEvaluation
			if (MatchExpression(out expression)) {
				argumentList.Add(expression);
			}
		
			// CloseCommaSeparatedGroup
			}
			return true;
		}

		/// <summary>
		/// Gets a reference to the multi-match sets.
		/// </summary>
		protected override bool[,] MultiMatchSets {
			get {
				return multiMatchSets;
			}
		}
	}
}
