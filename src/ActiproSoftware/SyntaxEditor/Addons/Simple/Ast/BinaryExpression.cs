using ActiproSoftware.SyntaxEditor;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	/// <summary>
	/// A <see cref="BinaryExpression"/> applies an operator to a left and a right expression.
	/// </summary>
	public class BinaryExpression : Expression
	{
		/// <summary>
		/// The context ID of the left operand.
		/// </summary>
		public const byte LeftExpressionContextID = Expression.ExpressionContextIDBase;

		/// <summary>
		/// The context ID of the right operand.
		/// </summary>
		public const byte RightExpressionContextID = Expression.ExpressionContextIDBase + 1;

		private OperatorType operatorType;

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryExpression"/> class.
		/// </summary>
		public BinaryExpression(OperatorType operatorType, Expression leftExpression, Expression rightExpression, TextRange textRange) : base(textRange)
		{
			this.operatorType = operatorType;
			this.LeftExpression = leftExpression;
			this.RightExpression = rightExpression;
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
				return SimpleNodeType.BinaryExpression;
			}
		}

		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		public OperatorType OperatorType
		{
			get
			{
				return this.operatorType;
			}
			set
			{
				this.operatorType = value;
			}
		}

		/// <summary>
		/// Gets or sets the left operand.
		/// </summary>
		public Expression LeftExpression
		{
			get
			{
				return this.GetChildNode(LeftExpressionContextID) as Expression;
			}
			set
			{
				this.ChildNodes.Replace(value, LeftExpressionContextID);
			}
		}

		/// <summary>
		/// Gets or sets the right operand.
		/// </summary>
		public Expression RightExpression
		{
			get
			{
				return this.GetChildNode(RightExpressionContextID) as Expression;
			}
			set
			{
				this.ChildNodes.Replace(value, RightExpressionContextID);
			}
		}

		public override string DisplayText
		{
			get
			{
				return "Binary Expression (" + this.operatorType + ")";
			}
		}
	}
}
