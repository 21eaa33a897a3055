/*
 * Shows a table as a node captioned with its ToString text and passes its column collection on. It
 * also accepts types derived from TableBase.
 */
using System;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class TableBaseUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj) 
        {
            var table = (TableBase) obj;

            SetCaption(table.ToString());

            UpdateObject(table.Columns);
        }

        /// <summary>
        /// IsSubclassOf returns false for TableBase itself, so only types strictly derived from it
        /// are accepted.
        /// </summary>
        public override bool CanAcceptType(Type type)
        {
            return type.IsSubclassOf(typeof(TableBase));
        }
    }
}
