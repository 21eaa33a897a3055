/*
 * Describes one template row: its display condition, an auxiliary condition, a data source, paging
 * options and the elements it outputs. A new row is built against a RowList, takes that list's
 * Blank for its inner items and appends itself to the list. CheckCondition sets ConditionComplete
 * from the condition's rule and from both conditions. ToXml writes every field except
 * ConditionComplete, and the private XmlInfo constructor reads them back under the same keys.
 */
using Zenvidex.Fenvolin.Data;



namespace Zenvidex.Fenvolin.Reporter
{
   internal class RowItem : IXmlAware
   {
      public int UnitedRowCount;              // UnitedRowCount == 0: new row      

      public int NumberFirstRow;
      public int GroupNumber;                 // GroupNr: 0: no group <> 0: group

      public ExpressionItem Condition;        // condition for element(s)

      public ExpressionItem AuxCondition;     // Auxiliary Condition

      public ExpressionItem DataConsource;    // Data-Source

      public string RecreateOnWordWrap;       // for runtime
      public string Valueless_Expr;           // for runtime
      public string MaxRowF1_Expr;            // for runtime
      public string MaxRowF2_Expr;            // for runtime
      public string KeepRowsTogether_Expr;    // for runtime


      // only blank row
      // --------------

      public bool Valueless;                  // if true -> row without output 

      // options on separate rows (depending on word wrap)
      public int MaxRowF1;                    // > 0, if checked (= max 1 row for dependant values)
      public int MaxRowF2;                    // for runtime
      public bool KeepRowsTogether;           // true, if checked (= keep rows together => new line => new page)


      public bool ConditionComplete;          // is condition for rows complete? (for runtime only)

      public string Expression;               // notice
      public ElementList Elements;            // List of elements


      /// <summary>
      /// The three conditions and the element list all share rows.Blank, and the constructor adds
      /// the row to rows itself, so callers get it listed without a separate Add.
      /// </summary>
      public RowItem(RowList rows)
      {
         // inserted items
         Condition = new ExpressionItem(rows.Blank);
         AuxCondition = new ExpressionItem(rows.Blank);
         DataConsource = new ExpressionItem(rows.Blank);

         Elements = new ElementList(rows.Blank);

         // -1 is the start value for rows built in code, while loaded rows take the stored value
         // instead.
         NumberFirstRow = -1;
         
         rows.Add(this);
      }

      /// <summary>
      /// Rows whose rule is EmptyRow, PagesTotal, GroupChange, GroupStart, GroupEnd or EndOfDoc are
      /// never complete; any other row is complete only when Tools.CheckCondition passes for both
      /// Condition and AuxCondition, and AuxCondition is checked only if Condition passes.
      /// </summary>
      public void CheckCondition()
      {
         if (Condition.Rule == Rule.EmptyRow ||
             Condition.Rule == Rule.PagesTotal ||
             Condition.Rule == Rule.GroupChange ||
             Condition.Rule == Rule.GroupStart ||
             Condition.Rule == Rule.GroupEnd ||
             Condition.Rule == Rule.EndOfDoc)
               ConditionComplete = false;
         else if (Tools.CheckCondition(Condition) && Tools.CheckCondition(AuxCondition))
            ConditionComplete = true;
         else
            ConditionComplete = false;
      }


      /// <summary>
      /// Each key read here must match the key ToXml writes; ConditionComplete is not stored, so a
      /// loaded row starts with it false until CheckCondition runs.
      /// </summary>
      private RowItem(XmlInfo info)
      {
         // specific fields for runtime
         Valueless = info.GetBool("Valueless");
         KeepRowsTogether = info.GetBool("KeepRowsTogether");
         UnitedRowCount = info.GetInt("UnitedRowCount");
         NumberFirstRow = info.GetInt("NumberFirstRow");
         GroupNumber = info.GetInt("GroupNumber");
         MaxRowF1 = info.GetInt("MaxRowF1");
         MaxRowF2 = info.GetInt("MaxRowF2");
         RecreateOnWordWrap = info.GetString("RecreateOnWordWrap");
         Valueless_Expr = info.GetString("Valueless_Expr");
         MaxRowF1_Expr = info.GetString("MaxRowF1_Expr");
         MaxRowF2_Expr = info.GetString("MaxRowF2_Expr");
         KeepRowsTogether_Expr = info.GetString("KeepRowsTogether_Expr");
         Expression = info.GetString("Expression");

         // inserted items
         Condition = (ExpressionItem)info.GetValue("Condition");
         AuxCondition = (ExpressionItem)info.GetValue("AuxCondition");
         DataConsource = (ExpressionItem)info.GetValue("DataConsource");
         

         Elements = (ElementList)info.GetValue("Elements");
      }

      #region IXmlAware Members

      /// <summary>
      /// Plain fields are written first, then the nested Condition, AuxCondition, DataConsource and
      /// Elements values; renaming a key here without changing the loading constructor to match
      /// stops saved templates from being read.
      /// </summary>
      void IXmlAware.ToXml(XmlInfo info)
      {
         // specific fields for runtime
         info.AddBool(Valueless, "Valueless");
         info.AddBool(KeepRowsTogether, "KeepRowsTogether");
         info.AddInt(UnitedRowCount, "UnitedRowCount");
         info.AddInt(NumberFirstRow, "NumberFirstRow");
         info.AddInt(GroupNumber, "GroupNumber");
         info.AddInt(MaxRowF1, "MaxRowF1");
         info.AddInt(MaxRowF2, "MaxRowF2");
         info.AddString(RecreateOnWordWrap, "RecreateOnWordWrap");
         info.AddString(Valueless_Expr, "Valueless_Expr");
         info.AddString(MaxRowF1_Expr, "MaxRowF1_Expr");
         info.AddString(MaxRowF2_Expr, "MaxRowF2_Expr");
         info.AddString(KeepRowsTogether_Expr, "KeepRowsTogether_Expr");
         info.AddString(Expression, "Expression");
         
         info.AddValue(Condition, "Condition");
         info.AddValue(AuxCondition, "AuxCondition");
         info.AddValue(DataConsource, "DataConsource");
         info.AddValue(Elements, "Elements");
      }

      #endregion

   }
}
