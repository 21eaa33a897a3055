/*
 * Gives a plug-in access to the host status bar while tracking which sections it created.
 * PlugInStatusBar keeps one PlugInStatusSection per id it has handed out. Sections made through
 * AddSection or AddSeparator are flagged as owned, and sections found by lookup are flagged as
 * foreign. It also records Update handlers, so ClearSection can later detach them and drop every
 * owned section from the bar. PlugInStatusSection passes reads through freely. Writes succeed only
 * for owned or shared sections and otherwise throw ToolBarAccessDeniedException, and only the
 * owner may change Shared.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base.Common;
using Zenvidex.Fenvolin.Base;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Tools;

// ReSharper disable CheckNamespace
namespace Zenvidex.Fenvolin.Forms
// ReSharper restore CheckNamespace
{
    internal class PlugInStatusBar
    {
        private readonly StatusBar _statusBar;
        /// <summary>
        /// Cache of every wrapper this instance has returned, owned and foreign, looked up by the
        /// id string. Repeat lookups return the same wrapper.
        /// </summary>
        private readonly ObjectList<PlugInStatusSection> _thisCommands;
        /// <summary>
        /// Every handler added through Update, kept so ClearSection can unsubscribe them from the
        /// real status bar.
        /// </summary>
        private readonly ArrayList _timerNotify;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInStatusBar(StatusBar statusBar)
        {
            _thisCommands = new ObjectList<PlugInStatusSection>();
            _timerNotify = new ArrayList();
            _statusBar = statusBar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSection()
        {
            // The loop always takes index 0 because each pass removes that entry, so it ends when
            // the cache is empty. Owned sections are removed from the real bar. Foreign ones are
            // only forgotten and stay visible.
            while (_thisCommands.Count > 0)
            {
                PlugInStatusSection item = _thisCommands[0];
                if (item.ThisPlugIn)
                {
                    _statusBar.RemoveSection(item.StatusSection.ItemId);
                }
                _thisCommands.Remove(item);
            }
            // Each pass unsubscribes the first recorded handler from the real status bar and drops
            // it from the list. The loop runs until no recorded handler remains.
            while (_timerNotify.Count > 0)
            {
                var ev = (EventHandler) _timerNotify[0];
                _statusBar.Update -= ev;
                _timerNotify.Remove(ev);
            }
        }

        public IStatusSection this[Guid itemID]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cache is checked first. Each new wrapper subscribes to ItemClick in its
                // constructor, so returning the cached wrapper keeps one subscription per section.
                if (_thisCommands.Contains(itemID.ToString()))
                {
                    return (IStatusSection)_thisCommands[itemID.ToString()];
                }
                // On a cache miss, ask the real bar. A section found there was not created through
                // this instance, so it is wrapped as foreign and cached. A foreign section is
                // read-only unless it is Shared. For example, a host section looked up twice
                // yields one wrapper whose ThisPlugIn is false. An id unknown to the bar returns
                // null and caches nothing.
                IStatusSection ss = _statusBar[itemID];
                if (ss != null)
                {
                    var plugInStatusSection = new PlugInStatusSection((StatusSection)ss, false);
                    _thisCommands.Add(plugInStatusSection);
                    return (IStatusSection)plugInStatusSection;
                }
                return null;
            }
        }

        public int Count
        {
            // Counts every section on the real bar, not just the cached wrappers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusBar.Count; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IStatusSection AddStatusSection(Guid itemID, Guid beforeItemID, bool shared, bool isSeparator)
        {
            // isSeparator selects the bar's AddSeparator or AddSection. Either result is wrapped
            // as owned, which lets this plug-in change the section and lets ClearSection remove it
            // later.
            StatusSection statusSection = isSeparator
                ?
                (StatusSection)_statusBar.AddSeparator(itemID, beforeItemID, shared)
                : (StatusSection)_statusBar.AddSection(itemID, beforeItemID, shared);
            var item = new PlugInStatusSection(statusSection, true);
            _thisCommands.Add(item);
            return (IStatusSection)item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IStatusSection AddSection(Guid itemID, Guid beforeItemID, bool shared)
        {
            return AddStatusSection(itemID, beforeItemID, shared, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IStatusSection AddSeparator(Guid itemID, Guid beforeItemID, bool shared)
        {
            return AddStatusSection(itemID, beforeItemID, shared, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSection(Guid itemID)
        {
            // Ids never returned by this instance are ignored. A cached foreign section is only
            // dropped from the cache and stays on the bar. An owned section is also removed from
            // the bar.
            if (_thisCommands.Contains(itemID.ToString()))
            {
                var item = _thisCommands[itemID.ToString()];
                if (item.ThisPlugIn)
                    _statusBar.RemoveSection(item.StatusSection.ItemId);
                _thisCommands.Remove(itemID.ToString());
            }
        }

        public event EventHandler Update
        {
            // Each handler is recorded before it is attached and detached before it is forgotten.
            // This keeps _timerNotify in step with what ClearSection must undo.
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _timerNotify.Add(value); _statusBar.Update += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _statusBar.Update -= value; _timerNotify.Remove(value); }
        }
    }

    public class PlugInStatusSection : IObjectListItem, IStatusSection
    {
        private readonly StatusSection _statusSection;
        /// <summary>
        /// Set once in the constructor: true for sections made through AddSection or AddSeparator,
        /// false for sections found by lookup.
        /// </summary>
        private readonly bool _thisPlugIn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlugInStatusSection(StatusSection statusSection, bool thisPlugIn)
        {
            _statusSection = statusSection;
            _thisPlugIn = thisPlugIn;
            // This subscription lasts for the wrapper's lifetime; no code here detaches it.
            _statusSection.ItemClick += _statusSection_ItemClick;
            _statusSection.ItemDoubleClick += _statusSection_ItemDoubleClick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _statusSection_ItemClick(object sender, EventArgs e)
        {
            // Re-raises the event with the wrapper as sender, so a plug-in's handler receives the
            // object it was given rather than the host section. Nothing is raised when there are
            // no subscribers.
            ItemClick?.Invoke(this, e);
        }

        public event EventHandler ItemClick;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _statusSection_ItemDoubleClick(object sender, EventArgs e)
        {
            ItemDoubleClick?.Invoke(this, e);
        }

        public event EventHandler ItemDoubleClick;

        internal StatusSection StatusSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection; }
        }

        internal bool ThisPlugIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _thisPlugIn; }
        }

        public bool Shared
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Shared; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only the owner can open its section to others or close it again. A foreign
                // wrapper throws even when the section is already shared.
                if (ThisPlugIn)
                {
                    _statusSection.Shared = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool AutoFill
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.AutoFill; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Owned sections may change, and so may foreign ones whose owner has set Shared;
                // otherwise the setter throws rather than ignoring the value as command wrappers
                // do. Shared is read on every call, so access follows the owner's latest setting.
                // The same rule guards every setter below.
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.AutoFill = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Width; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Width = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Height; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Height = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool NoBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.NoBorder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.NoBorder = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool UseCaption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.UseCaption; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.UseCaption = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Caption; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Caption = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool UseImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.UseImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.UseImage = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public Image Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Image; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Image = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);

            }
        }

        public bool UseProgressBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.UseProgressBar; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.UseProgressBar = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);

            }
        }

        public int MinValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.MinValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The wrapper applies no range check of its own. Once access is allowed, the value
                // goes to the section exactly as given, and the same holds for MaxValue and
                // Position.
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.MinValue = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);

            }
        }

        public int MaxValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.MaxValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.MaxValue = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public int Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Position = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool IsSolid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.IsSolid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.IsSolid = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool ShowPercent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.ShowPercent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.ShowPercent = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public Alignment Alignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Alignment; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Alignment = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool BeginGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.BeginGroup; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.BeginGroup = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Visible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Visible = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public string Tooltip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.Tooltip; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.Tooltip = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public Color BackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.BackColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.BackColor = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public Color TextColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.TextColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_thisPlugIn || _statusSection.Shared)
                {
                    _statusSection.TextColor = value;
                }
                else
                    throw new ToolBarAccessDeniedException(this);
            }
        }

        public bool IsSeparator
        {
            // Read-only for every caller, owner included.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.IsSeparator; }
        }

        public Guid ItemId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusSection.ItemId; }
        }

        public string HashCode
        {
            // Uses the wrapped section's own key, so the wrapper is listed under the same key as
            // the section it wraps.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IObjectListItem)StatusSection).HashCode; }
        }
    }
}
