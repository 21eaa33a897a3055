/*
 * Lets an object that belongs to several folders drop one folder link without being deleted. It
 * also makes new objects start in the folder their list is showing. Both depend on the owning
 * list's CurrentFolderId being positive.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public abstract class MultiArrangedObject : ArrangedObject, IMultiArrangedObject
    {
        /// <summary>
        /// This does nothing when the owner's CurrentFolderId is 0 or less. If the owner does not
        /// implement the interfaces, the casts throw InvalidCastException.
        /// </summary>
        public virtual void DeleteReference()
        {
            if (((IMultiArrangedObjects)this.Owner).CurrentFolderId > 0)
            {
                IMultiArrangedObjectsInternals mul = (IMultiArrangedObjectsInternals)this.Owner;
                try
                {
                    // The owner's DeleteSQL is switched to the reference form for this row's
                    // FolderId just for this delete. The finally block restores the normal form
                    // even if Delete throws.
                    mul.SetDeleteSQL(true, this["FolderId"].AsLongInt);

                    this.Delete();
                }
                finally
                {
                    mul.SetDeleteSQL(false, -1);
                }
            }
        }

        /// <summary>
        /// A new item created in a list that shows a folder with a positive ID gets that folder's
        /// ID written directly into its FolderId field.
        /// </summary>
        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            IMultiArrangedObjects mo = this.Owner as IMultiArrangedObjects;
            if (mo != null && this.IsNewItem && mo.CurrentFolderId > 0)
            {
                this["FolderId"].DirectValue = mo.CurrentFolderId;
            }
        }

    }
}
