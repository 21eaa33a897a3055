/*
 * Holds attributes that plug-ins place on interfaces and classes, plus event data for detail
 * forms. ExtensionAttribute marks an interface and can flag it as single-instance. The two icon
 * attributes tie a class to a resource name within a plug-in, whose GUID string is parsed once at
 * construction. DetailFormsEventArgs records an index change and the item it concerns.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class ExtensionAttribute : Attribute
    {
        /// <summary>
        /// Stays false when the parameterless constructor is used.
        /// </summary>
        private readonly bool _singleInstance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensionAttribute()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensionAttribute(bool singleInstance)
        {
            _singleInstance = singleInstance;
        }

        public bool SingleInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _singleInstance; }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class IconResourceAttribute : Attribute
    {
        private readonly Guid _plugInId;
        private readonly string _resourceName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IconResourceAttribute(string plugInId, string resourceName)
        {
            // new Guid throws when plugInId is not a valid GUID string, so a malformed id fails
            // when the attribute is read through reflection, not at compile time.
            _plugInId = new Guid(plugInId);
            _resourceName = resourceName;
        }

        public Guid PlugInId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plugInId; }
        }

        public string ResourceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _resourceName; }
        }
    }

    /// <summary>
    /// Event data for a detail form change: NewIndex and OldIndex give the positions involved and
    /// ItemID gives the item; only the constructors set these values.
    /// </summary>
    public class DetailFormsEventArgs : EventArgs
    {
        private DetailFormsEventType _eventType;
        private int _newIndex;
        private int _oldIndex;
        private Guid _itemID;

        /// <summary>
        /// Used when there is no previous index; OldIndex is then -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailFormsEventArgs(DetailFormsEventType eventType, int newIndex, Guid itemID) : this(eventType, newIndex, -1, itemID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailFormsEventArgs(DetailFormsEventType eventType, int newIndex, int oldIndex, Guid itemID)
        {
            _eventType = eventType;
            _newIndex = newIndex;
            _oldIndex = oldIndex;
            _itemID = itemID;
        }

        public DetailFormsEventType EventType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eventType; }
        }

        public int NewIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _newIndex; }
        }

        public int OldIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _oldIndex; }
        }

        public Guid ItemID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _itemID; }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class LargeIconResourceAttribute : Attribute
    {
        private readonly Guid _plugInId;
        private readonly string _resourceName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LargeIconResourceAttribute(string plugInId, string resourceName)
        {
            // Parsed the same way as in IconResourceAttribute; the two differ only in type, so a
            // class can declare a large icon separately from its normal one.
            _plugInId = new Guid(plugInId);
            _resourceName = resourceName;
        }

        public Guid PlugInId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plugInId; }
        }

        public string ResourceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _resourceName; }
        }
    }
}
