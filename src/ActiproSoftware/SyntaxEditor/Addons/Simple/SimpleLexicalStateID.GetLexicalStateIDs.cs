namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	// Partial class containing generated LexicalStateIDs
	public partial class SimpleLexicalStateID {
		/// <summary>
		/// The only lexical state; tokens from any other state reach the parser only when flagged
		/// as mergable data.
		/// </summary>
		public const int Default = 0;
	}
}
