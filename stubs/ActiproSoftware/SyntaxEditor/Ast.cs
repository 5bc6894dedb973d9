// Stand-in for the vendor code editor's syntax-tree contracts (ActiproSoftware.SyntaxEditor: IAstNode, IAstNodeList,
// AstNodeList, AstNodeListWrapper, AstVisitor, ICompilationUnit, SyntaxError, TextRange, outlining contracts) and for
// the sample helper DocumentOutlineUpdater that shows a syntax tree in a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor {
	/// <summary>A range of offsets in a document; the end is exclusive.</summary>
	public struct TextRange {
		public TextRange(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; }
		public int EndOffset { get; }
		public int Length => EndOffset - StartOffset;
	}

	public class SyntaxError {
		public SyntaxError(TextRange textRange, string message) { TextRange = textRange; Message = message; }
		public TextRange TextRange { get; }
		public string Message { get; }
	}

	public interface IAstNode {
		IAstNode ParentNode { get; set; }
		/// <summary>Tells which role the node plays in its parent (for example a function's name or a parameter).</summary>
		byte ContextID { get; set; }
		AstNodeList ChildNodes { get; }
		string DisplayText { get; }
		int ImageIndex { get; }
		int NavigationOffset { get; }
		void Accept(AstVisitor visitor);
	}

	public interface IAstNodeList {
		int Count { get; }
		IAstNode this[int index] { get; }
		void Add(IAstNode node);
		void AddRange(IAstNode[] nodes);
	}

	/// <summary>The child nodes of a node (or a loose list when the parent is null).</summary>
	public class AstNodeList : IAstNodeList, IEnumerable {
		readonly IAstNode parent;
		readonly List<IAstNode> nodes = new List<IAstNode>();
		public AstNodeList(IAstNode parent) { this.parent = parent; }
		public int Count => nodes.Count;
		public IAstNode this[int index] => nodes[index];
		public void Add(IAstNode node) { Insert(nodes.Count, node); }
		public void AddRange(IAstNode[] nodes) { foreach (IAstNode node in nodes) Add(node); }
		public IAstNode[] ToArray() => nodes.ToArray();
		public IEnumerator GetEnumerator() => nodes.GetEnumerator();

		/// <summary>Puts the node in the place of the children that have the context ID; null just removes them.</summary>
		public void Replace(IAstNode node, byte contextID) {
			int index = nodes.FindIndex(n => n.ContextID == contextID);
			nodes.RemoveAll(n => n.ContextID == contextID);
			if (node == null)
				return;
			node.ContextID = contextID;
			Insert(index < 0 ? nodes.Count : index, node);
		}

		void Insert(int index, IAstNode node) {
			if (parent != null)
				node.ParentNode = parent;
			nodes.Insert(index, node);
		}
	}

	/// <summary>A view of the children of one node that have one context ID; adding gives the node that ID.</summary>
	public class AstNodeListWrapper : IAstNodeList {
		readonly IAstNode node;
		readonly byte contextID;
		public AstNodeListWrapper(IAstNode node, byte contextID) { this.node = node; this.contextID = contextID; }
		List<IAstNode> Items => new List<IAstNode>(Array.FindAll(node.ChildNodes.ToArray(), n => n.ContextID == contextID));
		public int Count => Items.Count;
		public IAstNode this[int index] => Items[index];
		public void Add(IAstNode child) { child.ContextID = contextID; node.ChildNodes.Add(child); }
		public void AddRange(IAstNode[] children) { foreach (IAstNode child in children) Add(child); }
	}

	/// <summary>Walks a syntax tree: OnVisiting decides whether a node's children are visited.</summary>
	public class AstVisitor {
		public virtual bool OnVisiting(IAstNode node) => true;
		public virtual void OnVisited(IAstNode node) { }
	}

	public interface ICompilationUnit : IAstNode {
		IList SyntaxErrors { get; }
		bool ShouldVisitChildNodesForOutlining(IAstNode node);
		void UpdateOutliningParser(CollapsibleNodeOutliningParser outliningParser);
	}

	/// <summary>A node whose text can be folded; an end of -1 means open to the end of the document.</summary>
	public interface ICollapsibleNode {
		int StartOffset { get; }
		int EndOffset { get; }
		bool IsCollapsible { get; }
	}

	public interface IOutliningNodeParseData {
		bool IndicatorVisible { get; }
		bool IsLanguageTransition { get; }
	}

	/// <summary>Collects the folding ranges of a compilation unit's collapsible nodes for automatic outlining.</summary>
	public class CollapsibleNodeOutliningParser : AstVisitor {
		readonly ICompilationUnit compilationUnit;
		internal readonly List<ICollapsibleNode> Nodes = new List<ICollapsibleNode>();
		internal CollapsibleNodeOutliningParser(ICompilationUnit compilationUnit) { this.compilationUnit = compilationUnit; }
		public override bool OnVisiting(IAstNode node) {
			if ((node is ICollapsibleNode collapsible) && collapsible.IsCollapsible)
				Nodes.Add(collapsible);
			return compilationUnit.ShouldVisitChildNodesForOutlining(node);
		}
	}

	/// <summary>Fills a TreeView with a compilation unit's nodes; each tree node's Tag is its syntax node.</summary>
	public class DocumentOutlineUpdater : AstVisitor {
		readonly Guid documentGuid;
		readonly TreeView treeView;
		readonly Stack<TreeNodeCollection> parents = new Stack<TreeNodeCollection>();

		public DocumentOutlineUpdater(Guid documentGuid, TreeView treeView) { this.documentGuid = documentGuid; this.treeView = treeView; }

		public void Process(ICompilationUnit compilationUnit) {
			treeView.BeginUpdate();
			treeView.Nodes.Clear();
			// The tree remembers which document it outlines.
			treeView.Tag = documentGuid;
			parents.Push(treeView.Nodes);
			compilationUnit.Accept(this);
			parents.Clear();
			treeView.ExpandAll();
			treeView.EndUpdate();
		}

		public override bool OnVisiting(IAstNode node) {
			TreeNode treeNode = new TreeNode(node.DisplayText ?? node.GetType().Name, node.ImageIndex, node.ImageIndex) { Tag = node };
			parents.Peek().Add(treeNode);
			parents.Push(treeNode.Nodes);
			return true;
		}

		public override void OnVisited(IAstNode node) { parents.Pop(); }
	}
}
