/*
 * Loads and edits the conversion coefficients that belong to one owner object. Created assigns
 * insert, update and delete statements from resources. BuildQuery always filters the view by the
 * owner ID parameter, and CanInsert permits new rows only when that parameter is positive, so an
 * unset owner (the default -1) gives no new rows. The PropertyDef getters look up column
 * definitions by resource keys.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Fenvolin_MeasureConverting_MeasureConvertings")]
	[DataSource(Views.TranslationCoefficients)]
	[Param("ObjectID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[ComVisible(false)]
	public sealed class TranslationCoefficients : BaseObjectList<TranslationCoefficient>, ITranslationCoefficients
	{

		#region List Model

		protected override void Created()
		{
			base.Created();
			// All three modifying statements are fetched once, after base setup.
			InsertSQL=Res.GetString(123962);
			UpdateSQL=Res.GetString(124190);
			DeleteSQL=Res.GetString(124418);
		}
		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectQuery query = SelectSqlQuery.FirstQuery;
			QB.Schema.Views.TranslationCoefficients tTranslations = (QB.Schema.Views.TranslationCoefficients)query.From[DataSourceAlias()];
			// The owner parameter is added as an Identifier on every query, with no -1 shortcut as
			// in other lists. The filter is therefore never skipped.
			QueryParameter pOwnerID = SelectSqlQuery.Parameters.Add(Res.GetString(33236), PropertyType.Identifier);
			
			query.Where.EqualTo(tTranslations.ObjectID, pOwnerID);
		}
		/// <summary>
		/// A coefficient needs an owner. Example: the default -1 or 0 yields false.
		/// </summary>
		public override bool CanInsert { get { return base.CanInsert && Params[Res.GetString(33236)].AsLongInt > 0; } }

		public PropertyDef ObjectID
		{
			// Each getter indexes PropertyDefs by a resource-provided key, so the result depends
			// on that key matching a defined column.
			get {return PropertyDefs[Res.GetString(33236)];}
		}

		public PropertyDef SourceMeasureID
		{
			get {return PropertyDefs[Res.GetString(42108)];}
		}

		public PropertyDef TargetMeasureID
		{
			get {return PropertyDefs[Res.GetString(42226)];}
		}

		public PropertyDef SourceMeasureNotation
		{
			get {return PropertyDefs[Res.GetString(42180)];}
		}

		public PropertyDef SourceMeasureName
		{
			get {return PropertyDefs[Res.GetString(42142)];}
		}

		public PropertyDef TargetMeasureNotation
		{
			get {return PropertyDefs[Res.GetString(42298)];}
		}

		public PropertyDef TargetMeasureName
		{
			get {return PropertyDefs[Res.GetString(42260)];}
		}

		public PropertyDef Coefficient
		{
			get {return PropertyDefs[Res.GetString(42344)];}
		}
		#endregion

		public TranslationCoefficients()
		{
		}
	}
}
