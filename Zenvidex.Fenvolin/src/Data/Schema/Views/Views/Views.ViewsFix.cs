/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace Zenvidex.Fenvolin.Data.Schema.Views.Views;

internal class ViewsFixExtensions
{
    
}
