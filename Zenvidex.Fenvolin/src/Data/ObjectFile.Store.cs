/*
 * Moving an ObjectFile's content between the database and disk. The row only shows a file of its
 * owner, so the move is done by that file in the owner's Files list, and this list is then read
 * again.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    public sealed partial class ObjectFile
    {
        public void StoreAsExternalFile(string fileName)
        {
            FileOfOwner().StoreAsExternalFile(fileName);
            Owner.Refresh();
        }

        public void StoreInDatabase()
        {
            FileOfOwner().StoreInDatabase();
            Owner.Refresh();
        }

        private File FileOfOwner()
        {
            Files files = Application.General.Files(OwnerID.AsLongInt);
            for (int i = 0; i < files.Count; i++)
                if (files[i].ID.AsLongInt == ID.AsLongInt)
                    return files[i];
            throw new NotSupportedException();
        }
    }
}
