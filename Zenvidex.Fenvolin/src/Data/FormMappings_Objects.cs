/*
 * Describes one master-form field (its name, caption and type) so that FormMappings.ValueList can
 * filter fields by type and show them as choices. FieldList is only a typed ObjectList of these
 * items.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Field list describes fields available in ValueList for parameter matching.
    /// </summary>
    public class FieldItem
    {
        /// <summary>
        /// All three values are readonly and set only in the constructor, so an item never changes
        /// once built.
        /// </summary>
        private readonly string _fieldName;
        private readonly string _caption;
        private readonly PropertyType _fieldType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FieldItem(string fieldName, string caption, PropertyType propType)
        {
            _fieldName = fieldName;
            _caption = caption;
            _fieldType = propType;
        }

        /// <summary>
        /// Field name.
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
        }

        /// <summary>
        /// Caption of the field.
        /// </summary>
        public string FieldCaption
        {
            // Returns the caption given to the constructor; ValueList shows it as the display text
            // beside FieldName.
            get { return _caption; }
        }

        /// <summary>
        /// Field type.
        /// </summary>
        public PropertyType FieldType
        {
            get { return _fieldType; }
        }
    }

    /// <summary>
    /// List of the fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FieldList : ObjectList<FieldItem>
    { }
}
