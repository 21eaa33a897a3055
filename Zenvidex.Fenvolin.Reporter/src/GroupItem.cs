/*
 * Extends ExpressionItem with a FormNumber that is saved to XML, while Change is not saved and
 * starts false on every load.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class GroupItem : ExpressionItem, IXmlAware
   {
      /// <summary>
      /// for runtime
      /// </summary>
      public bool Change;
      public int FormNumber;

      /// <summary>
      /// A new group joins the list it is built with and takes that list's Blank.
      /// </summary>
      public GroupItem(GroupList groups)
         : base(groups.Blank)
      {
         groups.Add(this);
      }

      private GroupItem(XmlInfo info)
         : base(info)
      {
         FormNumber = info.GetInt("FormNumber");
         Change = false;
      }

      #region IXmlAware Members

      /// <summary>
      /// Base fields are written first, then FormNumber under the key the loading constructor
      /// reads.
      /// </summary>
      void IXmlAware.ToXml(XmlInfo info)
      {
         ToXml(info);
         info.AddInt(FormNumber, "FormNumber");
      }

      #endregion
   }
}
