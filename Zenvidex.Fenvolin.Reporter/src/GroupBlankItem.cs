/*
 * Pairs one BlankItem with a list of further BlankItems and three flags that start false and are
 * set by callers during grouping.
 */
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class GroupBlankItem : List<BlankItem>
   {
      public BlankItem Blank;
      public bool ExistJumpGroup;
      public bool ExistJumpCondition;
      public bool ExistEndOfPage;

      public GroupBlankItem(BlankItem blank)
      {
         Blank = blank;
         ExistJumpGroup = false;
         ExistJumpCondition = false;
         ExistEndOfPage = false;
      }
   }
}
