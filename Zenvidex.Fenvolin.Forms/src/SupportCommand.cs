/*
 * Declares an empty public class with no members or behavior.
 */
namespace Zenvidex.Fenvolin.Forms
{
   
    public class SupportCommand
    {
    }
}
