// Support class that supports the dependency diagram.

using System;
using System.Collections;
using System.Drawing;
using Northwoods.Go;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Maps each Dependency to its diagram node so repeated lookups reuse one node per Dependency
	/// instead of adding duplicates to the document.
	/// </summary>
	[Serializable]
	public class DependsDiagramSupport
	{
		internal const int initX = 150;
		internal const int initY = 150;

		// GraphObject properties
		internal const int MinimalOffset = 10; // all nodes must be this far from layout origin
		internal float VertSeparation = 80; // vertical distance between nodes in tree
		internal float HorizSeparation =  4; // horizontal distance between nodes in tree

		// colors to use when highlighting links
		internal Pen MarriageLinkPen = new Pen(Color.Transparent, 2);
		internal Pen DaughterLinkPen = Pens.Red, SonLinkPen = Pens.Blue;

		// To simplify connecting nodes and links when coloring links, we
		// belatedly bite the bullet and implement a map:
		private Hashtable myMap = new Hashtable();
		
		private GoView goView = null;
		
		internal GenDB myDB = new GenDB();

		// constructor
		public DependsDiagramSupport(GoView goView)
		{
			this.goView = goView;
			DB.Load();
		}

		// initialize diagram for display

		public void InitNodes(string name,string objectType, string objectName)
		{
			// The map is cleared but the document is not, so nodes left from an earlier call stay
			// in the document and are no longer found by FindNode.
			myMap.Clear();
			// Updates stay suspended while nodes and links are added in bulk; they must be resumed
			// before LayoutNodes, which suspends them again itself.
			goView.Document.SuspendsUpdates = true;

			foreach (DictionaryEntry de in DB.GetTable()) {
				Dependency node = de.Value as Dependency;
				if (node != null) {
					// Only display objects linked to primary object....
					if (((node.dependencyData.ObjectName == objectName) && (node.dependencyData.ObjectType == objectType)) ||
						((node.dependencyData.CompObjectName == objectName) && (node.dependencyData.CompObjectType == objectType))) {
						// A node matches if the object is on either side of the dependency, as
						// ObjectName/ObjectType or as CompObjectName/CompObjectType; the name and
						// the type must both match.
						DependsDiagramNode dn = GetNode(node);
						
						// Connect to Dependency on Object
						Dependency motherNode = DB.FindDependency(node.mother);
						DependsDiagramNode mn = GetNode(motherNode);
						Dependency fatherNode = DB.FindDependency(node.father);
						DependsDiagramNode fn = GetNode(fatherNode);
						// GetChildLink returns null when either parent or the child is missing, so
						// a dependency with no mother or no father gets no child link.
						GoLink son1 = GetChildLink(fn, mn, dn);
						ArrayList spousesList = node.spouseslist;
						// Each spouse entry is cast to int and used as a Dependency key; a spouse
						// that FindDependency does not resolve gets no node and no link.
						for (int i = 0; i < spousesList.Count; i++) {
							int spouse = (int) spousesList[i];
							Dependency spouseNode = DB.FindDependency(spouse);
							DependsDiagramNode sn = GetNode(spouseNode);
							GoLabeledLink marriageLink = GetMarriageLink(dn, sn);
						}
					}
				}
			}
			
			goView.Document.SuspendsUpdates = false;
			LayoutNodes();
			
		}//InitNodes
		
		// initialize diagram for display
		public void InitNodes()
		{
			myMap.Clear();
			goView.Document.SuspendsUpdates = true;

			// Unlike the filtered overload, this one adds every Dependency in the table to the
			// diagram.
			foreach (DictionaryEntry de in DB.GetTable()) {
				Dependency node = de.Value as Dependency;
				if (node != null) {
					DependsDiagramNode dn = GetNode(node);
					
					// Connect to Dependency on Object
					Dependency motherNode = DB.FindDependency(node.mother);
					DependsDiagramNode mn = GetNode(motherNode);
					Dependency fatherNode = DB.FindDependency(node.father);
					DependsDiagramNode fn = GetNode(fatherNode);
					GoLink son1 = GetChildLink(fn, mn, dn);
					ArrayList spousesList = node.spouseslist;
					for (int i = 0; i < spousesList.Count; i++) {
						int spouse = (int) spousesList[i];
						Dependency spouseNode = DB.FindDependency(spouse);
						DependsDiagramNode sn = GetNode(spouseNode);
						GoLabeledLink marriageLink = GetMarriageLink(dn, sn);
					}
				}
			}
			goView.Document.SuspendsUpdates = false;
			LayoutNodes();
			
		}//InitNodes
		
		// find an existing node that represents a Dependency; return null if none
		public DependsDiagramNode FindNode(Dependency key) {
			if (key == null) return null;
			// Lookup is by the Dependency reference as the Hashtable key, so an equal but separate
			// Dependency object gets its own node.
			return myMap[key] as DependsDiagramNode;
		}
		
		// get or create a DependsDiagramNode that represents the specified Dependency data
		public DependsDiagramNode GetNode(Dependency key) {
			if (key == null) return null;
			DependsDiagramNode n = this.FindNode(key);
			if (n == null) {
				n = new DependsDiagramNode();
				n.Dependency = key;
				goView.Document.Add(n);
				myMap[key] = n;
			}
			return n;
		}//GetNode

		// find an existing GoLink that connects two DependsDiagramNodes, in either order; otherwise, null
		public GoLabeledLink FindMarriageLink(DependsDiagramNode p1, DependsDiagramNode p2) {
			if (p1 == null) return null;
			if (p2 == null) return null;
			// Marriage links join the bottom ports of both partners, so only bottom-port links are
			// searched; a link created as (p2, p1) is still found because the other end of each
			// link is compared.
			GoPort mport = p1.BottomPort;
			GoPort fport = p2.BottomPort;
			GoPortLinkEnumerator portLinks = mport.Links;
			while (portLinks.MoveNext()) {
				GoLabeledLink link = portLinks.Current as GoLabeledLink;
				if (link != null)
					if (link.GetOtherPort(mport) as GoPort == fport)
						return link;
			}
			return null;
		}
		
		// getOrCreate
		public GoLabeledLink GetMarriageLink(DependsDiagramNode p1, DependsDiagramNode p2)
		{
			if (p1 == null) return null;
			if (p2 == null) return null;
			GoLabeledLink link = this.FindMarriageLink(p1,p2);
			if (link == null) {
				GoPort mport = p1.BottomPort;
				GoPort fport = p2.BottomPort;
				link = new GoLabeledLink();
				link.FromPort = mport;
				link.ToPort = fport;
				link.Selectable = false; // the user cannot select it
				link.RealLink.Pen = MarriageLinkPen; // could change its appearance BUT this may have to change for nicer lines at some time in future!
				// The invisible zero-size mid-label port gives child links a shared start point in
				// the middle of the marriage link.
				GoPort marriageLinkPort = new GoPort();
				marriageLinkPort.Size = new SizeF(0, 0);
				marriageLinkPort.Style = GoPortStyle.None;
				marriageLinkPort.FromSpot = GoObject.MiddleBottom;
				marriageLinkPort.ToSpot = GoObject.MiddleBottom;
				link.MidLabel = marriageLinkPort;
				goView.Document.LinksLayer.Add(link);
			}
			return link;
		}
		
		public GoPort GetMarriageLinkPortForChild(GoLabeledLink link) {
			// LayoutTree moves the label port from MidLabel to FromLabel or ToLabel, so all three
			// slots are checked; the cast throws if the label found is not a GoPort.
			GoPort p = (GoPort) link.MidLabel;
			if (p == null) p = (GoPort) link.ToLabel;
			if (p == null) p = (GoPort) link.FromLabel;
			return p;
		}

		// find an existing GoLink that connects two DependsDiagramNodes, in either order; otherwise, null
		public GoLink FindChildLink(DependsDiagramNode p1, DependsDiagramNode p2, DependsDiagramNode c) {
			if (p1 == null) return null;
			if (p2 == null) return null;
			if (c == null) return null;
			GoLabeledLink marriageLink = this.FindMarriageLink(p1,p2);
			if (marriageLink == null) return null;
			// The child link starts at the marriage link's label port and ends at the child's top
			// port, so it is matched against that port and not against a parent node.
			GoPort mport = this.GetMarriageLinkPortForChild(marriageLink);
			GoPort cport = c.TopPort;
			GoPortLinkEnumerator portLinks = cport.Links;
			while (portLinks.MoveNext()) {
				GoLink link = portLinks.Current as GoLink;
				if (link != null)
					if (link.GetOtherPort(cport) as GoPort == mport)
						return link;
			}
			return null;
		}
		
		// getOrCreate
		public GoLink GetChildLink(DependsDiagramNode p1, DependsDiagramNode p2, DependsDiagramNode c)
		{
			if (p1 == null) return null;
			if (p2 == null) return null;
			if (c == null) return null;
			GoLink link = this.FindChildLink(p1,p2,c);
			if (link == null) {
				// This creates the marriage link if needed, so asking for a child link also joins
				// the two parents.
				GoLabeledLink marriageLink = this.GetMarriageLink(p1,p2);
				GoPort mport = this.GetMarriageLinkPortForChild(marriageLink);
				GoPort cport = c.TopPort;
				link = new GoLink();
				link.FromPort = mport;
				link.ToPort = cport;
				link.Selectable = false; // the user cannot select it
				link.Pen = SonLinkPen; // could change its appearance BUT this may have to change for nicer lines at some time in future!
				goView.Document.LinksLayer.Add(link);
			}
			return link;
		}
				
		// layout nodes
		public void LayoutNodes()
		{
			// update the coordinate information in each Persons's node BEFORE laying out the tree
			RectangleF orect = new RectangleF(initX, initY, 0, 0);
			goView.Document.RaiseChanging(220,0,null);
			goView.Document.SuspendsUpdates = true;
			
			// layout the main tree
			DependsDiagramNode oldest = null;
			// The sentinel must exceed every real Dependency number, or no oldest root is found.
			int oldestage = 99999999;
			foreach (GoObject o in goView.Document)
				if (o is DependsDiagramNode) {
					DependsDiagramNode node = (DependsDiagramNode) o;
					// Every node is reset to (0,0) first, because IsPositioned treats any node
					// closer than MinimalOffset to the origin as not yet placed.
					node.Position = new PointF(0, 0);
					Dependency pn = node.Dependency;
					// Only roots count here, meaning nodes with no link on the top port; the root
					// with the lowest number is laid out first.
					if (pn.number < oldestage && node.TopPort.LinksCount == 0) {
						oldest = node;
						oldestage = pn.number;
					}
				}
			if (oldest != null)
				LayoutTree(oldest, ref orect);
			
			orect.X += orect.Width; // don't share a horizontal band with the oldest person and their descendents
			orect.Width = 0;
			
			foreach (GoObject o in goView.Document)
				if (o is DependsDiagramNode) {
					DependsDiagramNode node = (DependsDiagramNode) o;
					Dependency pn = node.Dependency;
					// look for root persons (those without any parents)
					if (!IsPositioned(node) && node.TopPort.LinksCount == 0) {
						LayoutTree(node, ref orect);
						orect.X += orect.Width; // don't share a horizontal band with this person and their descendents
						orect.Width = 0;
					}
				}
			
			goView.Document.SuspendsUpdates = false;
			goView.Document.RaiseChanged(220,0,null,0,null,RectangleF.Empty,0,null,RectangleF.Empty);
			
			// reset actual document size and scroll to origin
			RectangleF r = goView.Document.ComputeBounds();
			goView.Document.Size = r.Size;
			// Shifting up 100 leaves a margin above the topmost node when the view scrolls to
			// TopLeft.
			r.Offset(0, -100);
			goView.Document.TopLeft = r.Location;
						
		}//LayoutNodes
		
		// lays out the entire tree starting at a root person (Dependency) and minimizes horizontal space
		private void LayoutTree(DependsDiagramNode node, ref RectangleF origrect) {
			// A node reached again through a second parent keeps its first position, which also
			// stops the recursion from looping.
			if (this.IsPositioned(node)) return;
			
			float spousewidth = 0; // starting x coordinate for position these spouses' descendents
			RectangleF nextBand; // we'll accumulate this band from deeper parts of tree
			nextBand = new RectangleF();
			
			// Children start at the right edge of the area already used and one row below, at this
			// node's height plus VertSeparation.
			nextBand.X = origrect.X + origrect.Width;
			nextBand.Y = origrect.Y + node.Height + this.VertSeparation; // band below original
			nextBand.Width = 0;
			
			// now lay out this person's descendents, passing the result out through nextBand
			GoPort fport = node.BottomPort;
			GoPortLinkEnumerator links = fport.Links;
			while (links.MoveNext()) {
				GoLabeledLink marriageLink = links.Current as GoLabeledLink;
				if (marriageLink != null) {
					GoPort mport = marriageLink.GetOtherPort(fport) as GoPort;
					DependsDiagramNode spousenode = (DependsDiagramNode) mport.Parent;
					GoPort marriageLinkPort = this.GetMarriageLinkPortForChild(marriageLink);
					// The label port is moved to the spouse's end of the marriage link, so child
					// links start from beneath that spouse.
					if (marriageLink.FromPort == mport) {
						marriageLink.FromLabel = marriageLinkPort;
					} else if (marriageLink.ToPort == mport) {
						marriageLink.ToLabel = marriageLinkPort;
					}
					GoPortLinkEnumerator childlinks = marriageLinkPort.Links;
					while (childlinks.MoveNext()) {
						GoLink childlink = childlinks.Current as GoLink;
						if (childlink != null) {
							DependsDiagramNode childnode = (DependsDiagramNode) ((GoPort) childlink.GetOtherPort(marriageLinkPort)).Parent;
							LayoutTree(childnode, ref nextBand);
						}
					}
					if (!this.IsPositioned(spousenode)) {
						// Spouses line up to the right on the same row, each HorizSeparation
						// apart; e.g. two 40-wide spouses take up 88.
						spousenode.Position = new PointF(origrect.X + origrect.Width + spousewidth + HorizSeparation, origrect.Y + node.Height);
						spousewidth += spousenode.Width + HorizSeparation;
					}
				}//marriageLink not null
			}
			
			// move this Person to the middle of its married/single band and move to the right of other bands
			float w = Math.Max(Math.Max(node.Width, spousewidth), nextBand.Width);
			node.SetSpotLocation(GoObject.MiddleTop, new PointF(origrect.X + origrect.Width + w/2 + HorizSeparation, origrect.Y));
			
			origrect.Width += w + HorizSeparation; // extra on the end so that this whole subtree is separate from the next subtree
			
		}//LayoutTree

		// Just to see if we've already positioned this Person (because a spouse is a second parent)
		private bool IsPositioned(DependsDiagramNode pn) {
			// This only holds because LayoutNodes resets every node to (0,0) first; a node laid
			// out at exactly (0,0) would count as unplaced.
			return pn.Left >= MinimalOffset || pn.Top >= MinimalOffset;
		}
		
		// properties

		public GenDB DB { get { return myDB; } }
		
	}//DependsDiagramSupport
	
}//namespace
