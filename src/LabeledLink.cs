using Northwoods.Go;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// A diagram link. Its UserObject is the LinkObjects of the two ends, and hovering the link
	/// shows that LinkToText.
	/// </summary>
	public class LabeledLink : GoLabeledLink
	{
		public override string GetToolTip(GoView view)
		{
			LinkObjects lo = UserObject as LinkObjects;
			return lo == null ? null : lo.LinkToText;
		}
	}
}
