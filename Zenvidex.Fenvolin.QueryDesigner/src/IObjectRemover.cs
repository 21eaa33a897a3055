/*
 * Removal contract pairing a check with an action; each takes one untyped object and returns a
 * bool.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    internal interface IObjectRemover
    {
        bool CanRemoveObject(object obj);
        bool RemoveObject(object obj);
    }
}
