/*
 * Lookup editor for component collections: it opens ComponentCollectionsForm as its picker and
 * passes NomenclatureID to that form as the OwnerID parameter. It stays read-only until
 * NomenclatureID is given a value other than -1.
 */
using System.ComponentModel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Summary description for ComponentCollectionLookupCtrl.
	/// </summary>
	[ObjectType(SystemObjectTypes.ComponentCollections)]
	public class ComponentCollectionLookupCtrl : LookupEditCtrl
	{
		/// <summary>
		/// Backing value for NomenclatureID; the constructor sets it to -1, which ReadOnly treats
		/// as having no owner.
		/// </summary>
		private long dd;

		private IContainer components = null;

		/// <summary>
		/// Инициализирует новый экземпляр класса ComponentCollectionLookupCtrl.
		/// Используется конструктором Windows Forms для инициализации.
		/// </summary>
		public ComponentCollectionLookupCtrl() : base()
		{
			this.dd = -1L;
			this.InitializeComponent();
		}

		protected override void InitializeLookup()
		{
			base.InitializeLookup();
			this.LookupFormType = typeof(OwnedComponentCollectionsForm).ToString();
		}

		public long NomenclatureID
		{
			get
			{
				return this.dd;
			}
			set
			{
				this.dd = value;
			}
		}

		protected override void PrepareFormParams(IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);
			// The picker receives the id as OwnerID, so NomenclatureID must be set before the
			// lookup opens to decide which collections it lists.
			formParams["OwnerID"].AsLongInt = this.NomenclatureID;
		}

		public override string DisplayText
		{
			get
			{
				return base.AdvancedDisplayText;
			}
		}

		protected override string DynamicCaption
		{
			get
			{
				return TranslateHelper.GetValue("Fenvolin_Main_ComponentCollections");
			}
		}

		public override bool ReadOnly
		{
			get
			{
				// Setting ReadOnly to false does not unlock the editor while NomenclatureID is
				// still -1, because the getter ORs that check with the stored flag.
				return (this.NomenclatureID == -1L) || base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// ComponentCollectionLookupCtrl
			// 
		}
		#endregion
	}
}
