/*
 * Keeps the loaded plug-in viewers both in a dictionary keyed by Id and in a collection in
 * registration order. Register and unregister change both together, so Count and the integer
 * indexer agree with lookups by Guid. GetNewInstance asks the viewer found by Guid to create a
 * fresh form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    // 插件视图集合
    // 内部类，用于保存所有已加载的PlugIn视图控件
    // 一般来说都不会在一个文件里装两个视图，所以在实际使用中，按GUID获取视图控件
    internal class PlugInViewers : Zenvidex.Fenvolin.Base.IExtensibleViewers
    {
        Dictionary<Guid, Zenvidex.Fenvolin.Base.IPlugInViewer> _storage;
        Collection<Zenvidex.Fenvolin.Base.IPlugInViewer> _indexed;

        internal PlugInViewers()
        {
            _storage = new Dictionary<Guid, Base.IPlugInViewer>();
            _indexed = new Collection<Base.IPlugInViewer>();
        }

        #region IViewers Members

        public void RegisterViewer(Zenvidex.Fenvolin.Base.IPlugInViewer viewer)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            // A viewer whose Id is already registered is ignored, so the first registration wins.
            if (!_storage.ContainsKey(viewer.Id))
            {
                _storage.Add(viewer.Id, viewer);
                _indexed.Add(viewer);
            }        
        }

        public void UnregisterViewer(Zenvidex.Fenvolin.Base.IPlugInViewer viewer)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            if (_storage.ContainsKey(viewer.Id))
            {
                _indexed.Remove(_storage[viewer.Id]);
                _storage.Remove(viewer.Id);
            }
        }

        /// <summary>
        /// The id must be registered: the Guid indexer returns null for an unknown id, and calling
        /// CreateNewInstance on that throws NullReferenceException.
        /// </summary>
        public Base.IPlugInViewerForm GetNewInstance(Guid id)
        {
            // 返回一个插件视图控件
            return this[id].CreateNewInstance();
        }

        public int Count
        {
            get
            {
                return _indexed.Count;
            }
        }

        /// <summary>
        /// Positions follow registration order and shift down after an unregister.
        /// </summary>
        public Base.IPlugInViewer this[int index]
        {
            get
            {
                return _indexed[index];
            }
        }

        // 根据GUID获取插件视图控件
        public Base.IPlugInViewer this[Guid guid]
        {
            get
            {
                if (_storage.ContainsKey(guid))
                    return _storage[guid];
                else
                    return null;
            }
        }
        #endregion
    }
}
