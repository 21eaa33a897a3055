/*
 * Collection of RowItem entries, and a RowItem built with this list adds itself to it and uses the
 * list's Blank.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class RowList : BaseCollection<RowItem>
   {
      public RowList(BlankItem blank)
         : base(blank)
      {

      }

      private RowList(XmlInfo info)
         : base(info)
      {
      }
   }
}
