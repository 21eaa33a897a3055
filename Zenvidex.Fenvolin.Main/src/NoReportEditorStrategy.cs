/*
 * Handles a record that has no report template yet. It reports no template, ignores save and stop
 * requests, and lets the user load a file. Loading creates a spreadsheet or Vogbit strategy,
 * chosen by the file's extension, hands the file to it and returns it so the caller replaces this
 * strategy. Editing hands over to a new Vogbit strategy while the blob is still empty.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Шаблон формы не создан. Создать и остаться в форме. 
    /// </summary>
    internal sealed class NoReportEditorStrategy : IReportEditorStrategy
    {
        /// <summary>
        /// Kept only to build the strategy that takes over after a load or an edit.
        /// </summary>
        private readonly IExtensibleApplication _extApp;
        private readonly BlobFieldProperty _dataProperty;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NoReportEditorStrategy(IExtensibleApplication extApp, BlobFieldProperty dataProperty)
        {
            
            _extApp = extApp;
            _dataProperty = dataProperty;
        }

        /// <summary>
        /// This strategy holds nothing that needs releasing on unbind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UnBind()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IReportEditorStrategy UnloadTemplateForEdit()
        {
            // With an empty blob, editing is delegated to a fresh Vogbit strategy and its result
            // is returned; once the blob has data, this strategy stays in place.
            if (_dataProperty.IsNull)
                return new FenvolinReportEditorStrategy(_extApp, _dataProperty).UnloadTemplateForEdit();
            else
                return this;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ReportTemplateIsExists()
        {
            // Always false, which keeps the control's edit and save actions disabled while this
            // strategy is current.
            return false;
        }
        
        /// <summary>
        /// There is no template, so there is nothing to save.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToFile()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IReportEditorStrategy LoadFromFile()
        {
            var dlg = new OpenFileDialog
            {
                Title = (string)(Translate)"Загрузить_шаблон_из_файла",
                FileName = string.Empty,
                Filter = GetDlgFilter()
            };

            // Cancelling the dialog leaves this strategy current.
            if (dlg.ShowDialog() != DialogResult.OK)
                return this;

            // Extension matching ignores case. Any other extension, or none, throws
            // NotSupportedException to the caller, which then keeps this strategy.
            switch (Path.GetExtension(dlg.FileName)?.ToLowerInvariant())
            {
                // Each known extension hands the chosen file to a new strategy of the matching
                // kind and returns that strategy's result.
                case ".__":
                    return new ExcelReportEditorStrategy(_extApp, _dataProperty).LoadFromFile(dlg.FileName);
                case ".___":
                    return new FenvolinReportEditorStrategy(_extApp, _dataProperty).LoadFromFile(dlg.FileName);
                default:
                    throw new NotSupportedException();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetDlgFilter()
        {
            // Builds the dialog filter from one translated description and one extension, then
            // appends one more string.
            var sb = new StringBuilder();

            sb.Append(string.Format("____", (Translate)"___", ".___"));
            sb.Append("_");

            return sb.ToString();
        }

        /// <summary>
        /// The file name is ignored, and this strategy is returned unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IReportEditorStrategy LoadFromFile(string fileName)
        {
            return this;
        }

        /// <summary>
        /// There is no edit session in this state, so there is nothing to stop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CheckStopEditFile()
        {
        }
    }
}
