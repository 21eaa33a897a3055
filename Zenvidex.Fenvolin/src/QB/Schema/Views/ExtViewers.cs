/*
 * Describes a query view that links an extension, given by an Identifier, to a viewer, given by a
 * GUID. Each row also has a text comment, its own identifier and an integer position. The
 * constructor adds every column once through AddColumn and keeps the results in readonly fields.
 * The getters return those fields unchanged, so the column objects never change after
 * construction.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    [ViewId(Zenvidex.Fenvolin.QB.Views.ExtViewers)]
    [ComVisible(false)]
    public sealed class ExtViewers : ViewBase
    {
        private readonly SourceColumn _commentColumn;
        private readonly SourceColumn _viewerIDColumn;
        private readonly SourceColumn _extensionIDColumn;
        private readonly SourceColumn _identifierColumn;
        private readonly SourceColumn _positionColumn;

        /// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
        /// </summary>
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public ExtViewers(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            Zenvidex.Fenvolin.Objects.EmbeddedSchema.ForceTableLoad();

            _commentColumn = AddColumn("Comment", PropertyType.Text);
            // ViewerID is typed as a GUID, while ExtensionID and ID use the Identifier type.
            // Values compared with this column are therefore of the GUID property type, not
            // Identifier.
            _viewerIDColumn = AddColumn("ViewerID", PropertyType.GUID);
            _extensionIDColumn = AddColumn("ExtensionID", PropertyType.Identifier);
            _identifierColumn = AddColumn("ID", PropertyType.Identifier);
            // Position is the only Integer column of the view, and so the one numeric column
            // available for ordering its rows.
            _positionColumn = AddColumn("Position", PropertyType.Integer);
        }

        /// <summary>
        /// Заметка/Описание (источник - Objects.ExtViewers).
        /// </summary>
        public SourceColumn Comment
        {
            get { return _commentColumn; }
        }

        /// <summary>
        /// Идентификатор расширения (источник - Objects.ExtViewers).
        /// </summary>
        public SourceColumn ViewerID
        {
            get { return _viewerIDColumn; }
        }

        /// <summary>
        /// Идентификатор вложения (источник - Objects.ExtViewers).
        /// </summary>
        public SourceColumn ExtensionID
        {
            get { return _extensionIDColumn; }
        }

        /// <summary>
        /// Идентификатор (источник - Objects.ExtViewers).
        /// </summary>
        public SourceColumn ID
        {
            get { return _identifierColumn; }
        }

        /// <summary>
        /// Позиция (источник - Objects.ExtViewers).
        /// </summary>
        public SourceColumn Position
        {
            get { return _positionColumn; }
        }
    }
}
