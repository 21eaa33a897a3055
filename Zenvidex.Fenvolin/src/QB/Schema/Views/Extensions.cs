/*
 * Describes a query view with three columns: a text comment, a text name and an identifier.
 * Queries select and filter on these through typed SourceColumn objects. The constructor adds each
 * column once and keeps what AddColumn returns in a readonly field. The getters hand back those
 * same objects for the life of the instance.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    [ViewId(Zenvidex.Fenvolin.QB.Views.Extensions)]
    [ComVisible(false)]
    public sealed class Extensions : ViewBase
    {
        private readonly SourceColumn _commentColumn;
        private readonly SourceColumn _nameColumn;
        private readonly SourceColumn _identifierColumn;

        /// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
        /// </summary>
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Extensions(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Runs ahead of every AddColumn call in the constructor.
            Zenvidex.Fenvolin.Objects.EmbeddedSchema.ForceTableLoad();

            _commentColumn = AddColumn("Comment", PropertyType.Text);
            _nameColumn = AddColumn("Name", PropertyType.Text);
            // The string handed to AddColumn is "ID" while the field is named _identifierColumn.
            // The public property keeps the "ID" name.
            _identifierColumn = AddColumn("ID", PropertyType.Identifier);
        }

        /// <summary>
        /// Заметка/Описание (источник - Objects.Extensions).
        /// </summary>
        public SourceColumn Comment
        {
            get { return _commentColumn; }
        }

        /// <summary>
        /// Имя файла вложения (источник - Objects.Extensions).
        /// </summary>
        public SourceColumn Name
        {
            get { return _nameColumn; }
        }

        /// <summary>
        /// Идентификатор (источник - Objects.Extensions).
        /// </summary>
        public SourceColumn ID
        {
            get { return _identifierColumn; }
        }
    }
}
