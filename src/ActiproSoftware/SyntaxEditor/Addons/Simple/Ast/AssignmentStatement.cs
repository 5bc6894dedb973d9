using ActiproSoftware.SyntaxEditor;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	/// <summary>
	/// An <see cref="AssignmentStatement"/> assigns the value of an expression to a variable.
	/// </summary>
	public class AssignmentStatement : Statement
	{
		/// <summary>
		/// The context ID of the child node that names the variable.
		/// </summary>
		public const byte VariableNameContextID = Statement.StatementContextIDBase;

		/// <summary>
		/// The context ID of the child node that gives the value.
		/// </summary>
		public const byte ExpressionContextID = Statement.StatementContextIDBase + 1;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssignmentStatement"/> class.
		/// </summary>
		public AssignmentStatement(Identifier variableName, Expression expression, TextRange textRange) : base(textRange)
		{
			this.VariableName = variableName;
			this.Expression = expression;
		}

		protected override void AcceptCore(AstVisitor visitor)
		{
			if ((visitor.OnVisiting(this)) && (this.ChildNodeCount > 0)) AcceptChildren(visitor, this.ChildNodes);
			visitor.OnVisited(this);
		}

		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.AssignmentStatement;
			}
		}

		/// <summary>
		/// Gets or sets the name of the variable that is assigned.
		/// </summary>
		public Identifier VariableName
		{
			get
			{
				return this.GetChildNode(VariableNameContextID) as Identifier;
			}
			set
			{
				this.ChildNodes.Replace(value, VariableNameContextID);
			}
		}

		/// <summary>
		/// Gets or sets the expression whose value is assigned.
		/// </summary>
		public Expression Expression
		{
			get
			{
				return this.GetChildNode(ExpressionContextID) as Expression;
			}
			set
			{
				this.ChildNodes.Replace(value, ExpressionContextID);
			}
		}

		public override string DisplayText
		{
			get
			{
				return "Assignment to " + this.VariableName.Text;
			}
		}
	}
}
