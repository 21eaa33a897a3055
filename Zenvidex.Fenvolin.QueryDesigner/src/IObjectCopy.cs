/*
 * Copy contract with a check and an action; both take the source first, then the target, and
 * return a bool.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    internal interface IObjectCopy
    {
        bool CanCopyObject(object objSource, object objTo);
        bool CopyObject(object objSource, object objTo);

    }
}
