/*
 * Adds an empty temporary table called Name to a TempTableCollection. SetOwner must store the
 * collection before Do runs.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QueryDesigner.Insert
{
    /// <summary>
    /// Represents the object to insert the temporary table.
    /// </summary>
    public class TempTableInserter: IInsertObject
	{
        TempTableCollection _tempTableCollection;

        /// <inheritdoc />
        public void Do()
        {
            _tempTableCollection.Add(Name);
        }
		
        /// <inheritdoc />
        public void SetOwner(object obj)
        {
            // The direct cast throws InvalidCastException when the owner is of another type.
            _tempTableCollection = (TempTableCollection)obj;
        }
		
        /// <summary>
        /// Gets or sets the name of a temporary table.
        /// </summary>
        public string Name { get; set; }
	}
}
