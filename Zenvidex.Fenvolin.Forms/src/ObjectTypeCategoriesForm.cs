/*
 * Dialog with a category grid as its master form, used through SelectCategory to let the user pick
 * a category of one object type. SelectCategory opens the form with that type, shows it modally
 * and returns the ID of the current Category, or -1 when no form is obtained, the dialog is
 * cancelled or nothing is current.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    [MasterForm(typeof(ObjectTypeCategoriesGrid))]
    [Caption("Fenvolin_Forms_Categories")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ChooseCategory")]
    class ObjectTypeCategoriesForm : PlugInForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectTypeCategoriesForm(IExtensibleApplication app) : base(app)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long SelectCategory(SystemObjectTypes objectType, IExtensibleApplication app)
        {
            ObjectTypeCategoriesForm form = (ObjectTypeCategoriesForm)((IExtensibleForms)app).GetForm(typeof(ObjectTypeCategoriesForm).ToString(), true);
            if (form != null)
            {
                PlugInFormParams p = new PlugInFormParams();
                p["ObjectType"].AsLongInt = (long)objectType;

                form.OpenForm(p);
                // Runs after OpenForm, which has already received the requested type through p.
                form.MasterForm.FormParams["ObjectType"].AsLongInt = (long)objectType;

                if (form.ShowDialog() != PlugInFormShowResult.Cancel)
                {
                    if (form.CurrentItem != null)
                    {
                        return (form.CurrentItem as Category).ID.AsLongInt;
                    }
                }
                return -1;
            }
            return -1;
        }
    }
}
