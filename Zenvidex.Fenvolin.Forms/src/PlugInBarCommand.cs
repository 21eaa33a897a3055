/*
 * Wraps one host toolbar command for a plug-in and records, when the wrapper is built, whether
 * that plug-in created the command. Reads always pass through to the wrapped BaseBarCommand. Most
 * writes and event subscriptions pass through only when the ownership flag is set, and are
 * silently dropped otherwise. Child ids are looked up in the owning PlugInBarCommands collection,
 * whose wrappers carry the flags that decide whether a child may be added or removed. Enabled,
 * Visible, Execute and the EventHandler event forward whoever owns the command.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Exceptions;
using Message = Zenvidex.Fenvolin.Exceptions.Message;
using Zenvidex.Fenvolin.Tools;
// ReSharper disable CheckNamespace

namespace Zenvidex.Fenvolin.Forms
// ReSharper restore CheckNamespace
{
    public class PlugInBarCommand : IObjectListItem, IBarCommand
    {
        /// <summary>
        /// The host command that every member delegates to. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly BaseBarCommand _trueItem;
        /// <summary>
        /// Shared collection used to turn child ids into wrappers, so AddCommand and RemoveCommand
        /// check the child's ownership flag rather than this command's.
        /// </summary>
        private readonly PlugInBarCommands _plugInBarCommands;
        /// <summary>
        /// True when the calling plug-in created the wrapped command. It is fixed for the wrapper's
        /// lifetime, so a command's ownership never changes later.
        /// </summary>
        private readonly bool _thisPlugIn;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlugInBarCommand(PlugInBarCommands plugInBarCommands, BaseBarCommand trueItem, bool thisPlugIn)
        {
            _plugInBarCommands = plugInBarCommands;
            _trueItem = trueItem;
            _thisPlugIn = thisPlugIn;
        }
        public Guid CategoryId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.CategoryId; }
        }

        public Guid ItemId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.ItemId; }
        }

        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.Caption; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A non-owner's assignment is ignored without any error, unlike status sections,
                // which throw. The caption is always passed with translate set to true.
                if (_thisPlugIn)
                {
                    SetCaption(value, true);
                }
            }
        }

        public string ToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.ToolTip; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same silent-drop rule as Caption. Tooltips set through this property are also
                // translated.
                if (_thisPlugIn)
                {
                    SetToolTip(value, true);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCaption(string caption, bool translate)
        {
            if (_thisPlugIn)
            {
                _trueItem.SetCaption(caption, translate);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetToolTip(string tooltip, bool translate)
        {
            if (_thisPlugIn)
            {
                _trueItem.SetToolTip(tooltip, translate);
            }
        }

        public System.Drawing.Image IconGlyph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.IconGlyph; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn)
                {
                    _trueItem.IconGlyph = value;
                }
            }
        }

        public ISvgImage SvgImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.SvgImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn)
                {
                    _trueItem.SvgImage = value;
                }
            }
        }

        public bool Global
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.Global; }
        }

        public event EventHandler<ActionExecuteEventArgs> ActionExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Handlers from a non-owner are never attached, so they are never called when the
                // command runs. Removing them is a no-op for the same reason.
                if (_thisPlugIn)
                {
                    _trueItem.ActionExecute += value;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                if (_thisPlugIn)
                {
                    _trueItem.ActionExecute -= value;
                }
            }
        }

        public event EventHandler<ActionUpdateEventArgs> ActionUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                if (_thisPlugIn)
                {
                    _trueItem.ActionUpdate += value;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                if (_thisPlugIn)
                {
                    _trueItem.ActionUpdate -= value;
                }
            }
        }

        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.Enabled; }
            // No ownership check here: any plug-in holding this wrapper can enable or disable the
            // command, including commands it did not create.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _trueItem.Enabled = value; }
        }

        public BarCommandPaintStyle PaintStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.PaintStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn)
                {
                    _trueItem.PaintStyle = value;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCommand(Guid itemID, Guid beforeItemID, bool beginGroup)
        {
            // The ownership test is on the child being inserted, not on this parent. A plug-in may
            // therefore place its own commands under any command, while a request naming another
            // plug-in's command does nothing. The cast expects the collection to return a
            // PlugInBarCommand for itemID.
            var item = (PlugInBarCommand)_plugInBarCommands[itemID];
            if (item.ThisPlugIn)
            {
                _trueItem.AddCommand(itemID, beforeItemID, beginGroup);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCommand(string itemID, string beforeItemID, bool beginGroup)
        {
            // new Guid throws FormatException on a malformed string and ArgumentNullException on
            // null, before any ownership check runs. The other string overloads behave the same
            // way.
            AddCommand(MainRibbonCommands.ToId(itemID), MainRibbonCommands.ToId(beforeItemID), beginGroup);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveCommand(string itemID)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemID));
        }

        public IBarCommand this[string index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[MainRibbonCommands.ToId(index)]; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveCommand(Guid itemID)
        {
            // As with AddCommand, only commands this plug-in created can be taken out. A foreign
            // id is ignored without an error.
            if (((PlugInBarCommand)_plugInBarCommands[itemID]).ThisPlugIn)
            {
                _trueItem.RemoveCommand(itemID);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearCommands()
        {
            // Always throws, so no plug-in can clear a command's children in bulk. Children can
            // only be removed one at a time through RemoveCommand, which checks ownership.
            throw new Exception(Message.ClearAddFailed);
        }
        public int Count
        {
            // Counts all children of the wrapped command, including ones this plug-in cannot
            // change.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.Count; }
        }

        public object Tag
        {
            // Non-owners read null, so one plug-in never sees the Tag object that another stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _thisPlugIn ? _trueItem.Tag : null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn)
                {
                    _trueItem.Tag = value;
                }
            }
        }

        public IBarCommand this[int index]
        {
            // Takes the wrapped command's child at this position, then resolves its ItemId through
            // the shared PlugInBarCommands collection, as the Guid indexer does. The result
            // therefore comes from the same wrapper set that AddCommand checks.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                IBarCommand child = _trueItem[index];
                return child == null ? null : _plugInBarCommands[child.ItemId];
            }
        }

        public IBarCommand this[Guid itemID]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plugInBarCommands[itemID]; }
        }

        public Shortcut Shortcut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.Shortcut; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn)
                {
                    _trueItem.Shortcut = value;
                }
            }
        }

        /// <summary>
        /// Lets other code read a given wrapper's ownership flag, as AddCommand, RemoveCommand and
        /// the button subclass do.
        /// </summary>
        internal bool ThisPlugIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _thisPlugIn; }
        }

        internal BaseBarCommand TrueItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem; }
        }
        /// <summary>
        /// Runs the command whether or not this plug-in owns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute()
        {
            TrueItem.Execute();
        }

        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TrueItem.Visible; }
            // Like Enabled, this setter forwards without an ownership check.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { TrueItem.Visible = value; }
        }

        string IObjectListItem.HashCode
        {
            // Reports ItemId in string form as this wrapper's list key.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trueItem.ItemId.ToString(); }
        }

        public event EventHandler<BarCommandEventArgs> EventHandler
        {
            // Subscriptions go straight through without an ownership check, unlike ActionExecute
            // and ActionUpdate.
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { TrueItem.EventHandler += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { TrueItem.EventHandler -= value; }
        }

        internal Action Action
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TrueItem.Action; }
        }
    }
}
