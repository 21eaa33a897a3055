/*
 * Describes one conversion coefficient between a source and a target measurement unit, owned by
 * another object. The constructor creates each field property bound to this instance, and the
 * attributes on the getters map them to view columns and mark roles. ID, ObjectID and the two
 * measure IDs are key properties. The measures and the coefficient are required and editable on
 * insert and edit. The notation and name strings are plain mapped columns with no PropertyAccess
 * attribute.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Fenvolin_MeasureConverting_MeasureConverting")]
	[ComVisible(false)]
	public sealed class TranslationCoefficient : BaseObject, ITranslationCoefficient
	{

		#region Object Model

		/// <summary>
		/// Every readonly backing field is created here, so the property getters never return null.
		/// </summary>
		public TranslationCoefficient() : base()
		{
			// objectId holds the owner's identifier. ID itself is supplied by the base class.
			objectId = new IdFieldProperty(this);
			sourceMeasureId = new MeasureLookupProperty(this);
			sourceMeasureNotation = new StringFieldProperty(this);
			sourceMeasureName = new StringFieldProperty(this);
			targetMeasureId = new MeasureLookupProperty(this);
			targetMeasureNotation = new StringFieldProperty(this);
			targetMeasureName = new StringFieldProperty(this);
			coefficient = new FloatFieldProperty(this);
		}

		[Caption("Fenvolin_IDSTRING")]
		[ObjectType(SystemObjectTypes.TranslationCoefficients)]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[IsRequired()]
		[FieldName("ID")]
		[PropertyRole(PropertyRole.ID)]
		[IsKeyProperty()]
		public override IdFieldProperty ID { get { return base.ID; } }

		[Caption("Fenvolin_ObjectID")]
		[ObjectType(SystemObjectTypes.Objects)]
		[Description("Fenvolin_ObjectID")]
		[IsRequired()]
		[BindParam("@ObjectID")]
		[FieldName("ObjectID")]
		[PropertyRole(PropertyRole.OwnerID)]
		[IsKeyProperty()]
		public IdFieldProperty ObjectID { get { return objectId; } }
		readonly IdFieldProperty objectId;

		/// <summary>
		/// The source measure is a lookup whose related columns use the SourceMeasure prefix. As a
		/// key property, together with the target measure and the owner, it identifies the row.
		/// </summary>
		[Caption("Fenvolin_MeasureConverting_SourceMeasureID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Prefix("SourceMeasure")]
		[FieldName("SourceMeasureID")]
		[Description("Fenvolin_MeasureConverting_SourceMeasureIdDescription")]
		[IsRequired()]
		[IsKeyProperty()]
		public MeasureLookupProperty SourceMeasureID { get { return sourceMeasureId; } }
		readonly MeasureLookupProperty sourceMeasureId;

		/// <summary>
		/// Notation and name of the source measure come from the view alongside its ID.
		/// </summary>
		[Caption("Fenvolin_MeasureConverting_SourceNotation")]
		[FieldName("SourceMeasureNotation")]
		[Description("Fenvolin_MeasureConverting_SourceMeasureNotationDescription")]
		public StringFieldProperty SourceMeasureNotation { get { return sourceMeasureNotation; } }
		readonly StringFieldProperty sourceMeasureNotation;

		[Caption("Fenvolin_MeasureConverting_SourceName")]
		[FieldName("SourceMeasureName")]
		[Description("Fenvolin_MeasureConverting_SourceMeasureNameDescription")]
		public StringFieldProperty SourceMeasureName { get { return sourceMeasureName; } }
		readonly StringFieldProperty sourceMeasureName;

		/// <summary>
		/// Mirrors SourceMeasureID for the target side, using the TargetMeasure prefix.
		/// </summary>
		[Caption("Fenvolin_MeasureConverting_TargetMeasureID")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Prefix("TargetMeasure")]
		[FieldName("TargetMeasureID")]
		[Description("Fenvolin_MeasureConverting_TargetMeasureIdDescription")]
		[IsRequired()]
		[IsKeyProperty()]
		public MeasureLookupProperty TargetMeasureID { get { return targetMeasureId; } }
		readonly MeasureLookupProperty targetMeasureId;

		[Caption("Fenvolin_MeasureConverting_TargetNotation")]
		[FieldName("TargetMeasureNotation")]
		[Description("Fenvolin_MeasureConverting_TargetMeasureNotationDescription")]
		public StringFieldProperty TargetMeasureNotation { get { return targetMeasureNotation; } }
		readonly StringFieldProperty targetMeasureNotation;

		[Caption("Fenvolin_MeasureConverting_TargetName")]
		[FieldName("TargetMeasureName")]
		[Description("Fenvolin_MeasureConverting_TargetMeasureNameDescription")]
		public StringFieldProperty TargetMeasureName { get { return targetMeasureName; } }
		readonly StringFieldProperty targetMeasureName;

		/// <summary>
		/// The factor linking the source and target units is stored as a floating-point value and
		/// must be filled in.
		/// </summary>
		[Caption("Fenvolin_MeasureConverting_ConvertingsCoefficient")]
		[FieldName("Coefficient")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_MeasureConverting_ConvertingsCoefficientDescription")]
		[IsRequired()]
		public FloatFieldProperty Coefficient { get { return coefficient; } }
		readonly FloatFieldProperty coefficient;

		#endregion

	}
}
