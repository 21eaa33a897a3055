/*
 * Builds option business objects whose properties come from saved plugin settings. When an
 * OptionsProperty is initialised, it reads the PropSaver at its own index in its owner's
 * collection and takes its name, type and default value from it. The owner never reports itself as
 * a new item and raises PostEvent when a post completes.
 */
using System;
using Zenvidex.Fenvolin.Data;
using System.Collections.ObjectModel;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class OptionsBizObject : BizObject
	{
		private Collection<PlugInSettings.PropSaver> _ncp;

		public OptionsBizObject()
			: base()
		{
		}

		/// <summary>
		/// Only this constructor sets the collection, and the parameterless one leaves it null.
		/// </summary>
		internal OptionsBizObject(BizObjectList owner, Collection<PlugInSettings.PropSaver> ncp)
			: base()
		{
			this.SetOwner(owner);
			this._ncp = ncp;
		}

		public override bool IsNewItem
		{
			get { return false; }
		}

		internal PlugInSettings.PropSaver GetPropSaver(int index)
		{
			return this._ncp[index];
		}

		public event EventHandler PostEvent;

		protected override void Posted()
		{
			// Subscribers are notified before the base post handling runs.
			if (this.PostEvent != null) this.PostEvent(this, new EventArgs());
			base.Posted();
		}
	}

	internal class OptionsProperty : BaseOptionsProperty
	{
		#region 标准构造函数

		/// <summary>
		///		构造函数。
		/// </summary>
		public OptionsProperty(BizObject bizObject)
			: base(bizObject)
		{
		}

		/// <summary>
		///		初始化属性。
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			// The owner must be an OptionsBizObject, and Index must lie within its collection's
			// range.
			PlugInSettings.PropSaver info = ((OptionsBizObject)this.Owner).GetPropSaver(this.Index);
			this.InitProperty(info.Name, info.PropType, info.DefaultValue);
		}
		#endregion
	}
}
