/*
 * A select query nested inside another, which holds its parent and reaches its owning union
 * through that parent. It also works out the CteQueryDef it belongs to: a nested subquery takes
 * its parent's, and a direct child of a CteQueryDef takes that parent. When that def exists, each
 * source added is also checked against the CTE definition. When loading from XML, the
 * parameterless constructor leaves the parent unset until FromXml reads it and runs the same
 * setup.
 */
using System.Data;

using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	public abstract class SubQuery : SelectQueryBase
	{
		#region Fields

		private SelectQueryBase _parent;
		private CteQueryDef _ownerDef;

		#endregion

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SubQuery(SelectQueryBase parent)
		{
			InitialiseSubQuery(parent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SubQuery(SelectQueryBase parentClone, bool cloning) : base(cloning)
		{
			InitialiseSubQuery(parentClone);
		}

		/// <summary>
		/// Reads the parent's OwnerDef, so a subquery parent must be set up before its children;
		/// every level of nesting then shares one CteQueryDef.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitialiseSubQuery(SelectQueryBase parent)
		{
			_parent = parent;
		    SubQuery subQueryBase = _parent as SubQuery;
		    if (subQueryBase != null)
		        _ownerDef = subQueryBase.OwnerDef;
		    else
		        _ownerDef = _parent as CteQueryDef;
		}
		#endregion

		#region Public Properties

		public SelectQueryBase Parent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _parent; 
			}
		}

		public override SelectQueryUnion Owner
		{
			// Has no field of its own and always delegates to the parent, so it needs _parent to
			// be set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _parent.Owner; }
		}

		public bool IsInCteQueryDef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ownerDef != null; }
		}

		internal CteQueryDef OwnerDef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ownerDef; }
		}

		#endregion

		#region QueryNode overrides

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void OnSourceValidate(SourceBase source)
		{
			base.OnSourceValidate(source);

			// Runs after the base check, so a source must pass the general rules before the CTE
			// rules apply.
			if (IsInCteQueryDef) 
				this.OwnerDef.ValidateCteQueryDefSource(source, true);
		}

		#endregion

		#region XmlSerialization

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal new void ToXml(XmlInfo info)
		{
			// Parent is written before the base data, and FromXml reads it back in the same order.
			info.AddValue(_parent, "Parent");
			base.ToXml(info);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SubQuery() {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal new void FromXml(XmlInfo info)
		{
			_parent = (SelectQueryBase)info.GetValue("Parent");
			// Rebuilds _ownerDef from the loaded parent, because the CTE link itself is not
			// stored.
			InitialiseSubQuery(_parent);
			base.FromXml(info);
		}
		#endregion
	}
}
