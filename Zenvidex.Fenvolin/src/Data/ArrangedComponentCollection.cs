/*
 * Describes component collections through two types. The item type keeps its key fields editable
 * only while it is new. The list type exposes named property definitions and the insert, update
 * and delete SQL used to save items. Each PropertyDef getter indexes PropertyDefs with a key
 * string from StringCipher.Decrypt, so those definitions must already be registered under that key
 * when a getter runs. The SQL texts are set during Created, after the base setup.
 */
namespace Zenvidex.Fenvolin.Data
{
    using Zenvidex.Fenvolin.QB;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComVisible(false)]
    public sealed class ArrangedComponentCollection : BaseComponentCollection
    {
        /// <summary>
        /// For NomenclatureID and ID the answer is IsNewItem alone, and the incoming allow flag is
        /// ignored. So both fields can be edited while the item is new and are locked once it is
        /// not. Every other property goes to the base implementation together with allow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            if (prop == this.NomenclatureID || prop == this.ID)
            {
                return this.IsNewItem;
            }

            return base.InternalPropAllowEdit(prop, allow);
        }
    }

    /// <summary>
    /// Collection list bound to Views.ComponentCollections. Its getters expose property definitions
    /// for the nomenclature, status, link type, locker, ordering and creator fields of each
    /// collection.
    /// </summary>
    [ComVisible(false)]
    [ObjectType(SystemObjectTypes.ComponentCollections)]
    [Caption("Fenvolin_ComponentCollections_Collections")]
    [DataSource(Views.ComponentCollections)]
    public sealed class ArrangedComponentCollections : NamedMultiArrangedObjects<ArrangedComponentCollection>, IComponentCollections
    {
        /// <summary>
        /// Each getter decrypts its key and indexes PropertyDefs again on every call; nothing is
        /// cached, so repeated access repeats both steps.
        /// </summary>
        public PropertyDef NomenclatureID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(32472)]; } }
        public PropertyDef NomenclatureNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(32620)]; } }
        public PropertyDef NomenclatureName { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(32664)]; } }

        /// <summary>
        /// Status is exposed as an ID with its notation, name and UID definitions, matching the
        /// status members of a component.
        /// </summary>
        public PropertyDef StatusID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(33476)]; } }
        public PropertyDef StatusNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(33496)]; } }
        public PropertyDef StatusName { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(33528)]; } }
        public PropertyDef StatusUID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(33552)]; } }

        /// <summary>
        /// The collection's link type comes as ID, notation, comment and UID, like the link type
        /// group on ArrangedComponent.
        /// </summary>
        public PropertyDef LinkTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(31896)]; } }
        public PropertyDef LinkTypeNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(31920)]; } }
        public PropertyDef LinkTypeComment { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(33676)]; } }
        public PropertyDef LinkTypeUID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(31956)]; } }

        /// <summary>
        /// The locker group pairs the locking user's ID, registration code and name with the lock
        /// date.
        /// </summary>
        public PropertyDef LockerID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34868)]; } }
        public PropertyDef LockerRegCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34888)]; } }
        public PropertyDef LockerName { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34918)]; } }
        public PropertyDef LockDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34942)]; } }

        /// <summary>
        /// SortOrder, Number and Comment describe the collection itself, and Components resolves
        /// the definition keyed for its contained components.
        /// </summary>
        public PropertyDef SortOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(32996)]; } }
        public PropertyDef Number { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(31826)]; } }
        public PropertyDef Comment { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(31842)]; } }
        public PropertyDef Components { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(71406)]; } }


        /// <summary>
        /// The creator group has the same shape as the locker group: ID, registration code, name
        /// and creation date.
        /// </summary>
        public PropertyDef CreatorID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34962)]; } }
        public PropertyDef CreatorRegCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34888)]; } }
        public PropertyDef CreatorName { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(34984)]; } }
        public PropertyDef CreateDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs[StringCipher.Decrypt(35042)]; } }

        /// <summary>
        /// Runs the base setup first and only then assigns the insert, update and delete SQL texts
        /// from their keys. Any value base.Created() gave these three properties is therefore
        /// replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            this.InsertSQL = StringCipher.Decrypt(71430);
            this.UpdateSQL = StringCipher.Decrypt(71676);
            this.DeleteSQL = StringCipher.Decrypt(46708);
        }
    }
}
