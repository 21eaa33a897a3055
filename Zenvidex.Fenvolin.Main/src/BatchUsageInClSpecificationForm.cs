/*
 * Object plug-in form for calculated document specifications that shows where a nomenclature batch
 * is used. It names BatchUsageInClSpecificationGridForm as its master view and takes
 * NomenclatureBatchID as its detail parameter.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    #region class BatchUsageInCalculatedDocumentSpecificationForm
    /// <summary>
    /// Свойства расчетного состава партии.
    /// </summary>
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32")]
    [Caption("Fenvolin_Main_SNUsageInClSpecificationForm_UsageInCalculatedDocumentSpecificationItems")]
    [MasterForm(typeof(BatchUsageInClSpecificationGridForm))]
    [DetailForm]
    [DetailFormParameter("NomenclatureBatchID", PropertyType.LongInt)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [ObjectType(SystemObjectTypes.CalculatedSpecification)]
    public class BatchUsageInClSpecificationForm : ObjectPlugInForm
    {
        /// <summary>
        /// The constructor only hands the application to ObjectPlugInForm; the class adds nothing
        /// beyond what its attributes declare.
        /// </summary>
        public BatchUsageInClSpecificationForm(IExtensibleApplication application)
            : base(application)
        {
            
        }
    }

    #endregion class BatchUsageInCalculatedDocumentSpecificationForm
}
