/*
 * Extends ExpressionItem with an X/Y position and an OnlyText flag, all three read from XML by the
 * private constructor.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class HeadingItem : ExpressionItem, IXmlAware
   {
      public int X;
      public int Y;
      public bool OnlyText;


      public HeadingItem(HeadingList headings)
         : base(headings.Blank)
      {
         headings.Add(this);
      }

      private HeadingItem(XmlInfo info)
         : base(info)
      {
         X = info.GetInt("X");
         Y = info.GetInt("Y");
         OnlyText = info.GetBool("OnlyText");
      }

      #region IXmlAware Members

      /// <summary>
      /// Base fields are written first, and each key here must match the one the constructor reads.
      /// </summary>
      void IXmlAware.ToXml(XmlInfo info)
      {
         ToXml(info);
         info.AddInt(X, "X");
         info.AddInt(Y, "Y");
         info.AddBool(OnlyText, "OnlyText");
      }

      #endregion
   }
}
