/*
 * Catalog of document approval states, a NamedMultiArrangedObjects collection of Status entries
 * bound by attributes to the Statuses object type and data source view. It exposes property
 * definitions for the two fields Status adds and sets its own insert and update SQL when created.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Справочник "Состояния согласования документов".
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ObjectType(SystemObjectTypes.Statuses)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.Statuses)]
    [Caption("Vogbit_WorkflowStates_DocflowStates")]
    public sealed class Statuses : NamedMultiArrangedObjects<Status>, IStatuses
    {
        public PropertyDef SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Looked up by name in PropertyDefs on every read; nothing is cached.
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32996)];
            }
        }

        public PropertyDef UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34800)];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            // Assigned after base.Created(), so these statements replace whatever the base call
            // left in InsertSQL and UpdateSQL.
            InsertSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(137128);
            UpdateSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(137270);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Statuses()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }
    }
}
