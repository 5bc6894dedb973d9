using System;
using System.Windows.Forms;
using System.Collections;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Simple.Ast;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	#region BlockStatement

	/// <summary>
	/// A class that represents a block.
	/// </summary>
	public class BlockStatement : Statement
	{

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.BlockStatement"/>.
		/// </summary>
		public const byte StatementContextID = Statement.StatementContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of a <see cref="BlockStatement"/>.
		/// </summary>
		protected const byte BlockStatementContextIDBase = Statement.StatementContextIDBase + 1;

		/// <summary>
		/// Initializes a new instance of the <see cref="BlockStatement"/> class.
		/// </summary>
		public BlockStatement() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="BlockStatement"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="AstNode"/> spans in the <see cref="EditorDocument"/>.</param>
		public BlockStatement(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Implements the protected <c>Accept</c> method type safe logic.
		/// This method is called by <c>Accept</c> and is implemented to make calls to the appropriate type safe overload of the visitor's <c>Visit</c> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Children are visited only when OnVisiting returns true, so a visitor can prune this
			// subtree; OnVisited is called in either case, so every OnVisiting is paired with an
			// OnVisited even when the children are skipped or the block holds no statements.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the index of an <see cref="System.Windows.Forms.ImageList"/> image that can be used to graphically identify this <see cref="IAstNode"/>.
		/// </summary>
		/// <value>
		/// A 0-based, zero-based index of an <see cref="System.Windows.Forms.ImageList"/> image that can be used to visually identify this <see cref="IAstNode"/>.
		/// The image index is specific to the <see cref="ICompilationUnit"/> that created this <see cref="IAstNode"/> and must be related to that <see cref="ICompilationUnit"/>'s images.  Return -1 in this property's get accessor to specify no image.  The default implementation returns -1.
		/// </value>
		public override int ImageIndex
		{
			get
			{
				// This index must match an image in the list that the owning compilation unit
				// supplies; changing the image list order without updating this value shows the
				// wrong icon for blocks in the outlining view.
				return 22;
			}
		}

		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="IAstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.BlockStatement;
			}
		}

		/// <summary>
		/// Gets a list of the block's statements.
		/// </summary>
		/// <value>A list of the block's statements.</value>
		public IAstNodeList Statements
		{
			get
			{
				// A new wrapper is returned on each read, filtered to children whose context ID is
				// StatementContextID; it views the node's own child list, so adding through it
				// changes this block's children.
				return new AstNodeListWrapper(this, StatementContextID);
			}
		}


		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				return "Block";
			}
		}
	}

	#endregion

	#region CompilationUnit

	/// <summary>
	/// A <see cref="CompilationUnit"/> represents the compilation unit for the sample language.
	/// This is the top-level <see cref="AstNode"/> in the <see cref="ICompilationUnit.Root"/> tree.
	/// </summary>
	public class CompilationUnit : AstNode, ICompilationUnit
	{
		
		/// <summary>
		/// Stored and returned as is, with no validation; a null key is allowed.
		/// </summary>
		private string sourceKey;
		private bool hasLanguageTransitions;
		
		/// <summary>
		/// Contains the syntax errors collected during the parse.
		/// </summary>
		private ArrayList syntaxErrors;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.FunctionDeclaration"/>..
		/// </summary>
		public const byte FunctionContextID = AstNode.AstNodeContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of a <see cref="CompilationUnit"/>.
		/// </summary>
		protected const byte CompilationUnitContextIDBase = AstNode.AstNodeContextIDBase + 1;

		/// <summary>
		/// Initializes a new instance of the <see cref="CompilationUnit"/> class.
		/// </summary>
		public CompilationUnit() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="CompilationUnit"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="CompilationUnit"/> spans in the <see cref="EditorDocument"/>.</param>
		public CompilationUnit(TextRange textRange) : base(textRange)
		{}


		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Same visiting rule as the other nodes: children are skipped when OnVisiting returns
			// false, but OnVisited still runs.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node type enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get 
			{
				return SimpleNodeType.CompilationUnit;
			}
		}

		/// <summary>
		/// Gets a list of the function declarations.
		/// </summary>
		/// <value>A list of the function declarations.</value>
		public IAstNodeList Functions
		{
			get
			{
				// Only children tagged with FunctionContextID appear in this list; a child added
				// under another context ID is not counted as a function.
				return new AstNodeListWrapper(this, FunctionContextID);
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="ICompilationUnit"/> source key.
		/// </summary>
		/// <value>The <see cref="ICompilationUnit"/> source key.</value>
		public string SourceKey
		{
			get
			{
				return this.sourceKey;
			}
			set
			{
				this.sourceKey = value;
			}
		}

		/// <summary>
		/// Notifies the <see cref="ICompilationUnit"/> that a specific <see cref="IAstNode"/> is going to be visited during an accept sequence and asks if its child nodes should be visited.
		/// </summary>
		/// <param name="node">The <see cref="IAstNode"/> being visited.</param>
		/// <returns><b>true</b> if the child nodes of the specified <see cref="IAstNode"/> should be visited to generate folding information; otherwise, <b>false</b>.</returns>
		/// <remarks>This member is intended for internal use only in the sample language's implementation.  Most implementations will ignore this.</remarks>
		bool ICompilationUnit.ShouldVisitChildNodesForOutlining(IAstNode node)
		{
			// Always true, so outlining walks into every node beneath the compilation unit.
			return true;
		}

		/// <summary>
		/// Updates the parse data with outlining information.
		/// </summary>
		/// <param name="outliningParser">The <see cref="CollapsibleNodeOutliningParser"/> that should be used to re-parse and update this instance's outlining structures.</param>
		/// <remarks>This member is intended for internal use only in this sample.  Most implementations will ignore this.</remarks>
		void ICompilationUnit.UpdateOutliningParser(CollapsibleNodeOutliningParser outliningParser)
		{
			// This sample does not support built-in outlining
		}


		/// <summary>
		/// Gets a value indicating whether any syntax errors are defined within the <see cref="IAstNode"/>.
		/// </summary>
		/// <value><b>true</b> if any syntax errors are defined within the node; otherwise, <b>false</b>.</value>
		/// <remarks>The <see cref="HasErrors"/> property is only guaranteed to cover the current <see cref="IAstNode"/> and its child nodes, until an <see cref="IAstNode"/> for which <see cref="IAstNode.IsLanguageRoot"/> is <b>true</b> is found in the hierarchy.  Once such an <see cref="IAstNode"/> is reached, the <see cref="HasErrors"/> property value must reflect the same <see cref="HasErrors"/> property value for the <see cref="ICompilationUnit.Root"/> <see cref="IAstNode"/> for the same <see cref="ICompilationUnit"/>.</remarks>
		public bool HasErrors
		{
			get
			{
				// The error list is created lazily, so a unit whose SyntaxErrors property was
				// never read has a null list; that case is reported as having no errors rather
				// than failing.
				return ((this.syntaxErrors != null) && (this.syntaxErrors.Count > 0));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="ICompilationUnit"/> has one or more language transitions.
		/// </summary>
		/// <value><b>true</b> if language transitions are defined within the node's compilation unit; otherwise, <b>false</b>.</value>
		public bool HasLanguageTransitions
		{
			get
			{
				return this.hasLanguageTransitions;
			}
			set
			{
				this.hasLanguageTransitions = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="IAstNode"/> is the root node for a language transition.
		/// </summary>
		/// <value><b>true</b> if the node is the root for a language transition; otherwise, <b>false</b>.</value>
		public override bool IsLanguageRoot 
		{
			get 
			{
				// Always true, which makes this node the point at which HasErrors for nested nodes
				// has to reflect the whole unit's errors.
				return true;
			}
		}

		/// <summary>
		/// Gets the list of syntax errors.
		/// </summary>
		/// <value>The list of syntax errors.</value>
		public IList SyntaxErrors
		{
			get
			{
				// The list is created on first access, so callers can add errors without a null
				// check, and HasErrors stays false until something is actually added.
				if (this.syntaxErrors == null) 
					this.syntaxErrors = new ArrayList();
				return this.syntaxErrors;
			}
		}
	}

	#endregion

	#region EmptyStatement

	/// <summary>
	/// An <see cref="EmptyStatement"/> represents a statement that makes no executable statement.
	/// </summary>
	public class EmptyStatement : Statement
	{

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of a <see cref="EmptyStatement"/>.
		/// </summary>
		protected const byte EmptyStatementContextIDBase = Statement.StatementContextIDBase;

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyStatement"/> class.
		/// </summary>
		public EmptyStatement() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyStatement"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="AstNode"/> spans in the <see cref="EditorDocument"/>.</param>
		public EmptyStatement(TextRange textRange) : base(textRange)
		{}


		/// <summary>
		/// Implements the protected <c>Accept</c> method type safe logic.
		/// This method is called by <c>Accept</c> and is implemented to make calls to the appropriate type safe overload of the visitor's <c>Visit</c> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// An empty statement normally has no children, so in practice only OnVisiting and
			// OnVisited are called; the child check keeps AcceptChildren from running on an empty
			// list.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node type enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get 
			{
				return SimpleNodeType.EmptyStatement;
			}
		}
	}

	#endregion

	#region Expression

	/// <summary>
	/// This class serves as a base class for all expressions. 
	/// There are no other associated <see cref="AstNode"/> types.
	/// </summary>
	public abstract class Expression : AstNode
	{

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="Expression"/>.
		/// </summary>
		protected const byte ExpressionContextIDBase = AstNode.AstNodeContextIDBase;

		/// <summary>
		/// Initializes a new instance of the <see cref="Expression"/> class.
		/// </summary>
		public Expression() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="Expression"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="AstNode"/> spans in the <see cref="EditorDocument"/>.</param>
		public Expression(TextRange textRange) : base(textRange)
		{}
	}

	#endregion

	#region FunctionAccessExpression

	/// <summary>
	/// A <see cref="FunctionAccessExpression"/> class represents an an access of a function.
	/// </summary>
	public class FunctionAccessExpression : Expression
	{
		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Identifier"/>.
		/// </summary>
		public const byte FunctionNameContextID = Expression.ExpressionContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Identifier"/>.
		/// </summary>
		public const byte ParameterContextID = Expression.ExpressionContextIDBase + 1;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="FunctionAccessExpression"/>.
		/// </summary>
		protected const byte FunctionAccessExpressionContextIDBase = Expression.ExpressionContextIDBase + 2;
		
	
		/// <summary>
		/// Initializes a new instance of the <see cref="FunctionAccessExpression"/> class.
		/// </summary>
		public FunctionAccessExpression(Identifier functionName) : base()
		{
			// The name is stored as a child under FunctionNameContextID through the property
			// setter, so it takes part in visiting like any other child.
			this.FunctionName = functionName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FunctionAccessExpression"/> class.
		/// </summary>
		public FunctionAccessExpression() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="FunctionAccessExpression"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="FunctionAccessExpression"/> spans in the <see cref="EditorDocument"/>.</param>
		public FunctionAccessExpression(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Children, including the function name and the parameters, are visited only when
			// OnVisiting returns true.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.FunctionAccessExpression;
			}
		}

		/// <summary>
		/// Gets or sets the function name.
		/// </summary>
		/// <value>The function name.</value>
		public Identifier FunctionName
		{
			get
			{
				// Returns null when no child carries FunctionNameContextID or when that child is
				// not an Identifier.
				return this.GetChildNode(FunctionNameContextID) as Identifier;
			}
			set 
			{
				// Replace is keyed by the context ID, so setting a new name takes the place of the
				// previous name child instead of adding a second one.
				this.ChildNodes.Replace(value, FunctionNameContextID);
			}
		}

		/// <summary>
		/// Gets a list of the function parameters.
		/// </summary>
		/// <value>A list of the function parameters.</value>
		public IAstNodeList Parameters
		{
			get
			{
				// Parameters share this node's child list and are told apart from the name only by
				// ParameterContextID; their order is the order in which they were added.
				return new AstNodeListWrapper(this, ParameterContextID);
			}
		}
		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				// Assumes a name has been set; a node built with a parameterless or text-range
				// constructor has no name, and this line then dereferences null.
				return "Call to Function " + FunctionName.Text;
			}
		}
	}

	#endregion

	#region FunctionDeclaration

	/// <summary>
	/// A <see cref="FunctionDeclaration"/> class represents a function declaration in the sample language.
	/// </summary>
	 public class FunctionDeclaration : AstNode, ICollapsibleNode, IOutliningNodeParseData
	{

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.BlockStatement"/>.
		/// </summary>
		public const byte BlockStatementContextID = AstNode.AstNodeContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Identifier"/>.
		/// </summary>
		public const byte NameContextID = AstNode.AstNodeContextIDBase + 1;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Identifier"/>.
		/// </summary>
		public const byte ParameterContextID = AstNode.AstNodeContextIDBase + 2;
		
		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of a <see cref="FunctionDeclaration"/>.
		/// </summary>
		protected const byte FunctionDeclarationContextIDBase = AstNode.AstNodeContextIDBase + 3;

		/// <summary>
		/// The last offset in the range for a block that can be collapsed between lines/offsets
		/// </summary>
		private int blockEndOffset = -1;
		/// <summary>
		/// The starting offset in the range for a block that can be collapsed between lines/offsets.  If -1 no range is available.
		/// </summary>
		private int blockStartOffset = -1;


		/// <summary>
		/// Initializes a new instance of the <see cref="FunctionDeclaration"/> class.
		/// </summary>
		public FunctionDeclaration() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="FunctionDeclaration"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="FunctionDeclaration"/> spans in the <see cref="EditorDocument"/>.</param>
		public FunctionDeclaration(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Visiting covers the body block, the name and the parameters in child-list order, and
			// only when OnVisiting returns true.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the index of an <see cref="System.Windows.Forms.ImageList"/> image that can be used to graphically identify this <see cref="IAstNode"/>.
		/// </summary>
		/// <value>
		/// A 0-based, zero-based index of an <see cref="System.Windows.Forms.ImageList"/> image that can be used to visually identify this <see cref="IAstNode"/>.
		/// The image index is specific to the <see cref="ICompilationUnit"/> that created this <see cref="IAstNode"/> and must be related to that <see cref="ICompilationUnit"/>'s images.  Return -1 in this property's get accessor to specify no image.  The default implementation returns -1.
		/// </value>
		public override int ImageIndex
		{
			get
			{
				// Must match an image in the compilation unit's image list, as with the block
				// icon.
				return 15;
			}
		}

		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.FunctionDeclaration;
			}
		}

		/// <summary>
		/// Gets or sets the block body.
		/// </summary>
		/// <value>The block body.</value>
		public BlockStatement BlockStatement
		{
			get
			{
				// Returns null when no body has been attached or when the child under this context
				// ID is not a BlockStatement.
				return this.GetChildNode(BlockStatementContextID) as BlockStatement;
			}
			set 
			{
				// Keyed replace: assigning a new body removes the old body child.
				this.ChildNodes.Replace(value, BlockStatementContextID);
			}
		}
		
		/// <summary>
		/// Gets or sets the function name.
		/// </summary>
		/// <value>The function name.</value>
		public Identifier Name
		{
			get
			{
				return this.GetChildNode(NameContextID) as Identifier;
			}
			set 
			{
				// Keyed replace on NameContextID; the name is a child node, not a field, so it is
				// visited along with the other children.
				this.ChildNodes.Replace(value, NameContextID);
			}
		}

		/// <summary>
		/// Gets a list of the function parameters.
		/// </summary>
		/// <value>A list of the function parameters.</value>
		public IAstNodeList Parameters
		{
			get
			{
				// Filtered view over the children tagged ParameterContextID; the DisplayText
				// getter casts each entry to Identifier.
				return new AstNodeListWrapper(this, ParameterContextID);
			}
		}

		/// <summary>
		/// Gets the end offset of the collapsible area.
		/// </summary>
		/// <value>The end offset of the collapsible area.</value>
		int ICollapsibleNode.EndOffset
		{
			get
			{
				// Returns -1 while no end has been recorded, which IsCollapsible treats as an
				// open-ended block.
				return this.blockEndOffset;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the node is currently collapsible.
		/// </summary>
		/// <value><b>true</b> if the node is currently collapsible; otherwise, <b>false</b>.</value>
		bool ICollapsibleNode.IsCollapsible
		{
			get
			{
				// A start offset is required. The end must then be either unset (-1), giving an
				// open block still being typed, or strictly after the start. For example start 10
				// with end 10 is not collapsible, start 10 with end -1 is, and start -1 never is.
				return ((blockStartOffset != -1) && ((blockStartOffset < blockEndOffset) || (blockEndOffset == -1)));
			}
		}

		/// <summary>
		/// Gets the starting offset of the collapsible area.
		/// </summary>
		/// <value>The starting offset of the collapsible area.</value>
		int ICollapsibleNode.StartOffset
		{
			get
			{
				// A value of -1 means there is no range, and IsCollapsible then returns false.
				return this.blockStartOffset;
			}
		}

		/// <summary>
		/// Gets a value indicating whether an outlining indicator is visible for the node.
		/// </summary>
		/// <value><b>true</b> if the indicator is visible; otherwise, <b>false</b>.</value>
		bool IOutliningNodeParseData.IndicatorVisible
		{
			get
			{
				// Always true, so an indicator is drawn even while IsCollapsible is false.
				return true;
			}
		}
		/// <summary>
		/// Always false: a function declaration never starts a different language.
		/// </summary>
		bool IOutliningNodeParseData.IsLanguageTransition
		{
			get
			{
				// Always false, so outlining handles this node as part of the same language.
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the last offset in the range for the node that can be collapsed between lines/offsets.
		/// </summary>
		/// <value>The last offset in the range for the node that can be collapsed between lines/offsets; otherwise, -1.</value>
		public int BlockEndOffset
		{
			get
			{
				return this.blockEndOffset;
			}
			set
			{
				// No check against the start offset is made here; only IsCollapsible applies the
				// ordering rule.
				this.blockEndOffset = value;
			}
		}

			/// <summary>
		/// Gets or sets the first offset in the range for the node that can be collapsed between lines/offsets.
		/// </summary>
		/// <value>The first offset in the range for the node that can be collapsed between lines/offsets; otherwise, -1.</value>
		public int BlockStartOffset
		{
			get
			{
				return this.blockStartOffset;
			}
			set
			{
				// Set -1 to mark the function as having no collapsible range.
				this.blockStartOffset = value;
			}
		}

		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				// Builds text such as "Function f(a, b)". It assumes a name has been set and that
				// every parameter is an Identifier; otherwise it throws.
				System.Text.StringBuilder displayText = new System.Text.StringBuilder();
				displayText.Append("Function ");
				displayText.Append(this.Name.Text);
				displayText.Append("(");
				IAstNodeList parameters = this.Parameters;
				for (int index = 0; index < parameters.Count; ++index)
				{
					// A separator goes before each parameter after the first, so zero parameters
					// give "f()" and one gives "f(a)" with no trailing comma.
					if (index > 0) displayText.Append(", ");
					// A direct cast, so a parameter child of any other node type throws
					// InvalidCastException instead of being skipped.
					displayText.Append(((Identifier)parameters[index]).Text);
				}
				displayText.Append(")");
				return displayText.ToString();
			}
		}

		/// <summary>
		/// Gets the offset where the IDE should position the caret when navigating to this <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The offset where the IDE should position the caret when navigating to this <see cref="IAstNode"/>.  The default implementation returns the <see cref="TextRangeCollection.StartOffset"/> of the <see cref="TextRange"/> list via the <see cref="TextRange"/> property.</value>
		/// <remarks>This method is typically used in conjunction with a member name link in an editor that informs an <see cref="EditorView"/> where to place the caret when navigating to the member.  By default, the <see cref="TextRange.StartOffset"/> of the first text range is returned, but this may be overridden in child classes to provide the member name's offset for cases where the start of the member node is, for example, on an entirely other line than the actual member name, such as with HTML node start tags.</remarks>
		public override int NavigationOffset 
		{
			get 
			{
				Identifier name = this.Name;
				// Navigation goes to the name when it has a start offset, so the caret lands on
				// the identifier; otherwise it falls back to the start of the whole declaration.
				return ((name != null) && (name.HasStartOffset) ? name.NavigationOffset : base.NavigationOffset);
			}
		}
	}

	#endregion

	#region Identifier

	/// <summary>
	/// An <see cref="Identifier"/> class represents an identifier text value.
	/// </summary>
	public class Identifier : AstNode
	{
	
		private string text;
		
		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="Identifier"/>.
		/// </summary>
		protected const byte IdentifierContextIDBase = AstNode.AstNodeContextIDBase;
	
		/// <summary>
		/// Initializes a new instance of the <see cref="Identifier"/> class.
		/// </summary>
		/// <param name="text">The text that defines the identifier value.</param>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="Identifier"/> spans in the <see cref="EditorDocument"/>.</param>
		public Identifier(string text, TextRange textRange) : this(textRange) 
		{
			// The text is kept as given, and null is allowed; DisplayText then shows only the
			// "Identifier " prefix.
			this.text = text;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Identifier"/> class.
		/// </summary>
		public Identifier() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="Identifier"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="Identifier"/> spans in the <see cref="EditorDocument"/>.</param>
		public Identifier(TextRange textRange) : base(textRange)
		{}


		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Identifiers have no child nodes, so only OnVisiting and OnVisited are called.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.Identifier;
			}
		}

		/// <summary>
		/// Gets or sets the text value.
		/// </summary>
		/// <value>The text value.</value>
		public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}
	

		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				// A null text gives "Identifier " with nothing after it, because string
				// concatenation treats null as empty.
				return "Identifier " + this.text;
			}
		}
	}

	#endregion

	#region NumberExpression

	/// <summary>
	/// A <see cref="NumberExpression"/> class represents a number instance.
	/// </summary>
	public class NumberExpression : Expression
	{

		private int number;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="NumberExpression"/>.
		/// </summary>
		protected const byte NumberExpressionContextIDBase = Expression.ExpressionContextIDBase;

		/// <summary>
		/// Initializes a new instance of the <see cref="NumberExpression"/> class.
		/// </summary>
		/// <param name="number">The number that defines the number value.</param>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="NumberExpression"/> spans in the <see cref="EditorDocument"/>.</param>
		public NumberExpression(int number, TextRange textRange) : this(textRange) 
		{
			// The value is held as an int, so a literal too large for Int32 has to be dealt with
			// by whoever builds the node.
			this.number = number;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="NumberExpression"/> class.
		/// </summary>
		public NumberExpression() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="NumberExpression"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="NumberExpression"/> spans in the <see cref="EditorDocument"/>.</param>
		public NumberExpression(TextRange textRange) : base(textRange)
		{}


		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Numbers are leaves, so only the visit pair runs.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get 
			{
				return SimpleNodeType.NumberExpression;
			}
		}

		/// <summary>
		/// Gets or sets the number value.
		/// </summary>
		/// <value>The number value.</value>
		public int Number
		{
			get
			{
				return this.number;
			}
			set
			{
				this.number = value;
			}
		}
	
		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				// Uses the value's ToString under the current culture, for example "Number -5".
				return "Number " + this.Number;
			}
		}
	}

	#endregion

	#region ParenthesizedExpression

	/// <summary>
	/// A <see cref="ParenthesizedExpression"/> class represents a parenthesized expression.
	/// </summary>
	public class ParenthesizedExpression : Expression
	{
		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Expression"/>.
		/// </summary>
		public const byte ExpressionContextID = Expression.ExpressionContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="ParenthesizedExpression"/>.
		/// </summary>
		protected const byte ParenthesizedExpressionContextIDBase = Expression.ExpressionContextIDBase + 1;


		/// <summary>
		/// Initializes a new instance of the <see cref="ParenthesizedExpression"/> class.
		/// </summary>
		/// <param name="expression">The <see cref="Expression"/> inside the parentheses.</param>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="ParenthesizedExpression"/> spans in the <see cref="EditorDocument"/>.</param>
		public ParenthesizedExpression(Expression expression, TextRange textRange) : this(textRange) 
		{
			// The inner expression is stored as a child under ExpressionContextID, so visiting
			// reaches it like any other child.
			this.Expression = expression;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParenthesizedExpression"/> class.
		/// </summary>
		public ParenthesizedExpression() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParenthesizedExpression"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="ParenthesizedExpression"/> spans in the <see cref="EditorDocument"/>.</param>
		public ParenthesizedExpression(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// The inner expression is visited only when OnVisiting returns true.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.ParenthesizedExpression;
			}
		}

		/// <summary>
		/// Gets or sets the expression.
		/// </summary>
		/// <value>The expression.</value>
		public Expression Expression
		{
			get
			{
				// Returns null when nothing has been set or when the child is not an Expression.
				return this.GetChildNode(ExpressionContextID) as Expression;
			}
			set
			{
				// Keyed replace: assigning a new expression takes the place of the previous one.
				this.ChildNodes.Replace(value, ExpressionContextID);
			}
		}

		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				return "( Parenthesized Expression )";
			}
		}
	}

	#endregion

	#region ReturnStatement

	/// <summary>
	/// A <see cref="ReturnStatement"/> class represents a "return" statement.
	/// </summary>
	public class ReturnStatement : Statement
	{

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Expression"/>.
		/// </summary>
		public const byte ExpressionContextID = Statement.StatementContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of a <see cref="ReturnStatement"/>.
		/// </summary>
		protected const byte ReturnStatementContextIDBase = Statement.StatementContextIDBase + 1;


		/// <summary>
		/// Initializes a new instance of the <see cref="ReturnStatement"/> class.
		/// </summary>
		/// <param name="expression">The <see cref="Expression"/> whose value is returned.</param>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="ReturnStatement"/> spans in the <see cref="EditorDocument"/>.</param>
		public ReturnStatement(Expression expression, TextRange textRange) : this(textRange) 
		{
			// A null expression is passed to Replace unchanged, as in a bare return.
			this.Expression = expression;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReturnStatement"/> class.
		/// </summary>
		public ReturnStatement() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReturnStatement"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="ReturnStatement"/> spans in the <see cref="EditorDocument"/>.</param>
		public ReturnStatement(TextRange textRange) : base(textRange)
		{}


		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// The returned expression, when there is one, is visited as this node's child.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.ReturnStatement;
			}
		}

		/// <summary>
		/// Gets or sets the returned expression.
		/// </summary>
		/// <value>The returned expression.</value>
		public Expression Expression
		{
			get
			{
				// Returns null for a return statement with no expression.
				return this.GetChildNode(ExpressionContextID) as Expression;
			}
			set
			{
				// Keyed replace on ExpressionContextID, so a statement holds at most one
				// expression child through this property.
				this.ChildNodes.Replace(value, ExpressionContextID);
			}
		}

		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				return "Return";
			}
		}
	}

	#endregion

	#region SimpleName

	/// <summary>
	/// A <see cref="SimpleName"/> class represents a simple name.
	/// </summary>
	public class SimpleName : Expression
	{

		/// <summary>
		/// Held as a plain field, not a child node, so visitors do not reach the name as a separate
		/// node.
		/// </summary>
		private string name;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="SimpleName"/>.
		/// </summary>
		protected const byte SimpleNameContextIDBase = Expression.ExpressionContextIDBase;

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		/// <param name="name">The simple name text.</param>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="SimpleName"/> spans in the <see cref="EditorDocument"/>.</param>
		public SimpleName(string name, TextRange textRange) : base(textRange) 
		{
			// Chains to base(textRange) directly, not to this(textRange), which leaves the same
			// range set.
			this.Name = name;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		public SimpleName() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleName"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="SimpleName"/> spans in the <see cref="EditorDocument"/>.</param>
		public SimpleName(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// Only the visit pair runs for a simple name, because it has no children.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get 
			{
				return SimpleNodeType.SimpleName;
			}
		}

		/// <summary>
		/// Gets or sets the simple name value.
		/// </summary>
		/// <value>The simple name value.</value>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
	
		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				// A null name gives "Simple Name " with nothing after it.
				return "Simple Name " + this.Name;
			}
		}
	}

	#endregion

	#region Statement

	/// <summary>
	/// This class serves as a base class for all statements. 
	/// There are no other associated <see cref="AstNode"/> types.
	/// </summary>
	public abstract class Statement : AstNode
	{

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of a <see cref="Statement"/>.
		/// </summary>
		protected const byte StatementContextIDBase = AstNode.AstNodeContextIDBase;

		/// <summary>
		/// Initializes a new instance of the <see cref="Statement"/> class.
		/// </summary>
		public Statement() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="Statement"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="AstNode"/> spans in the <see cref="EditorDocument"/>.</param>
		public Statement(TextRange textRange) : base(textRange)
		{}


	}

	#endregion

	#region VariableDeclarationStatement

	/// <summary>
	/// A <see cref="VariableDeclarationStatement"/> class represents a variable declaration.
	/// </summary>
	public class VariableDeclarationStatement : Statement
	{
		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value that identifies a child node of <see cref="NodeType"/> <see cref="SimpleNodeType.Identifier"/>.
		/// </summary>
		public const byte VariableNameContextID = Statement.StatementContextIDBase;

		/// <summary>
		/// The <see cref="IAstNode.ContextID"/> value used as a base for values identifying child nodes of an <see cref="VariableDeclarationStatement"/>.
		/// </summary>
		protected const byte VariableDeclarationStatementContextIDBase = Statement.StatementContextIDBase + 1;
		
	
		/// <summary>
		/// Initializes a new instance of the <see cref="VariableDeclarationStatement"/> class.
		/// </summary>
		/// <param name="variableName">The name of the variable.</param>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="AstNode"/> spans in the <see cref="EditorDocument"/>.</param>
		public VariableDeclarationStatement(Identifier variableName, TextRange textRange) : this(textRange) 
		{
			// The name is stored as a child under VariableNameContextID.
			this.VariableName = variableName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VariableDeclarationStatement"/> class.
		/// </summary>
		public VariableDeclarationStatement() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="VariableDeclarationStatement"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the <see cref="VariableDeclarationStatement"/> spans in the <see cref="EditorDocument"/>.</param>
		public VariableDeclarationStatement(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Implements the protected <see cref="AstNode.Accept"/> method type safe logic.
		/// This method is called by <see cref="AstNode.Accept"/> and is implemented to make calls to the appropriate type safe overload of the visitor's <see cref="AstVisitor.Visit"/> method.
		/// </summary>
		/// <param name="visitor">An <see cref="AstVisitor"/> implementation that is visiting the <see cref="AstNode"/>.</param>
		protected override void AcceptCore(AstVisitor visitor) 
		{
			// The variable name identifier is visited as this node's child.
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}


		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.
		/// </summary>
		/// <value>The <see cref="SimpleNodeType"/> for this <see cref="AstNode"/>.</value>
		/// <remarks>The <see cref="SimpleNodeType"/> enumeration is a sample node enumeration for use with the sample language.  You may replace the <see cref="NodeType"/> property with an integer, enumeration, or any other type best suited for your language's <see cref="IAstNode"/> types.</remarks>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.VariableDeclarationStatement;
			}
		}

		/// <summary>
		/// Gets or sets the variable name.
		/// </summary>
		/// <value>The variable name.</value>
		public Identifier VariableName
		{
			get
			{
				// Returns null when no name child is present.
				return this.GetChildNode(VariableNameContextID) as Identifier;
			}
			set 
			{
				// Keyed replace, so a declaration holds a single name.
				this.ChildNodes.Replace(value, VariableNameContextID);
			}
		}

		/// <summary>
		/// Gets the text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface (such as in a UI element like the Outlining Window).
		/// </summary>
		/// <value>The text that should be displayed for this <see cref="IAstNode"/> in a graphical user interface.  Return <b>null</b> in this property's get accessor to have the display text generated automatically (for situations such as <see cref="IdentifierExpression"/> nodes).</value>
		/// <remarks>The returned declaration text may have limited formatting information such as different colors.  However, use restraint and don't overthrow your UI with a lot of distracting formatting.</remarks>
		public override string DisplayText
		{
			get
			{
				// Throws when no name has been set, as with the function call display text.
				return "Variable Declaration of " + this.VariableName.Text;
			}
		}
	}

	#endregion

}
