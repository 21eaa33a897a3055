/*
 * Base for one node in the tree of installable parts, holding fixed identity text, a parent link,
 * its own child collection, an action and a status. Constructing a feature registers it in its
 * parent's children. Choosing Install for a feature also selects Install for every ancestor, so a
 * chosen part never sits under an unchosen one. Readiness and enablement come from the action and
 * the parent chain, and Execute hands the real work to OnExecute handlers.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Installer
{
    internal abstract class Feature : IFeature, IFeatureCore
    {
        private readonly Features _children;

        #region constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Feature(IFeatures owner, IFeature parent, string id, string name, string description, string details)
        {
            this.owner = owner;
            this.parent = parent;
            this.id = id;
            this.name = name;
            this.description = description;
            this.details = details;
            // The child collection is built with this feature as its parent and no application;
            // Application is reached through Owner instead.
            _children = new Features(this);
            Status = FeatureStatus.Undefined;
            _onExecute = null;

            ((IFeatureCore)Parent)?.AddChild(this);
        }

        #endregion

        #region Properties

        private readonly string id;
        public string ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return id; }
        }

        private readonly string name;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
        }

        private readonly string description;
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return description; }
        }

        private readonly string details;
        public string Details
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return details; }
        }

        public IFeatures Children
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _children; }
        }

        private readonly IFeature parent;
        public IFeature Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parent; }
        }

        private FeatureAction _action;
        public virtual FeatureAction Action
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _action; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_action == value)
                {
                    return;
                }
                // Install travels upward, because the parent's setter runs the same check before
                // setting its own field. Example: leaf, parent and root all start as None;
                // setting the leaf to Install sets the root first, then the parent, then the leaf.
                // Remove and other actions are not passed on to parents or children. The parent
                // must be a Feature, or the cast throws.
                if (value == FeatureAction.Install && Parent != null && Parent.Action != FeatureAction.Install)
                {
                    ((Feature)Parent).Action = value;
                }
                _action = value;
            }
        }

        private FeatureStatus _status;
        public FeatureStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _status; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _status = value; }
        }

        #region OnExecute event

        private System.EventHandler<FeatureEventArgs> _onExecute;
        public event System.EventHandler<FeatureEventArgs> OnExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Removing before adding keeps each handler in the invocation list at most once,
                // so subscribing the same handler twice still runs it only once per Execute.
                _onExecute -= value;
                _onExecute += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _onExecute -= value; }
        }

        #endregion

        private readonly IFeatures owner;
        public IFeatures Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return owner; }
        }

        protected IApplication Application
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Owner.Application; }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ExecuteResult Execute()
        {
            // The result starts as Cancel. A feature with no handlers, or whose handlers leave the
            // result unchanged, therefore reports Cancel, and with several handlers the last value
            // set wins.
            FeatureEventArgs e = new FeatureEventArgs(this, ExecuteResult.Cancel);
            _onExecute?.Invoke(this, e);
            return e.ExecuteResult;
        }

        #region Configuration

        /// <summary>
        /// Ready is true only when the feature is enabled and its action is not None.
        /// </summary>
        public virtual bool Ready
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Enabled == false)
                {
                    return false;
                }
                if (_action == FeatureAction.None)
                {
                    return false;
                }
                return true;
            }
        }

        public virtual bool ShowInProgress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        ///   Override in component to exclude it from the component list.
        /// </summary>
        public virtual bool ShowInComponents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public virtual bool Enabled
        {
            // Each parent applies the same rule, so one disabled ancestor disables the whole
            // subtree beneath it unless a subclass overrides this.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Parent == null || Parent.Enabled; }
        }

        #endregion

        #region Utility methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static string ActionText(FeatureAction action)
        {
            if (action == FeatureAction.Install)
            {
                // Only Install gets translated text; every other action shows its enum name.
                return (string)(Translate)"安装";
            }

            return action.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetReadyToInstallInfo()
        {
            // Stays empty unless the action is Install, which lets the collection skip features
            // with nothing to report. Local features add an extra target-folder line.
            string info = string.Empty;

            if (Action == FeatureAction.Install)
            {
                if ((this) is ILocalFeature localFeature)
                    info = string.Format((string)(Translate)"{0} ({1})\r\n详情: {2}\r\n操作选择: {3}\r\n目标文件夹: {4}", Name, Description, Details, ActionText(Action), localFeature.InstallFolder);
                else
                    info = string.Format((string)(Translate)"{0} ({1})\r\n详情: {2}\r\n操作选择: {3}", Name, Description, Details, ActionText(Action));
            }

            return info;
        }

        /// <summary>
        /// Called from the constructor of each child. The child collection's internal Add does no
        /// duplicate check, so a repeated sibling ID makes Dictionary.Add throw ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChild(IFeature child)
        {
            _children.Add(child);
        }

        #endregion

        #endregion

        public abstract int InstallOrder { get; }
    }
}
