/*
 * Holds the state a drag handler reads about where a drag happens: the current record, its list,
 * the plug-in form and focused control, the data and extensible applications, and whether disabled
 * handlers may accept. Clear resets only the per-drag fields and keeps both applications and the
 * flag, and Clone makes a shallow copy.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	public class DragContext : IDragContext
	{
		private bool _acceptAllMethods;

		private BizObject _currentItem;

		private BizObjectList _dataSource;

		private IExtensibleApplication _extApp;

		private Control _focusedControl;

		private IPlugInForm _plugInForm;

		public BizObject CurrentItem
		{
			get
			{
				return this._currentItem;
			}
			set
			{
				this._currentItem = value;
			}
		}

		public BizObjectList DataSource
		{
			get
			{
				return this._dataSource;
			}
			set
			{
				this._dataSource = value;
			}
		}

		public IPlugInForm PlugInForm
		{
			get
			{
				return this._plugInForm;
			}
			set
			{
				this._plugInForm = value;
			}
		}

		public Control FocusedControl
		{
			get
			{
				return this._focusedControl;
			}
			set
			{
				this._focusedControl = value;
			}
		}

		public void Clear()
		{
			this._currentItem = null;
			this._dataSource = null;
			this._focusedControl = null;
			this._plugInForm = null;
		}

		private Zenvidex.Fenvolin.Data.Application _dataApp;

		public Zenvidex.Fenvolin.Data.Application DataApplication
		{
			get
			{
				return this._dataApp;
			}
			set
			{
				this._dataApp = value;
			}
		}

		public IExtensibleApplication ExtApplication
		{
			get
			{
				return this._extApp;
			}
			set
			{
				this._extApp = value;
			}
		}

		/// <summary>
		/// When true, DragMethodProxy.Accept skips its Enabled check, so disabled handlers are
		/// still asked, while handlers whose Accept once threw stay excluded.
		/// </summary>
		public bool AcceptAllMethods
		{
			get
			{
				return this._acceptAllMethods;
			}
			set
			{
				this._acceptAllMethods = value;
			}
		}

		/// <summary>
		/// Both contexts point at the same objects; only later field assignments stay separate
		/// between the copies.
		/// </summary>
		public IDragContext Clone()
		{
			return new DragContext()
			{
				_acceptAllMethods = this._acceptAllMethods,
				_currentItem = this._currentItem,
				_dataSource = this._dataSource,
				_extApp = this._extApp,
				_focusedControl = this._focusedControl,
				_plugInForm = this._plugInForm,
				_dataApp = this._dataApp
			};
		}
	}
}
