/*
 * One row of the custom program file list, exposing its path through a FileName property that
 * is set only while the row is new, before its first save.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    internal class AssemblyFileInfo : BizObject
    {
        private string _filename;
        private StringProperty _fileName;

        /// <summary>
        /// The path is held in a field until InitializeInternal copies it into FileName. Rows
        /// created without a path start with null there.
        /// </summary>
        internal AssemblyFileInfo(AssemblyFileInfos infos, string filename)
           : this(infos)
        {
            this._filename = filename;
        }

        internal AssemblyFileInfo(AssemblyFileInfos infos)
        {
            base.SetOwner(infos);

            this._fileName = new StringProperty(this);
        }

        public AssemblyFileInfo() { }


        protected override void InitializeInternal()
        {
            base.InitializeInternal();

            this._fileName.AsString = this._filename;

        }

        [PropertyAccess(PropertyAccess.Insert)]
        [Description("Fenvolin_Files_FileNameDescription")]
        [Caption("Fenvolin_Name")]
        public StringProperty FileName
        {
            get
            {
                return this._fileName;
            }
        }
    }
}
