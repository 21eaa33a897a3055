/*
 * Wraps one Excel worksheet while a report is filled, either adopting an existing sheet or
 * appending and naming a new one. It gives access to cells and to the sheet's named ranges, which
 * can be looked up by name or index, stripped of their sheet prefix, checked for a valid target
 * and deleted. SPointer and NextSPointer are public row pointers that callers move as rows are
 * written.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Reporter.Excel;

namespace Zenvidex.Fenvolin.Reporter
{
   internal class ReportWorksheet
   {
      private readonly Excel.Worksheet _sheet;
      private readonly Excel.Application _exAppl;
      public int SPointer;                            // row pointer for row of first element
      public int NextSPointer;                        // pointer to next row

      public ReportWorksheet(Excel.Worksheet excelWorksheet)
      {
         _sheet = excelWorksheet;
         _exAppl = excelWorksheet.Application;
         SPointer = 1;
         NextSPointer = 1;
      }

      /// <summary>
      /// Adds a sheet after the current last one, selects it, names it and sets zoom to 100 with
      /// screen updating switched off; SPointer and NextSPointer stay at 0 here rather than 1.
      /// </summary>
      public ReportWorksheet(Excel.Application exAppl, string nameSheet)
      {
         _exAppl = exAppl;
         _exAppl.ScreenUpdating = false;
         _exAppl.Sheets.Add(System.Type.Missing, _exAppl.Sheets[_exAppl.Sheets.Count], System.Type.Missing, System.Type.Missing);
         _sheet = _exAppl.Sheets[_exAppl.Sheets.Count];
         _sheet.Select(System.Type.Missing);
         _sheet.Name = nameSheet;
         _exAppl.ActiveWindow.Zoom = 100;
      }

      public Excel.Worksheet Worksheet { get { return _sheet; } }
      public string Name { get { return _sheet.Name; } }
      public Excel.Names Names { get { return _sheet.Names; } }

      public Excel.Range Cells(int row, int column)
      {
         return _sheet.Cells[row, column];
      }

      public Excel.Range Range(string nm)
      {
         return _sheet.Names.Item(nm, System.Type.Missing, System.Type.Missing).RefersToRange;
      }

      public Excel.Range Range(int k)
      {
         return _sheet.Names.Item(k, System.Type.Missing, System.Type.Missing).RefersToRange;
      }

      /// <summary>
      /// Strips a leading sheet prefix, quoted or not: on a sheet named Totals, a name stored as
      /// Totals!Sum comes back as Sum, and names without the prefix are returned unchanged.
      /// </summary>
      public string RangeName(int k)
      {
         string name = _sheet.Names.Item(k, System.Type.Missing, System.Type.Missing).Name;
         string prefixOne = "\'" + _sheet.Name + "\'!";
         string prefixTwo = _sheet.Name + "!";
         if (name.StartsWith(prefixOne, System.StringComparison.Ordinal))
         {
            name = name.Substring(prefixOne.Length);
         }
         else if (name.StartsWith(prefixTwo, System.StringComparison.Ordinal))
         {
            name = name.Substring(prefixTwo.Length);
         }
         return name;
      }

      /// <summary>
      /// Returns false when the name lookup throws and true when the name exists and resolves to a
      /// range; it throws a translated error when the name exists but its target range cannot be
      /// read.
      /// </summary>
      public bool ExistRange(string nm)
      {
         bool exists = false;
         string foundName = "";
         Excel.Name objname = null;
         try
         {
            objname = _sheet.Names.Item(nm, System.Type.Missing, System.Type.Missing);
            foundName = objname.Name.ToString();
            exists = true;
         }
         catch
         {
            exists = false;
         }
         if (exists)
         {
            // check if it points to a valid range
            try
            {
               int ii = objname.RefersToRange.Row;
            }
            catch
            {
               throw new System.Exception(string.Format((string)(Translate)"NameArea {0} contains an error - the area cannot be found!", foundName));
            }
         }
         return exists;
      }

      public void DeleteRangeName(string nm)
      {
         _sheet.Names.Item(nm, System.Type.Missing, System.Type.Missing).Delete();
      }
   }
}
