/*
 * A lookup edit field for files whose chooser takes the user through four dialogs in turn: a
 * nomenclature, then a component collection of it, then a component of that collection, then a
 * file of that component. Each step passes the master key of the accepted item into the next
 * dialog's parameters. At every step, -1 stands for a cancel or an empty selection, so the chain
 * stops there and the bound Property is left unchanged.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Data.ObjectType(Data.SystemObjectTypes.Files)]
	public class FileLookupCtrl : Forms.LookupEditCtrl
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileLookupCtrl()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ChooseNewBizObject()
		{
			// Nested calls run from the inside out, so the nomenclature dialog opens first.
			ChooseFile(GetComponentId(GetComponentCollectionId(GetNomenclatureId())));
		}

		/// <summary>
		/// Casts the owner form's ExtensibleApplication. Dialogs are then taken from it by the type
		/// name of each form class.
		/// </summary>
		private IExtensibleForms ExtensibleForms
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				return (IExtensibleForms)OwnerForm.ExtensibleApplication;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetNomenclatureId()
		{
			// No parameters are passed, so this first dialog is not filtered.
			IPlugInForm p = ExtensibleForms.GetForm(typeof(NomenclatureForm).ToString(), true);
			p.OpenForm(null);
			if (p.ShowDialog() == PlugInFormShowResult.Ok)
			{
				BizObject i = ((IPlugInDataForm)p).CurrentItem;
				if (i != null)
				{
					return i[Data.PropertyRole.ID].AsLongInt;
				}
			}
			// Returns -1 when the dialog is not accepted or has no current item.
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetComponentCollectionId(long priteriaId)
		{
			// Skipping the dialog here is what lets an earlier cancel end the chain.
			if (priteriaId == -1)
			{
				return -1;
			}
			IPlugInForm p = ExtensibleForms.GetForm(typeof(OwnedComponentCollectionsGridForm).ToString(), true);
			IPlugInFormParams o = new PlugInFormParams();
			// The nomenclature id is passed under the same key that ChooseFile uses for its owner
			// id.
			o[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704)].AsLongInt = priteriaId;
			p.OpenForm(o);
			if (p.ShowDialog() == PlugInFormShowResult.Ok)
			{
				BizObject i = ((IPlugInDataForm)p).CurrentItem;
				if (i != null)
				{
					return i[Data.PropertyRole.ID].AsLongInt;
				}
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetComponentId(long collectionId)
		{
			if (collectionId == -1)
			{
				return -1;
			}
			IPlugInForm p = ExtensibleForms.GetForm(typeof(ComponentsForm).ToString(), true);
			IPlugInFormParams o = new PlugInFormParams();
			o[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(30468)].AsLongInt = collectionId;
			p.OpenForm(o);
			if (p.ShowDialog() == PlugInFormShowResult.Ok)
			{
				BizObject i = ((IPlugInDataForm)p).CurrentItem;
				if (i != null)
				{
					return i[Data.PropertyRole.ID].AsLongInt;
				}
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChooseFile(long ownerId)
		{
			if (ownerId == -1)
			{
				return ;
			}
			IPlugInForm p = (IPlugInForm)ExtensibleForms.GetForm(typeof(FileForm).ToString(), true);
			IPlugInFormParams o = new PlugInFormParams();
			o[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7704)].AsLongInt = ownerId;
			p.OpenForm(o);
			if (p.ShowDialog() == PlugInFormShowResult.Ok)
			{
				BizObject i = ((IPlugInDataForm)p).CurrentItem;
				if (i != null)
				{
					// Only the chosen file's master key is written, and only when the file dialog
					// is accepted with a current item.
					Property.AsLongInt = i[Data.PropertyRole.ID].AsLongInt;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
