// Stand-in for Northwoods.Go's GoPort, IGoPort, GoPortStyle and GoPortLinkEnumerator: the
// (undrawn) place on a node where links attach, and the walk over the links attached to it.
using System.Collections.Generic;

namespace Northwoods.Go
{
   /// <summary>What a link end attaches to; in this stand-in only a GoPort is one.</summary>
   public interface IGoPort
   {
   }

   /// <summary>How a port is drawn; ports here are never drawn.</summary>
   public enum GoPortStyle
   {
      None
   }

   public class GoPort : GoObject, IGoPort
   {
      internal readonly List<GoLink> links = new List<GoLink>();

      /// <summary>Where links leaving (FromSpot) or reaching (ToSpot) the port meet it; NoSpot: the edge facing the other end.</summary>
      public int FromSpot { get; set; }
      public int ToSpot { get; set; }
      public GoPortStyle Style { get; set; }

      public GoPortLinkEnumerator Links
      {
         get { return new GoPortLinkEnumerator(links); }
      }

      public int LinksCount
      {
         get { return links.Count; }
      }
   }

   public class GoPortLinkEnumerator
   {
      private readonly List<GoLink> links;
      private int index = -1;

      internal GoPortLinkEnumerator(List<GoLink> links)
      {
         this.links = new List<GoLink>(links);
      }

      public GoLink Current
      {
         get { return links[index]; }
      }

      public bool MoveNext()
      {
         return ++index < links.Count;
      }
   }
}
