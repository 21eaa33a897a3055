/*
 * Holds the ordered list of detail forms of one MultiForm and reports every add, remove, move and
 * change to a single set of listeners through RaiseEvent. Items are found by index, by Guid or by
 * plug-in form reference, and lookups, activation, unbinding and closing are passed on to the
 * matching DetailForm. The list enumerates itself: GetEnumerator resets a shared position and
 * returns the same instance.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraBars.Docking;
namespace Zenvidex.Fenvolin.Forms
{
	internal class DetailForms : System.Collections.IEnumerable, System.Collections.IEnumerator, IPlugInDetailForms
	{
		#region "Fields"
		/// <summary>
		/// Enumeration cursor shared by every foreach over this instance; -1 is the position before
		/// the first item.
		/// </summary>
		private int pos;
		private readonly ObjectList<IPlugInDetailForm> _items;
		private readonly MultiForm _multiForm;
		private EventHandler<DetailFormsEventArgs> _eventHandler;
		#endregion

		#region "Constructors"
		public DetailForms(MultiForm multiForm)
		{
			pos = -1;
			_multiForm = multiForm;
			_items = new ObjectList<IPlugInDetailForm>();
		}
		#endregion

		#region "Properties" 
		internal MultiForm MultiForm
		{
			get
			{
				return _multiForm;
			}
		}
		public IExtensibleResources ExtensibleResources
		{
			get
			{
				return _multiForm.ExtensibleResources;
			}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			Reset();
			return this;
		}
		public bool MoveNext()
		{
			// Advances first, so from -1 the first call moves to 0 and returns true when at least
			// one item exists.
			return ++pos < _items.Count;
		}
		public void Reset()
		{
			pos = -1;
		}
		public object Current
		{
			get
			{
				return _items[pos];
			}
		}
		#endregion
		#region "IPlugInDetailForms"
		public IPlugInDetailForm Add(string formType, string caption, Guid formId)
		{
			// Ids must be unique, so an existing id makes this throw NotSupportedException.
			if (this[formId] != null)
				throw new System.NotSupportedException(Translate.Key(488));
			// New items dock to the bottom and start hidden, so OpenVisible skips them until they
			// are shown.
			IPlugInDetailForm detailForm = (IPlugInDetailForm) new DetailForm(this, Converter.ToType(formType), System.Windows.Forms.DockStyle.Bottom, false, caption);
			((DetailForm) detailForm).SetFormId(formId);
			_items.Add(detailForm);
			// Add events report the new last index, with -1 as the old index.
			RaiseEvent(DetailFormsEventType.ItemAdded, _items.Count - 1, -1, detailForm.Id);
			return detailForm;
		}
		public IPlugInDetailForm this[int index]
		{
			get
			{
				return _items[index];
			}
		}
		public IPlugInDetailForm this[Guid detailFormID]
		{
			get
			{
				foreach (IPlugInDetailForm detailForm in _items)
				{
					if (detailForm.Id == detailFormID)
						return detailForm;
				}
				return null;
			}
		}
		public int Count
		{
			get
			{
				return _items.Count;
			}
		}
		public void Delete(int index)
		{
			// The id is read before removal because the item is gone afterwards; the form is
			// closed before it leaves the list.
			Guid id = _items[index].Id;
			_items[index].CloseForm();
			_items.Remove(index);
			RaiseEvent(DetailFormsEventType.ItemDeleted, -1, index, id);
		}
		public void Delete(Guid detailFormId)
		{
			int index = -1;
			for (int i = 0; i < _items.Count; i++)
			{
				if (_items[i].Id.CompareTo(detailFormId) == 0)
				{
					index = i;
					break;
				}
			}
			// An unknown id is ignored.
			if (index >= 0)
				Delete(index);
		}
		public void MoveTo(int oldIndex, int newIndex)
		{
			_items.MoveTo(oldIndex, newIndex);
			// The moved item is read at its new index after the move.
			RaiseEvent(DetailFormsEventType.ItemMoved, newIndex, oldIndex, _items[newIndex].Id);
		}
		public event EventHandler<DetailFormsEventArgs> EventHandler
		{
			add
			{
				// Removing the handler before adding it means a delegate is subscribed at most
				// once, however often it is added.
				_eventHandler -= value;
				_eventHandler += value;
			}
			remove
			{
				_eventHandler -= value;
			}
		}
		public bool ActivateDetailForm(IPlugInForm plugInForm)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				IPlugInDetailForm detailForm = _items[i];
				// Matches by reference and acts only on the first matching item.
				if (detailForm.PlugInForm == plugInForm)
				{
					detailForm.ShowForm();
					return true;
				}
			}
			return false;
		}
		public bool UnBindDetailForm(IPlugInForm plugInForm)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				IPlugInDetailForm detailForm = _items[i];
				if (detailForm.PlugInForm == plugInForm)
				{
					detailForm.UnbindForm();
					return true;
				}
			}
			return false;
		}
		public void CloseDetailForm(DockPanel dockPanel)
		{
			// Closes only the first item whose panel matches, and the item stays in the list.
			foreach (DetailForm detailForm in this)
			{
				if (detailForm.DockPanel == dockPanel)
				{
					detailForm.CloseForm();
					return;
				}
			}
		}
		public void SetTheme(IApplicationTheme theme)
		{
			foreach (DetailForm detailForm in this)
			{
				// Items whose form has not been created yet are skipped.
				if (detailForm.PlugInForm != null)
					detailForm.PlugInForm.SetTheme(theme);
			}
		}
		public void OpenVisible()
		{
			for (int i = 0; i < _items.Count; i++)
			{
				IPlugInDetailForm detailForm = _items[i];
				// Shows every item flagged visible, building its form and panel if they do not
				// exist yet.
				if (detailForm.Visible) 
					detailForm.ShowForm();
			}
		}
		#endregion
		#region "Internal"
		internal int IndexOf(DetailForm detailForm)
		{
			return _items.IndexOf(detailForm);
		}
		internal void RaiseEvent(DetailFormsEventType eventType, int newIndex, int oldIndex, Guid itemID)
		{
			if (_eventHandler != null)
				_eventHandler(this, new DetailFormsEventArgs(eventType, newIndex, oldIndex, itemID));
		}
		#endregion
	}
}
