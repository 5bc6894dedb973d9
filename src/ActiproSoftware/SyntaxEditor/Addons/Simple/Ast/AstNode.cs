using ActiproSoftware.SyntaxEditor;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	/// <summary>
	/// The base of the nodes in the Simple language syntax tree.
	/// </summary>
	public abstract class AstNode : ActiproSoftware.SyntaxEditor.ParserGenerator.AstNode
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AstNode"/> class.
		/// </summary>
		protected AstNode() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="AstNode"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> that the node spans in the document.</param>
		protected AstNode(TextRange textRange) : base(textRange)
		{}

		/// <summary>
		/// Gets the <see cref="SimpleNodeType"/> of the node.
		/// </summary>
		public abstract SimpleNodeType NodeType { get; }
	}
}
