/*
 * An ordered collection of features, indexed by ID, used both as the application's top-level list
 * and as each feature's child list. A list keeps the order for enumeration and sorting, a
 * dictionary gives lookup by ID, and every add and remove updates both. Initialize sets actions
 * from command-line install and remove switches. Sort reorders the list with a caller's comparison
 * and logs the order before and after. GetReadyToInstallInfo joins the summaries of fixed
 * top-level features and one component into the pre-install text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Installer
{
    internal sealed class Features : IFeatures, IFeaturesEditor
    {
        /// <summary>
        /// Holds features in insertion order until Sort reorders them; enumeration and the int
        /// indexer follow this order.
        /// </summary>
        private readonly List<IFeature> _items;
        /// <summary>
        /// Uses the default case-sensitive ordinal string comparer; IDs must be unique within one
        /// collection.
        /// </summary>
        private readonly Dictionary<string, IFeature> _itemIndex;

        #region Properties

        private readonly IApplication app;
        public IApplication Application
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return app; }
        }

        private readonly IFeature parent;
        public IFeature Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parent; }
        }

        public IFeature this[int i]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items[i]; }
        }

        public IFeature this[string id]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unknown IDs throw NotSupportedException, so callers that may pass unknown IDs
                // check first, as Initialize does through Contains.
                if (_itemIndex.ContainsKey(id) == false)
                {
                    throw new NotSupportedException(string.Format((string)(Translate)"查找索引|{0}", id));
                }

                return _itemIndex[id];
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items.Count; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Root collection: carries the application and has no parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Features(IApplication app)
        {
            _items = new List<IFeature>();
            _itemIndex = new Dictionary<string, IFeature>();

            this.app = app;
        }

        /// <summary>
        /// Child collection: carries its parent feature, and its Application stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Features(IFeature parent)
        {
            _items = new List<IFeature>();
            _itemIndex = new Dictionary<string, IFeature>();

            this.parent = parent;
        }

        #endregion

        #region Methods

        #region IFeatures Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Add(IFeature child)
        {
            _items.Add(child);
            _itemIndex.Add(child.ID, child);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckFeatureIdExists(string id)
        {
            if (_itemIndex.ContainsKey(id))
            {
                throw new NotSupportedException("在索引类别中的重复条目 | " + id);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Add<T>(string id, string name, string description, string details) where T : IFeature
        {
            return this.Add<T>(id, null, name, description, details);
        }

        /// <summary>
        /// The feature is created by reflection with this collection, parent, id, name, description
        /// and details, so T needs a public constructor taking exactly those parameters. That
        /// constructor adds the new feature to parent's Children when parent is not null, so the
        /// feature then sits in both collections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Add<T>(string id, IFeature parent, string name, string description, string details) where T : IFeature
        {
            // The check runs before construction, so a duplicate ID throws NotSupportedException
            // before the new feature joins any parent's children.
            CheckFeatureIdExists(id);

            T child = (T)Activator.CreateInstance(typeof(T), new object[] { this, parent, id, name, description, details });
            _items.Add(child);
            _itemIndex.Add(child.ID, child);

            return child;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Add<T>(T feature) where T : IFeature
        {
            if (feature == null)
            {
                throw new ArgumentNullException("功能");
            }
            CheckFeatureIdExists(feature.ID);

            _items.Add(feature);
            _itemIndex.Add(feature.ID, feature);

            return feature;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(IFeature feature)
        {
            // The feature must be in both the list and the index, or NotSupportedException is
            // thrown and nothing changes. Removal affects only this collection and leaves the
            // parent's Children as they are.
            if (_items.Contains(feature) == false || _itemIndex.ContainsKey(feature.ID) == false)
            {
                throw new NotSupportedException();
            }

            _itemIndex.Remove(feature.ID);
            _items.Remove(feature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort(Func<IFeature, IFeature, int> comparerFunc)
        {
            EventLog.WriteLineEvent("排序和那些功能没有明确的安装顺序:");
            foreach (IFeature feature in _items)
            {
                EventLog.WriteLineEvent(" ID= " + feature.ID + " 名称= " + feature.Name);
            }

            // List.Sort is not stable, so features the comparison rates as equal may change their
            // relative order.
            _items.Sort(new FeatureComparer(comparerFunc));

            EventLog.WriteLineEvent("正确排序那些特性的安装顺序:");
            foreach (IFeature feature in _items)
            {
                EventLog.WriteLineEvent("排序中的功能> ID= " + feature.ID + " 名称= " + feature.Name);
            }
        }

        #region FeatureComparer

        /// <summary>
        /// Adapts the delegate to IComparer so that List.Sort can use it.
        /// </summary>
        private sealed class FeatureComparer : IComparer<IFeature>
        {
            private readonly Func<IFeature, IFeature, int> _comparerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FeatureComparer(Func<IFeature, IFeature, int> comparerFunc)
            {
                _comparerFunc = comparerFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            int IComparer<IFeature>.Compare(IFeature x, IFeature y)
            {
                return _comparerFunc(x, y);
            }
        }

        #endregion

        #endregion

        #region IFeaturesEditor Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Contains(string featureName)
        {
            return _itemIndex.ContainsKey(featureName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(string[] args)
        {
            // get install and remove string arguments

            EventLog.WriteLineEvent("INF: 解析命令行安装或删除只参数");
            // Each argument is upper-cased only to test the switch prefix, while the
            // comma-separated keys after it keep their case and must match IDs exactly. Keys not
            // in this collection are ignored without notice, and a later switch overrides an
            // earlier one for the same key. Example: an install switch followed by "A,B" sets A
            // and B to Install, and through the Action setter their ancestors too, provided both
            // IDs are here.
            foreach (string argument in args)
            {
                if (argument.ToUpper().StartsWith(CommonInstallData.InstallSwitch))
                {
                    string[] installFeatureKeys = argument.Substring(CommonInstallData.InstallSwitch.Length).Split(new Char[] { ',' });

                    foreach (string featureKey in installFeatureKeys)
                    {
                        if (Contains(featureKey))
                        {
                            this[featureKey].Action = FeatureAction.Install;
                        }
                    }
                }
                else if (argument.ToUpper().StartsWith(CommonInstallData.RemoveSwitch))
                {
                    string[] uninstallFeatureKeys = argument.Substring(CommonInstallData.RemoveSwitch.Length).Split(new Char[] { ',' });

                    foreach (string featureKey in uninstallFeatureKeys)
                    {
                        if (Contains(featureKey))
                        {
                            this[featureKey].Action = FeatureAction.Remove;
                        }
                    }
                }
            }

            EventLog.WriteLineEvent("INF: 从命令行参数禁用了任何只功能 *");
        }

        /// <summary>
        /// Works only on the root collection, since child collections have a null Application, and
        /// each fixed key must exist or the indexer throws. The separator is added only between
        /// non-empty summaries, so none leads or trails. Example: core empty, app "A" and service
        /// "S" give "A", the separator, then "S".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetReadyToInstallInfo()
        {
            /* Build information string on each child separately and concat.
             * This will break the total progress(info)string up for each childs progressinfo
             * but allows for the addition of separators between childs. */
            string result = Application.Features[CommonInstallData.FenvolinCoreX64Key].GetReadyToInstallInfo();

            string featureInfo = Application.Features[CommonInstallData.FenvolinAppX64Key].GetReadyToInstallInfo();
            if (!string.IsNullOrEmpty(featureInfo))
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += CommonInstallData.FeatureInfoSeparator;
                }

                result += featureInfo;
            }

            featureInfo = Application.Features[CommonInstallData.FenvolinServiceX64Key].GetReadyToInstallInfo();
            if (!string.IsNullOrEmpty(featureInfo))
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += CommonInstallData.FeatureInfoSeparator;
                }

                result += featureInfo;
            }

            IFeatures components = Application.Features[CommonInstallData.ComponentsKey].Children;
            for (int i = 0; i < components.Count; i++)
            {
                featureInfo = components[i].GetReadyToInstallInfo();
                if (!string.IsNullOrEmpty(featureInfo))
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += CommonInstallData.FeatureInfoSeparator;
                    }

                    result += featureInfo;
                    // The loop stops at the first component with a non-empty summary, so at most
                    // one component's text is added.
                    break;
                }
            }

            return result;
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns the list's own enumerator, so adding or removing items during enumeration makes
        /// it throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<IFeature> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #endregion
    }
}
