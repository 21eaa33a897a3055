/*
 * Catalog of unit-of-measure types holding Measure entries, bound by attributes to the Measures
 * object type and data source view; its only behaviour is to set its own insert and update SQL
 * after the base Created has run, so these values replace whatever the base left.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Справочник "Типы ед изм".
    /// </summary>
    [ObjectType(SystemObjectTypes.Measures)]
    [DataSource(Zenvidex.Fenvolin.QB.Views.Measures)]
    [Caption("Vogbit_Measures_Measures")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Measures : NamedMultiArrangedObjects<Measure>, IMeasures
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            InsertSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(137414);
            UpdateSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(137540);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Measures()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }
    }
}
