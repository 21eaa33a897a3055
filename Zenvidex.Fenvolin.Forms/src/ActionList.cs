/*
 * Keeps a text-sorted list of actions for one form, decides which link object updates each bound
 * component, and indexes actions by keyboard shortcut. RegisterAction stores an action in
 * ActionListCollection, records it if global, and registers the list with ActionManager once the
 * list is non-empty. UnRegisterAction undoes all of this, including the shortcut bookkeeping.
 * Resolving a component's link walks the registered types, caches the most derived match, and
 * defers to ActionManager when one exists. Update refreshes every action while the parent control
 * is visible and only the global ones while it is hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Design;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Manages a list of <see cref="Action"/> objects.
    /// </summary>
    [Designer(typeof(Design.ActionListTagsDesigner))]
    public class ActionList
        : System.ComponentModel.Component, IActionList
    {
        #region _private members_

        /// <summary>
        /// A list of all actions that are recognized surrounding form-wide.
        /// </summary>
        private readonly List<Action> _globalActions;

        /// <summary>
        /// Maps component types to the <see cref="IActionComponentLink"/> that handles them.
        /// </summary>
        private readonly IDictionary<Type, IActionComponentLink> _typeLinkMap;

        /// <summary>
        /// The actions of this list that have a keyboard shortcut assigned.
        /// </summary>
        private readonly ISet<Action> _actionsWithShortcuts;

        /// <summary>
        /// Maps keyboard shortcuts to the actions bound to them.
        /// </summary>
        private readonly IDictionary<System.Windows.Forms.Shortcut, ICollection<Action>> _shortcutIndex;

        /// <summary>
        /// Caches the inheritance map result.
        /// </summary>
        private readonly Dictionary<Type, Type> _typeInheritanceMap;

        /// <summary>
        /// The components image list.
        /// </summary>
        private ImageList _imageList;

        /// <summary>
        /// The component's parent control.
        /// </summary>
        private Control _parent;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionList"/> class.
        /// </summary>
        public ActionList()
        {
            // All maps are created before anything else because the AddControlLink calls below
            // write into them.
            this._globalActions = new List<Action>();
            this._typeLinkMap = new Dictionary<System.Type, IActionComponentLink>();
            this._actionsWithShortcuts = new HashSet<Action>();
            this._shortcutIndex = new Dictionary<System.Windows.Forms.Shortcut, ICollection<Action>>();
            this._typeInheritanceMap = new Dictionary<Type, Type>();

            // Items must exist before the AddControlLink calls, since each call iterates Items to
            // notify the actions.
            this.Items = new ActionListCollection(this);

            // Four default links cover DevExpress bar items, tool strip items, controls and any
            // other component. With no ActionManager they go into this list's own map; otherwise
            // they go to the manager and the local map stays empty.
            AddControlLink(typeof(BarItem), new ActionXtraBarItemLink());
            AddControlLink(typeof(ToolStripItem), new ActionToolStripItemLink());
            AddControlLink(typeof(Control), new ActionControlLink());
            AddControlLink(typeof(System.ComponentModel.Component), new ActionComponentLink());
        }

        #region Properties

        /// <summary>
        /// At design time an unset parent is resolved lazily to the designer host's root component
        /// and cached. Update reads the field directly, so it sees that root component only after
        /// this getter has run once.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(false)]
        [Category("Misc")]
        public System.Windows.Forms.Control Parent
        {
            get
            {
                // When the component is not sited, the getter returns whatever was assigned, which
                // may be null.
                if (this._parent == null && this.Site != null)
                {
                    IDesignerHost iDesignerHost = (IDesignerHost)this.Site.GetService(typeof(IDesignerHost));
                    object rootComponent = iDesignerHost.RootComponent;
                    this._parent = (Control)rootComponent;
                }
                return this._parent;
            }
            set
            {
                this._parent = value;
            }

        }

        /// <summary>
        /// Gets the collection of managed actions.
        /// </summary>
        [Localizable(false)]
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActionListCollection Items { get; private set; }

        /// <summary>
        /// Gets or sets the components image list.
        /// </summary>
        [Category("Appearance")]
        [Localizable(false)]
        [System.ComponentModel.DefaultValue((string)null)]
        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                // Assigning the same list again returns early and skips a full Update pass over
                // the actions.
                if (value == _imageList) return;
                _imageList = value;
                this.Update();
            }
        }
        #endregion

        #region _events_
        #endregion

        #region _protected methods_
        #endregion

        #region _private methods_

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Items is disposed first, which disposes every IDisposable action it holds. It is
            // then nulled, so Update, RegisterAction and UnRegisterAction do nothing for the rest
            // of the list's life.
            if (this.Items != null)
            {
                this.Items.Dispose();
                this.Items = null;
            }
            // Actions recorded with shortcuts are disposed and both shortcut structures emptied,
            // so GetActionsByShortcutInternal returns nothing afterwards.
            foreach (Action action in this._actionsWithShortcuts)
                action.Dispose();
            this._actionsWithShortcuts.Clear();
            this._shortcutIndex.Clear();

            // The list removes itself from the manager, so the manager keeps no reference to a
            // disposed list.
            if (ActionManager.Instance != null)
                ActionManager.Instance.UnRegisterActionList(this);

            this._typeInheritanceMap.Clear();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers a control type and an appropriate <see cref="IActionComponentLink"/>.
        /// </summary>
        /// <param name="type"><see cref="Type"/> to register.</param>
        /// <param name="actionLink"><see cref="IActionComponentLink"/> to register.</param>
        internal void AddControlLink(Type type, IActionComponentLink actionLink)
        {
            // When an ActionManager exists, the link is registered there and this list's own map
            // is not touched. Otherwise the link goes into the local map and the cached type
            // resolutions are cleared, because a newly added type can be more derived than an
            // earlier match.
            if (ActionManager.Instance != null)
            {
                ActionManager.Instance.AddControlLinkInternal(type, actionLink);
            }
            else
            {
                this._typeLinkMap.Add(type, actionLink);
                // Example: if Control was cached for SimpleButton and a link for SimpleButton is
                // then added, keeping the cache would still return the Control link.
                this._typeInheritanceMap.Clear();
            }
            // Every existing action is notified through LinksChanged after the map changes. During
            // construction Items is still empty, so nothing is notified.
            foreach (Action itm in Items)
            {
                itm.LinksChanged();
            }
        }

        /// <summary>
        /// Gets the control link for a specified control.
        /// </summary>
        /// <param name="component">Control to get the control link for.</param>
        /// <returns>The control link for specified control.</returns>
        internal IActionComponentLink GetControlLink(System.ComponentModel.Component component)
        {
            if (this._typeInheritanceMap == null)
                return null;
            // The cache is keyed by runtime type, so all components of one class share a single
            // search.
            Type itemType = component.GetType();

            Type matchingType;
            if (!this._typeInheritanceMap.TryGetValue(itemType, out matchingType))
            {
                // the most derived registered type wins
                foreach (Type type in this._typeLinkMap.Keys)
                {
                    // Example with the default map and a SimpleButton: Control and Component both
                    // match. Whichever comes first, the check below settles on Control, since
                    // Control is a subclass of Component but not the reverse. Dictionary key order
                    // therefore does not change the outcome along one inheritance chain.
                    if (type.IsInstanceOfType(component))
                    {
                        if (matchingType == null)
                        {
                            matchingType = type;
                        }
                        else
                        {
                            // When two matching types sit on unrelated branches, the one seen
                            // first is kept, because neither is a subclass of the other.
                            if (type.IsSubclassOf(matchingType))
                                matchingType = type;
                        }
                    }
                }

                // Only hits are cached, so a component type with no local match is searched again
                // on every call.
                if (matchingType != null)
                {
                    this._typeInheritanceMap.Add(itemType, matchingType);
                }
            }
            // A local match takes its link from this list's map. Otherwise resolution is delegated
            // to ActionManager, and the result is null when there is no manager.
            if (matchingType != null)
                return this._typeLinkMap[matchingType];
            if (ActionManager.Instance == null)
                return null;
            return ActionManager.Instance.GetControlLink(component);
        }

        /// <summary>
        /// Updates the action list.
        /// </summary>
        public void Update()
        {
            // Items is null only after Dispose.
            if (this.Items == null)
                return;
            // Nothing runs while the list is empty or has no parent. The check reads the field
            // rather than the Parent property, so no designer lookup happens here.
            if (this.Items.Count > 0 && this._parent != null)
            {
                if (this._parent.Visible)
                {
                    // The try sits inside the loop, so an exception from one action is discarded
                    // and the actions after it are still updated in this pass.
                    // ToArray takes a snapshot, so an action that adds or removes actions
                    // during its Update cannot break this enumeration.
                    foreach (Action action in this.Items.ToArray())
                    {
                        try
                        {
                            action.Update();
                        }
                        catch (System.Exception)
                        {
                            // ignore possible exceptions
                        }
                    }
                }
                else
                {
                    try
                    {
                        // A hidden parent limits the pass to global actions, so those stay current
                        // even while the form is not shown.
                        foreach (Action globalAction in this._globalActions)
                            globalAction.Update();
                    }
                    catch (System.Exception)
                    {
                        // ignore possible exceptions
                    }
                }
            }
        }

        /// <summary>
        /// Registers the specified action.
        /// </summary>
        /// <param name="action">The <see cref="Action"/> to register.</param>
        protected internal void RegisterAction(Action action)
        {
            // Registration after Dispose is ignored.
            if (this.Items == null)
                return;
            // A repeated registration adds no second entry, but UpdateSelf still runs.
            if (this.Items.IndexOf(action) == -1)
            {
                // AddInternal inserts at the position that keeps the list sorted by text. It also
                // adds the action to the owner's container when there is one.
                this.Items.AddInternal(action);

                // IsGlobal is read only here, so an action whose flag changes later is not moved
                // into or out of _globalActions.
                if (action.IsGlobal)
                    this._globalActions.Add(action);
            }
            this.UpdateSelf();
        }

        /// <summary>
        /// Updates the status of this <see cref="ActionList"/>.
        /// </summary>
        private void UpdateSelf()
        {
            // Design-time lists never register with ActionManager, and nothing happens when there
            // is no manager.
            if (this.DesignMode || ActionManager.Instance == null)
                return;
            // Registration follows emptiness: any non-empty list registers, and a list emptied by
            // removal unregisters.
            if (this.Items.Count != 0)
                ActionManager.Instance.RegisterActionList(this);
            else
                ActionManager.Instance.UnRegisterActionList(this);
        }

        /// <summary>
        /// Unregisters the specified action.
        /// </summary>
        /// <param name="action">The action to unregister.</param>
        protected internal void UnRegisterAction(Action action)
        {
            if (this.Items == null)
                return;
            // An action that is not in Items is left alone, including its shortcut entries.
            if (this.Items.IndexOf(action) != -1)
            {
                this.Items.RemoveInternal(action);

                // Shortcut bookkeeping is undone here, so an action leaving the list is no longer
                // found through GetActionsByShortcutInternal.
                if (this._actionsWithShortcuts.Contains(action))
                {
                    this._actionsWithShortcuts.Remove(action);
                    this.RemoveFromShortcutIndex(action);
                }

                if (this._globalActions.Contains(action))
                    this._globalActions.Remove(action);
            }
            this.UpdateSelf();
        }

        /// <summary>
        /// Occurs when an <see cref="Action"/> is changed in this instance.
        /// </summary>
        internal static void ItemChanged(Action action)
        {
            // The method is static, so it acts only on the action itself and touches no list
            // state.
            action.Update();
        }

        /// <summary>
        /// The live set is returned, not a copy, and changes made through it do not reach the
        /// shortcut index.
        /// </summary>
        public ICollection<Action> ActionsWithShortcuts
        {
            get { return this._actionsWithShortcuts; }
        }

        /// <summary>
        /// Registers Actions with a shortcut to this <see cref="ActionList"/>.
        /// </summary>
        /// <param name="action">Action to register.</param>
        internal void RegisterActionWithShortcut(Action action)
        {
            // There are four cases. An unregistered action with a shortcut is added, and a
            // registered one is re-indexed. A registered action whose shortcut became None is
            // removed, and an unregistered action with None is ignored.
            var isRegistered = this._actionsWithShortcuts.Contains(action);
            if (action.Shortcut != System.Windows.Forms.Shortcut.None)
            {
                // Example: an action registered under CtrlC that now reports CtrlX takes the else
                // branch and is moved from the CtrlC list to a CtrlX list.
                if (isRegistered == false)
                {
                    this._actionsWithShortcuts.Add(action);
                    this.AddToShortcutIndex(action);
                }
                else
                    this.UpdateShortcutIndex(action);
            }
            else
            {
                if (isRegistered)
                {
                    this._actionsWithShortcuts.Remove(action);
                    this.RemoveFromShortcutIndex(action);
                }
            }
        }

        /// <summary>
        /// Adds an action to the index.
        /// </summary>
        /// <param name="action">Action to add.</param>
        private void AddToShortcutIndex(Action action)
        {
            // The shortcut is read from the action at call time, so the index reflects its current
            // value.
            var sc = action.Shortcut;
            if (sc == System.Windows.Forms.Shortcut.None)
                return;

            ICollection<Action> actionBindings;
            // Several actions can share one shortcut, so each key maps to a list that is created
            // on first use.
            if (!this._shortcutIndex.TryGetValue(sc, out actionBindings))
            {
                actionBindings = new List<Action>();
                this._shortcutIndex[sc] = actionBindings;
            }

            // Duplicates are prevented per list, so indexing the same action twice under one key
            // keeps one entry.
            if (actionBindings.Contains(action) == false)
                actionBindings.Add(action);
        }

        /// <summary>
        /// Removes an action from the shortcut index.
        /// </summary>
        /// <param name="action">The action to remove.</param>
        private void RemoveFromShortcutIndex(Action action)
        {
            // Attention: Another instance might be bound to the same shortcut
            // so we cannot simply unregister the shortcut.
            foreach (var actionBindings in this._shortcutIndex)
            {
                // The action is searched for by value instead of by its current shortcut. During
                // re-indexing the action already reports its new shortcut, so the old key is
                // unknown.
                if (actionBindings.Value.Remove(action) == false)
                    continue;
                // An emptied list drops its key, so GetActionsByShortcutInternal returns the empty
                // sequence for that shortcut instead of an empty list.
                if (actionBindings.Value.Count == 0)
                    this._shortcutIndex.Remove(actionBindings.Key);
                // The break is required, because enumeration continuing after a key was removed
                // would throw InvalidOperationException. It also means only the first list holding
                // the action is cleaned.
                break;
            }
        }

        /// <summary>
        /// Handles the case when an action might change its shortcut.
        /// </summary>
        /// <param name="action">Action to check.</param>
        private void UpdateShortcutIndex(Action action)
        {
            // Removal must come first, because AddToShortcutIndex only adds and the action would
            // otherwise stay under its old key as well.
            this.RemoveFromShortcutIndex(action);
            this.AddToShortcutIndex(action);
        }

        /// <summary>
        /// Gets an action bound to a specific <see cref="Shortcut"/>.
        /// </summary>
        internal IEnumerable<Action> GetActionsByShortcutInternal(System.Windows.Forms.Shortcut shortcut)
        {
            ICollection<Action> result;
            // The stored list itself is returned, not a copy, so later index changes show through
            // it. An unknown shortcut gives an empty sequence, never null.
            return this._shortcutIndex.TryGetValue(shortcut, out result) ? result : Enumerable.Empty<Action>();
        }
        #endregion

        #region _nested types_

        /// <summary>
        /// Implements a collection of actions.
        /// </summary>
        [ListBindable(false)]
        [Editor(typeof(Design.ActionListDesigner), typeof(UITypeEditor))]
        public sealed class ActionListCollection : IList, ICollection, IEnumerable, IDisposable
        {
            /// <summary>
            /// The inner list of the collection.
            /// </summary>
            private readonly ArrayList _innerList;

            /// <summary>
            /// An <see cref="IComparer"/> which does a comparison based on the text.
            /// </summary>
            /// <remarks>
            /// This comparer is used to keep the collection sorted by the text of the actions.
            /// </remarks>
            private IComparer _comparer;

            /// <summary>
            /// The owning <see cref="ActionList"/>.
            /// </summary>
            private ActionList _owner;

            /// <summary>
            /// Initializes a new instance of the <see cref="ActionListCollection"/> class.
            /// </summary>
            /// <param name="owner">The owning action list.</param>
            public ActionListCollection(ActionList owner)
            {
                // The owner is kept so that items attached through Add, Insert or the indexer get
                // their ActionList set to it.
                this._owner = owner;
                this._innerList = new ArrayList();
            }

            /// <summary>
            /// Gets the owning instance.
            /// </summary>
            public ActionList Owner
            {
                get { return this._owner; }
            }

            /// <summary>
            /// Gets the comparer.
            /// </summary>
            private IComparer Comparer
            {
                // The text comparer is created on first use and dropped again by Dispose.
                get { return this._comparer ?? (this._comparer = new ActionList.ItemComparer()); }
            }

            /// <summary>
            /// Removes all items from the collection.
            /// </summary>
            public void Clear()
            {
                // Each action is detached from its list, walking backwards, before the inner list
                // is emptied in one step.
                for (int index = this._innerList.Count - 1; index >= 0; --index)
                    ((Action)this._innerList[index]).ActionList = (ActionList)null;
                this.ClearInternal();
            }

            /// <summary>
            /// Determines whether the collection contains the specified value.
            /// </summary>
            /// <param name="value">Value to search for.</param>
            /// <returns>
            /// <c>true</c> if the collection contains the specified value; otherwise, <c>false</c>.
            /// </returns>
            public bool Contains(object value)
            {
                return this.IndexOf(value) != -1;
            }

            /// <summary>
            /// Returns an enumerator that can iterate through a collection.
            /// </summary>
            /// <returns>An <see cref="T:System.Collections.IEnumerator"/> that can be used to iterate through the collection.</returns>
            public IEnumerator GetEnumerator()
            {
                return this._innerList.GetEnumerator();
            }

            /// <summary>
            /// Gets the index of the specified value.
            /// </summary>
            /// <param name="value">The value to get the index for.</param>
            /// <returns>The index of the query value.</returns>
            public int IndexOf(object value)
            {
                // Null is rejected with ArgumentNullException instead of being searched for, so
                // Contains also throws on null.
                if (value == null)
                    throw new ArgumentNullException("value");
                return this._innerList.IndexOf(value);
            }

            /// <summary>
            /// Inserts an element into the <see cref="T:System.Collections.IList"/> at the specified index.
            /// </summary>
            /// <param name="index">The zero-based index at which value should be inserted.</param>
            /// <param name="value">The <see cref="T:System.Object"/> to insert into the <see cref="T:System.Collections.IList"/>.</param>
            public void Insert(int index, object value)
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                // The item goes to the caller's index without the text ordering that AddInternal
                // applies, and the action is then pointed at the owner.
                this._innerList.Insert(index, value);
                ((Action)value).ActionList = this.Owner;
            }

            /// <summary>
            /// Removes the specified value.
            /// </summary>
            /// <param name="value">The value to remove.</param>
            public void Remove(object value)
            {
                ((Action)value).ActionList = (ActionList)null;
                // RemoveInternal returns quietly when the value is already absent.
                this.RemoveInternal(value);
            }

            /// <summary>
            /// Removes the specified value.
            /// </summary>
            /// <param name="index">Index of the value to remove.</param>
            public void RemoveAt(int index)
            {
                ((Action)this._innerList[index]).ActionList = (ActionList)null;
                this.RemoveAtInternal(index);
            }

            /// <summary>
            /// Copies the elements of the <see cref="T:System.Collections.ICollection"/> to an <see cref="T:System.Array"/>, starting at a particular <see cref="T:System.Array"/> index.
            /// </summary>
            /// <param name="destination">The one-dimensional <see cref="T:System.Array"/> that is the destination of the elements copied from <see cref="T:System.Collections.ICollection"/>. The <see cref="T:System.Array"/> must have zero-based indexing.</param>
            /// <param name="index">The zero-based index in array at which copying begins.</param>
            /// <exception cref="T:System.ArgumentNullException">
            /// 	<paramref name="destination"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentOutOfRangeException">
            /// 	<paramref name="index"/> is less than zero.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// 	<paramref name="destination"/> is multidimensional.-or-The number of elements in the source <see cref="T:System.Collections.ICollection"/> is greater than the available space from <paramref name="index"/> to the end of the destination array.-or-The type of the source <see cref="T:System.Collections.ICollection"/> cannot be cast automatically to the type of the destination array.
            ///   </exception><filterpriority>2</filterpriority>
            void System.Collections.ICollection.CopyTo(Array destination, int index)
            {
                this._innerList.CopyTo(destination, index);
            }

            /// <summary>
            /// Adds the specified item to this collection.
            /// </summary>
            /// <param name="item">The item to add to this collection.</param>
            /// <returns>The index of the inserted item.</returns>
            int System.Collections.IList.Add(object item)
            {
                return this.Add(item);
            }

            /// <summary>
            /// Gets the number of elements contained in the <see cref="T:System.Collections.ICollection"/>.
            /// </summary>
            /// <returns>The number of elements contained in the <see cref="T:System.Collections.ICollection"/>.</returns>
            /// <filterpriority>1</filterpriority>
            public int Count
            {
                get { return this._innerList.Count; }
            }

            /// <summary>
            /// Gets a value indicating whether the <see cref="T:System.Collections.IList"/> is read-only.
            /// </summary>
            /// <returns>true if the <see cref="T:System.Collections.IList"/> is read-only; otherwise, false.</returns>
            public bool IsReadOnly
            {
                get { return false; }
            }

            /// <summary>
            /// Gets or sets the action at the specified index.
            /// </summary>
            /// <exception cref="ArgumentOutOfRangeException">Index out of range.</exception>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public object this[int index]
            {
                get
                {
                    // An out-of-range read throws through RaiseIndexException, so the return of
                    // null after it is never reached.
                    if (index >= 0 && index < this._innerList.Count)
                        return this._innerList[index];
                    this.RaiseIndexException(index);
                    return null;
                }
                // Assignment checks the index and swaps ownership through SetItemInternal.
                set { this.SetItemInternal(index, value); }
            }

            
            /// <summary>
            /// Gets a value indicating whether access to the <see cref="T:System.Collections.ICollection"/> is synchronized (thread safe).
            /// </summary>
            /// <returns>true if access to the <see cref="T:System.Collections.ICollection"/> is synchronized (thread safe); otherwise, false.</returns>
            /// <filterpriority>2</filterpriority>
            bool System.Collections.ICollection.IsSynchronized
            {
                get { return false; }
            }

            /// <summary>
            /// Gets an object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"/>.
            /// </summary>
            /// <returns>An object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"/>.</returns>
            /// <filterpriority>2</filterpriority>
            object System.Collections.ICollection.SyncRoot
            {
                // The collection itself serves as the lock object.
                get { return this; }
            }

            /// <summary>
            /// Gets a value indicating whether the <see cref="T:System.Collections.IList"/> has a fixed size.
            /// </summary>
            /// <returns>true if the <see cref="T:System.Collections.IList"/> has a fixed size; otherwise, false.</returns>
            bool System.Collections.IList.IsFixedSize
            {
                get { return false; }
            }

            /// <summary>
            /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
                // Every item that implements IDisposable is disposed before the list is emptied,
                // so the collection ends up holding nothing and pointing at no owner.
                foreach (object value in this._innerList)
                {
                    IDisposable disposable = value as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }

                this._innerList.Clear();
                this._comparer = null;
                this._owner = null;
            }

            /// <summary>
            /// Converts this collection instance to an array.
            /// </summary>
            /// <returns>An array containing all elements of the collection.</returns>
            public Action[] ToArray()
            {
                // Copies into a typed array, which Update uses as a snapshot. A non-Action item
                // would make the copy throw InvalidCastException.
                return (Action[])this._innerList.ToArray(typeof(Action));
            }

            /// <summary>
            /// Adds the specified value into this collection.
            /// </summary>
            /// <param name="item">The item to add.</param>
            /// <returns>The index of the inserted item.</returns>
            public int Add(object item)
            {
                ((Action)item).ActionList = (ActionList)this.Owner;
                return this._innerList.Count - 1;
            }

            /// <summary>
            /// Adds the specified value into this collection.
            /// </summary>
            /// <param name="item">The item to add.</param>
            /// <returns>The index of the inserted item.</returns>
            internal int AddInternal(object item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                // BinarySearch with the text comparer returns the index of an equal text, or the
                // bitwise complement of the insertion point. Example: with Copy and Paste at 0 and
                // 1, inserting Cut yields -2, and ~(-2) is 1, so Cut goes between them.
                int index = this._innerList.BinarySearch(item, this.Comparer);
                if (index < 0)
                    index = ~index;
                this._innerList.Insert(index, item);
                // When the owner is sited in a container, the action is added to that same
                // container, and the cast to IComponent throws for an action that is not one.
                if (_owner.Container != null)
                {
                    _owner.Container.Add((System.ComponentModel.IComponent)((Action)item));
                }
                return index;
            }

            /// <summary>
            /// Adds the given range to the collection.
            /// </summary>
            /// <param name="items">The items to add.</param>
            public void AddRange(object[] items)
            {
                this.AddRangeInternal(items);
            }

            /// <summary>
            /// Adds the given range to the collection.
            /// </summary>
            /// <param name="items">The items to add.</param>
            internal void AddRangeInternal(IList items)
            {
                // Each element goes through Add, so actions are attached to the owner one at a
                // time rather than inserted in bulk.
                if (items == null)
                    throw new ArgumentNullException("items");
                foreach (object value in (IEnumerable)items)
                    this.Add(value);
            }

            /// <summary>
            /// Clears the inner item list.
            /// </summary>
            internal void ClearInternal()
            {
                // Empties the list without detaching the actions; Clear detaches them first.
                this._innerList.Clear();
            }

            /// <summary>
            /// Copies the contents of this collection into the given array.
            /// </summary>
            /// <param name="destination">The destination array to copy to.</param>
            /// <param name="arrayIndex">The starting index.</param>
            public void CopyTo(object[] destination, int arrayIndex)
            {
                this._innerList.CopyTo((Array)destination, arrayIndex);
            }

            /// <summary>
            /// Raises an IndexOutOfRangeException.
            /// </summary>
            /// <param name="index">The value that is out of range.</param>
            private void RaiseIndexException(int index)
            {
                // Always throws, using ArgumentOutOfRangeException from Zenvidex.Fenvolin.Data with
                // the collection and the bad index.
                throw new Data.ArgumentOutOfRangeException(this, index);
            }

            /// <summary>
            /// Removes the specified value from the inner list.
            /// </summary>
            /// <param name="value">The value to remove.</param>
            internal void RemoveInternal(object value)
            {
                // A missing value is ignored instead of raising an error.
                int index = this._innerList.IndexOf(value);
                if (index == -1)
                    return;
                this.RemoveAtInternal(index);
            }

            /// <summary>
            /// Removes the item at the specified index from the
            /// inner list.
            /// </summary>
            /// <param name="index">The index of the value to remove.</param>
            internal void RemoveAtInternal(int index)
            {
                // An invalid index is reported through RaiseIndexException before the list is
                // touched.
                if (index < 0 || index >= this._innerList.Count)
                    this.RaiseIndexException(index);
                this._innerList.RemoveAt(index);
            }

            /// <summary>
            /// Sets the item at the specified index.
            /// </summary>
            /// <param name="index">The index of the item to set.</param>
            /// <param name="value">The new value.</param>
            internal void SetItemInternal(int index, object value)
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                if (index < 0 || index >= this._innerList.Count)
                    this.RaiseIndexException(index);
                // The old action is captured before it is overwritten, so it can be detached after
                // the replacement is in place.
                Action action = (Action)this._innerList[index];
                this._innerList[index] = value;
                action.ActionList = (ActionList)null;
                ((Action)value).ActionList = (ActionList)this.Owner;
            }
        }

        // Compares actions by their text.
        internal class ItemComparer
            : IComparer
        {
            /// <summary>
            /// Compares the specified actions.
            /// </summary>
            /// <param name="x">The first action.</param>
            /// <param name="y">The second action.</param>
            /// <returns>A <see cref="System.Int32"/> resulting from the comparison.</returns>
            public int Compare(object x, object y)
            {
                // Null values sort first
                if (x == null)
                    return (y == null ? 0 : -1);
                if (y == null)
                    return 1;

                // Now take the texts of the actions
                string catX = (x as Action).Text;
                // StringSort orders hyphens and apostrophes as ordinary symbols instead of nearly
                // ignoring them as the default word sort does. The current culture decides letter
                // order, so the sort can differ between cultures.
                string catY = (y as Action).Text;
                // compare with case sensitivity
                return System.Windows.Forms.Application.CurrentCulture.CompareInfo.Compare(catX, catY, System.Globalization.CompareOptions.StringSort);
            }


        }
        #endregion
    }
}
