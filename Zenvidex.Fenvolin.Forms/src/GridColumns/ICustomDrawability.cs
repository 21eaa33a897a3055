/*
 * Declares a read-write custom-draw flag for grid column types to implement.
 */
namespace Zenvidex.Fenvolin.Forms.GridColumns
{
    internal interface ICustomDrawability
    {
        bool CustomDraw
        {
            get;
            set;
        }
    }
}
