/*
 * Declares the abstract plug-in form base for file objects, along with the detail form that edits
 * a single file. The detail form is paired with FilesGridForm as its master and takes an Int64
 * OwnerID parameter. Both constructors only hand the application to their base.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectTypeAttribute(SystemObjectTypes.Files)]
	[ObjectPlugInFormAttribute(ObjectPlugInFormStyle.MultiArranged)]
	[LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File32")]
	[IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File")]
	public abstract class BaseFilesForm : ObjectPlugInForm
	{
		protected BaseFilesForm(IExtensibleApplication app) : 
			base(app)
		{
		}
	}

	/// <summary>
	/// FilesGridForm opens this form for editing by setting it as its EditFormType in
	/// InitializeColumns.
	/// </summary>
	[MasterFormAttribute(typeof(FilesGridForm))]
	[DetailFormAttribute]
	[DetailFormParameterAttribute("OwnerID", PropertyType.LongInt)]
	[CaptionAttribute("Fenvolin_Main_FilesForm_Files")]
	[IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File")]
	[LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File32")]
	public class FilesForm : BaseFilesForm
	{
		public FilesForm(IExtensibleApplication app) : base(app)
		{
		}
	}
}
