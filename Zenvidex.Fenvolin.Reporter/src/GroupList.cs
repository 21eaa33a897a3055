/*
 * Collection of GroupItem entries, created for a BlankItem or loaded from XmlInfo through the base
 * collection.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class GroupList : BaseCollection<GroupItem>
   {
      public GroupList(BlankItem blank)
         : base(blank)
      {

      }

      private GroupList(XmlInfo info)
         : base(info)
      {
      }
   }
}
