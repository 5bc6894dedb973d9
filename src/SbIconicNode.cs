using Northwoods.Go;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Base of the diagram's icon nodes (the Dv* classes). expandable tells whether the node still
	/// offers Expand; fromObject is the object that links drawn from this node start from.
	/// </summary>
	public class SbIconicNode : GoIconicNode
	{
		protected bool expandable = false;
		protected object fromObject = null;
	}
}
