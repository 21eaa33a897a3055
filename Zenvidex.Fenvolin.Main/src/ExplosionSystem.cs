/*
 * Loads and copies component data for cancelling inheritance. Each public getter returns a
 * BizObjectList for an owner or component id. When usingSource is true it builds a dedicated list
 * class directly, and otherwise it goes through app.General. Any id of zero or below gives null.
 * CancelInheritance walks the given components. For each one that names a source component, it can
 * first copy that source's empty header fields, parameters, linked files, linked objects and
 * collections, save all of it in one SaveAll call, and only then call the component's own
 * CancelInheritance.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main.Explosion;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main
{
	public static class ExplosionSystem
	{
		/// <summary>
		/// usingSource picks the loader: true builds a Files list for ownerId, false asks
		/// app.General.Files. Both results are returned as the common BizObjectList base, and the
		/// other getters below follow the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetFiles(
			Application app
		,	long        ownerId
		,	bool        usingSource
		)	{
			if(ownerId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.Files(app, ownerId)
					:	app.General.Files(ownerId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetLinkedComponentCollections(
			Application app
		,	long        ownerId
		,	bool        usingSource
		)	{
			if(ownerId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.LinkedComponentCollections(app, ownerId)
					:	app.General.LinkedComponentCollections(ownerId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetLinkedObjects(
			Application app
		,	long        ownerId
		,	bool        usingSource
		)	{
			if(ownerId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.LinkedObjects(app, ownerId)
					:	app.General.LinkedObjects(ownerId);
		}

		/// <summary>
		/// The source path passes ownerId with -1 as the third argument, while GetSingleComponent
		/// passes -1 and the component id. This lets one Components constructor serve both a load
		/// by owner and a load by id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetComponents(
			Application app
		,	long        ownerId
		,	bool        usingSource
		)	{
			if(ownerId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.Components(app, ownerId, -1)
					:	app.General.Components(ownerId);
		}

		/// <summary>
		/// Without the source path, the result of GetObjectByID is returned as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetSingleComponent(
			Application app
		,	long        componentId
		,	bool        usingSource
		)	{
			if(componentId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.Components(app, -1, componentId)
					:	app.General.GetObjectByID(componentId);
		}

		/// <summary>
		/// There is no usingSource choice here; the list class is always built directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetComponentInheritance(
			Application app
		,	long        componentId
		)	{
			if(componentId <= 0)
				return null;

			return	new ComponentInheritance(app, componentId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetInheritedComponents(
			Application app
		,	long        componentId
		)	{
			if(componentId <= 0)
				return null;

			return	new InheritedComponents(app, componentId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetParameters(
			Application app
		,	long        ownerId
		,	bool        usingSource
		)	{
			if(ownerId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.ObjectParameters(app, ownerId)
					:	app.General.ObjectParameters(ownerId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BizObjectList GetLinkedFiles(
			Application app
		,	long        ownerId
		,	bool        usingSource
		)	{
			if(ownerId <= 0)
				return null;

			return	usingSource ?
						(BizObjectList)new Explosion.LinkedFiles(app, ownerId)
					:	app.General.LinkedFiles(ownerId);
		}

		/// <summary>
		/// Appends one new item per source parameter to the target's current parameter list,
		/// copying parameter id, value, range and comment. It returns the list unsaved, because
		/// saving is left to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static BizObjectList GetSourceParametersCopy(Application app, long sourceComponentId, long targetComponentId)
		{
			var	source = GetParameters(app, sourceComponentId, true);
			var	result = app.General.ObjectParameters(targetComponentId);
			// Maps each source parameter's key to the ID of its copy, so a child row points at the
			// copied parent and not at the source one. A parent must come before its children in
			// source; otherwise the lookup in the loop throws KeyNotFoundException.
			var	map    = new Dictionary<long, long>(source.Count);

			result.QuickMode = false;
			try
			{
				for(int i = 0; i < source.Count; i++)
				{
					var src  = source[i];
					var item = result.AddNew();

					if(!src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52956)].IsNull)
						item.ParentID.AsLongInt = map[src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52956)].AsLongInt];

					item.ParameterID   .AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(26680)].AsLongInt;
					item.ParameterValue.Value     = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(25926)].Value;
					// ParamType is read from the new item after ParameterID has been set. Min and
					// max are copied except when it equals this one value.
					if(item.ParamType.AsString != j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(26062))
					{
						item.MinParameterValue.Value = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(25958)].Value;
						item.MaxParameterValue.Value = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(25996)].Value;
					}
					item.Comment.Value = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)].Value;

					// The new ID is recorded right after the item is filled, so later rows in the
					// loop can find it as their parent.
					map.Add(src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)].AsLongInt, item.ID.AsLongInt);
				}
			}
			finally
			{
				result.QuickMode = false;
			}

			return result;
		}

		/// <summary>
		/// Like the parameter copy but flat: each source link adds an item with the same object id,
		/// link type and comment, and no ids are remapped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static BizObjectList GetSourceLinkedObjectsCopy(Application app, long sourceComponentId, long targetComponentId)
		{
			var	source = GetLinkedObjects(app, sourceComponentId, true);
			var	result = app.General.LinkedObjects(targetComponentId);

			// QuickMode stays on only during the loop. The finally block returns the list to
			// normal mode even if a copy step throws.
			result.QuickMode = true;
			try
			{
				for(int i = 0; i < source.Count; i++)
				{
					var src  = source[i];
					var item = result.AddNew();

					item.ObjectID  .AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(5300)].AsLongInt;
					item.LinkTypeID.AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10176)].AsLongInt;
					item.Comment   .AsString  = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)].AsString;
				}
			}
			finally
			{
				result.QuickMode = false;
			}

			return result;
		}

		/// <summary>
		/// Only the file id and link type are copied; linked files carry no comment here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static BizObjectList GetSourceLinkedFilesCopy(Application app, long sourceComponentId, long targetComponentId)
		{
			var	source = GetLinkedFiles(app, sourceComponentId, true);
			var	result = app.General.LinkedFiles(targetComponentId);

			result.QuickMode = true;
			try
			{
				for(int i = 0; i < source.Count; i++)
				{
					var src  = source[i];
					var item = result.AddNew();

					item.FileID    .AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(30212)].AsLongInt;
					item.LinkTypeID.AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10176)].AsLongInt;
				}
			}
			finally
			{
				result.QuickMode = false;
			}

			return result;
		}

		/// <summary>
		/// Copies collection id, link type and comment for each linked collection of the source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static BizObjectList GetSourceLinkedCollectionsCopy(Application app, long sourceComponentId, long targetComponentId)
		{
			var	source = GetLinkedComponentCollections(app, sourceComponentId, true);
			var	result = app.General.LinkedComponentCollections(targetComponentId);

			result.QuickMode = true;
			try
			{
				for(int i = 0; i < source.Count; i++)
				{
					var src  = source[i];
					var item = result.AddNew();

					item.CollectionID.AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(30468)].AsLongInt;
					item.LinkTypeID  .AsLongInt = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10176)].AsLongInt;
					item.Comment     .AsString  = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)].AsString;
				}
			}
			finally
			{
				result.QuickMode = false;
			}

			return result;
		}

		/// <summary>
		/// With keepDetails false, no copying is done and only the component's own
		/// CancelInheritance runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CancelInheritance(Application app, BizObject component, bool keepDetails)
		{
			if(keepDetails)
			{
				// The source component's id comes from a field of the component and is loaded
				// through the source path.
				var	source = GetSingleComponent(app, component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40554)].AsLongInt, true);
				// If no source is found, nothing is copied, but inheritance is still cancelled at
				// the end.
				if(source.Count > 0)
				{
					var src = source[0];

					// Each of these three fields is taken from the source only when the
					// component's own value is null, so values already set on the component are
					// kept.
					if(component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9320)].IsNull)
						component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9320)].Value = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9320)].Value;
					if(component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)].IsNull)
						component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)].Value = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4912)].Value;
					if(component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10200)].IsNull)
						component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10200)].Value = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10200)].Value;

					// Both ids come from the same key field; every copy below goes from sourceID
					// into destID.
					var destID = component[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)].AsLongInt;
					var sourceID = src[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22)].AsLongInt;

					var parameters = GetSourceParametersCopy(
											app
										,	sourceID
										,	destID
										);
					var files      = GetSourceLinkedFilesCopy(
											app
										,	sourceID
										,	destID
										);
					var objects    = GetSourceLinkedObjectsCopy(
											app
										,	sourceID
										,	destID
										);
					var collections = GetSourceLinkedCollectionsCopy(
											app
										,	sourceID
										,	destID
										);
					// All five objects go into one SaveAll call, so the component and its copied
					// details are saved together.
					app.SaveAll(component, parameters, files, objects, collections);
				}
			}

			((IComponent)component).CancelInheritance();
		}

		/// <summary>
		/// A null array returns at once. Components whose source-id field is null are skipped, and
		/// the rest are handled one at a time in array order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CancelInheritance(Application app, BizObject[] components, bool keepDetails)
		{
			if(components == null)
				return;

			for(int i = 0; i < components.Length; i++)
				if(!components[i][j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40554)].IsNull)
					CancelInheritance(app, components[i], keepDetails);
		}
	}
}
