/*
 * Declares an insert operation that Do runs, with an untyped owner object set through SetOwner.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    internal interface IInsertObject
    {
        void Do();
        void SetOwner(object obj);
    }
}
