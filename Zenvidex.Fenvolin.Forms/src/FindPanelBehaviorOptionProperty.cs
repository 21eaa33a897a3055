/*
 * Option property that offers the quick-search behaviors as translated captions. RegisterBehavior
 * fills two dictionaries together, one mapping each caption to its DataFindBehavior and the other
 * mapping back. DisplayText reads and writes the stored value through these maps, and GetItems
 * hands the captions to combo box editors.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class FindPanelBehaviorOptionProperty : OptionsProperty, IComboBoxItems
    {
        readonly IDictionary<string, DataFindBehavior> _captionValueMap;
        readonly IDictionary<DataFindBehavior, string> _valueCaptionMap;
        public FindPanelBehaviorOptionProperty(BizObject bizObject)
            : base(bizObject)
        {
            _captionValueMap = new Dictionary<string, DataFindBehavior>();
            _valueCaptionMap = new Dictionary<DataFindBehavior, string>();
            RegisterBehavior(DataFindBehavior.Default, (string)(Translate)"By rows in current view");
            RegisterBehavior(DataFindBehavior.Filter, (string)(Translate)"By rows in current view and stepping rows by scrolling the list");
            RegisterBehavior(DataFindBehavior.Search, (string)(Translate)"By rows for search on Fenvolin Enterprise interactive UI server");
        }

        #region Public API
        /// <summary>
        /// Get casts the stored integer to DataFindBehavior and looks up its caption. Set needs an
        /// exact registered caption. Either lookup throws KeyNotFoundException for a key that was
        /// never registered.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return _valueCaptionMap[(DataFindBehavior)AsInteger];
            }
            set
            {
                Value = _captionValueMap[value];
            }
        }
        #endregion

        #region IComboBoxItems Members

        public System.Collections.Generic.ICollection<string> GetItems()
        {
            return _captionValueMap.Keys;
        }

        #endregion


        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so both the behaviors and their translated
        /// captions must be distinct.
        /// </summary>
        private void RegisterBehavior(DataFindBehavior value, string caption)
        {
            _captionValueMap.Add(caption, value);
            _valueCaptionMap.Add(value, caption);
        }
    }

}
