// Stand-in for the vendor code editor's languages (ActiproSoftware.SyntaxEditor.SyntaxLanguage, MergableSyntaxLanguage)
// and its C# and VB add-on languages. A plain language has a key, properties and a line comment delimiter; it has
// no IntelliPrompt service, and only a mergable language parses (through its own lexer and semantic parser).
using System;
using System.Collections.Generic;
using ActiproSoftware.SyntaxEditor.ParserGenerator;

namespace ActiproSoftware.SyntaxEditor {
	public enum CodeSnippetTypes { Expansion }

	public class SyntaxLanguageProperty {
		public SyntaxLanguageProperty(string key, string value) { Key = key; Value = value; }
		public string Key { get; }
		public string Value { get; }
	}

	public class SyntaxLanguagePropertyCollection {
		internal readonly Dictionary<string, SyntaxLanguageProperty> Items = new Dictionary<string, SyntaxLanguageProperty>();
		/// <summary>Gets the property with the key, or null.</summary>
		public SyntaxLanguageProperty this[string key] => Items.TryGetValue(key, out SyntaxLanguageProperty property) ? property : null;
		public void Add(string key, string value) { Items[key] = new SyntaxLanguageProperty(key, value); }
	}

	public class InvalidLanguageDefinitionException : Exception {
		public InvalidLanguageDefinitionException(string message) : base(message) { }
	}

	public class SyntaxLanguage {
		public SyntaxLanguage(string key) { Key = key; }
		public string Key { get; }
		public SyntaxLanguagePropertyCollection Properties { get; } = new SyntaxLanguagePropertyCollection();
		/// <summary>The text that starts a line comment, or null when the language has none.</summary>
		public string LineCommentDelimiter { get; set; }

		public virtual bool IntelliPromptMemberListSupported => false;
		public virtual bool IntelliPromptParameterInfoSupported => false;
		public virtual bool IntelliPromptQuickInfoSupported => false;
		public virtual bool IntelliPromptCodeSnippetsSupported => false;
		public virtual void IntelliPromptCompleteWord(SyntaxEditor editor) { }
		public virtual void ShowIntelliPromptMemberList(SyntaxEditor editor) { }
		public virtual void ShowIntelliPromptParameterInfo(SyntaxEditor editor) { }
		public virtual void ShowIntelliPromptQuickInfo(SyntaxEditor editor) { }
		public virtual bool ShowIntelliPromptInsertSnippetPopup(SyntaxEditor editor, string title, CodeSnippetTypes types) => false;

		/// <summary>Parses the text into semantic parse data; null when the language does not parse.</summary>
		public virtual object PerformSemanticParse(string text) => null;
	}

	/// <summary>A language with its own lexer (run by MergableLexicalParserManager) and a default lexical state.</summary>
	public abstract class MergableSyntaxLanguage : SyntaxLanguage {
		protected MergableSyntaxLanguage(string key) : base(key) { }
		public ILexicalState DefaultLexicalState { get; protected set; }
		public IMergableLexicalParser LexicalParser { get; protected set; }
		public abstract IToken CreateDocumentEndToken(int startOffset, ILexicalState lexicalState);
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.CSharp {
	public class CSharpSyntaxLanguage : SyntaxLanguage {
		public CSharpSyntaxLanguage() : base("C#") { LineCommentDelimiter = "//"; }
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.VB {
	public class VBSyntaxLanguage : SyntaxLanguage {
		public VBSyntaxLanguage() : base("VB") { LineCommentDelimiter = "'"; }
	}
}
