/*
 * Collection of HeadingItem entries, created for a BlankItem or loaded from XmlInfo through the
 * base collection.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class HeadingList : BaseCollection<HeadingItem>
   {
      public HeadingList(BlankItem blank)
         : base(blank)
      {

      }

      private HeadingList(XmlInfo info)
         : base(info)
      {
      }
   }
}
