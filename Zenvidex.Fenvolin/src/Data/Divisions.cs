/*
 * Defines the division entity and its list. Division takes its named, arranged data from
 * NamedMultiArrangedObject and adds only a Comment field. It re-declares ID and Notation only to
 * attach its own attributes. Divisions exposes the Comment column definition and, once created,
 * sets the insert and update SQL that write divisions to SysDivisions.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [Caption("Fenvolin_ResidenceTypeFieldProperty_Division")]
    public sealed class Division : NamedMultiArrangedObject, IDivision
    {
        private readonly StringFieldProperty _comment;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Division() : base()
        {
            _comment = new StringFieldProperty(this);
        }

        [FieldName("ID")]
		[ObjectType(SystemObjectTypes.Divisions)]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[IsRequired]
        public override IdFieldProperty ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{ return base.ID; }
        }

        [PropertyRole(PropertyRole.Notation)]
        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_MultiClassifiedObjects_ObjectNotationDescription")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("Notation")]
        public override StringFieldProperty Notation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return base.Notation;}
        }
        
        [FieldName("Comment")]
        [Caption("Fenvolin_Comment")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_Comment")]
        public StringFieldProperty Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{ return _comment; }
        }
    }

    [ComVisible(false)]
    [ObjectType(SystemObjectTypes.Divisions)]
    [Caption("Fenvolin_Divisions_Divisions")]
    [DataSource(Zenvidex.Fenvolin.QB.Views.Divisions)]
    public sealed class Divisions : NamedMultiArrangedObjects<Division>, IDivisions
    {
        public PropertyDef Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["Comment"];}
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            // base.Created runs first, so the two SQL strings assigned after it replace any values
            // it set for them.
            base.Created();
            // Notation is not written directly: the passed @Notation goes through GET_NOTATION
            // together with @ObjectId, and the stored value is whatever that function returns.
            InsertSQL     = "INSERT INTO SysDivisions (ObjectId, Notation, Comment, ObjectTypeName) VALUES (@ObjectId, GET_NOTATION(@ObjectId, @Notation), @Comment, @ObjectTypeName)";
            // The update takes no parameters. Each column is copied from the SysObjects row whose
            // ObjectId matches the SysDivisions row, so this statement writes only values already
            // stored in SysObjects.
            UpdateSQL     = "UPDATE SysDivisions SET Notation = (SELECT Notation FROM ONLY SysObjects WHERE SysObjects.ObjectId = SysDivisions.ObjectId), " +
                                                    "Comment = (SELECT Comment FROM ONLY SysObjects WHERE SysObjects.ObjectId = SysDivisions.ObjectId), " +
                                                    "ObjectTypeName = (SELECT ObjectTypeName FROM ONLY SysObjects WHERE SysObjects.ObjectId = SysDivisions.ObjectId) ";
        }
    }
}
