/*
 * Adds one parameter to a ParameterCollection. SetOwner must run first to store the collection; Do
 * then adds a parameter built from Name and PropType and sets its Value.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QueryDesigner.Insert
{
    /// <summary>
    /// Represents the object to insert a query parameter.
    /// </summary>
    public class ParameterInserter: IInsertObject
    {
        ParameterCollection _collection;
        
        /// <inheritdoc />
        public void Do()
        {
            // Value is set on the object that Add returns, so the new parameter holds it as soon
            // as it is added.
            _collection.Add(Name, PropType).Value = Value;
        }
		
        /// <inheritdoc />
        public void SetOwner(object obj)
        {
            // The 'as' cast leaves the field null when the owner is not a ParameterCollection,
            // instead of throwing here.
            _collection = obj as ParameterCollection;
        }
        
        /// <summary>
        /// Gets or sets the name of a parameter.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the parameter value.
        /// </summary>
        public string Value { get; set; }
        
        /// <summary>
        /// Gets or sets the type of a parameter.
        /// </summary>
        public PropertyType PropType { get; set; }

        /// <inheritdoc />
        public bool IsNewItem {
            get { return true; }
        }
    }
}
