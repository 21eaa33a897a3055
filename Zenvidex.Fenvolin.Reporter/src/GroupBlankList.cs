/*
 * Holds an ordered list of GroupBlankItem entries and adds no behaviour of its own.
 */
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class GroupBlankList : List<GroupBlankItem>
   {
   }
}
