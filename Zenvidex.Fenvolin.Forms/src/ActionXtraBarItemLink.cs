/*
 * Applies an action's caption, shortcut, visibility, check state, enabled state, icon, tooltip and
 * click handlers to toolbar and menu items. Every setter first casts the component to a bar item
 * and does nothing when the cast fails, so components of other kinds pass through untouched. Most
 * setters compare with the current value and write only on a change.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraBars;

    internal sealed class ActionXtraBarItemLink : ActionComponentLink
    {
        /// <summary>
        /// One cache per link instance, shared by every item this link updates; it holds the last
        /// shortcut object that was built.
        /// </summary>
        private BarShortcut _cachedShortcut;
        private System.Windows.Forms.Shortcut _cachedShortcutSource;
        private readonly List<KeyValuePair<BarItem, ItemClickEventHandler>> _clickHandlers = new List<KeyValuePair<BarItem, ItemClickEventHandler>>();

        public override void SetShortCut(System.ComponentModel.Component component, System.Windows.Forms.Shortcut shortcut)
        {
            BarItem item = component as BarItem;
            if (item != null)
            {
                // Builds a new BarShortcut only when the requested shortcut differs from the last
                // one, so items given the same shortcut share one instance.
                if (_cachedShortcutSource != shortcut)
                {
                    _cachedShortcut = new BarShortcut(shortcut);
                    _cachedShortcutSource = shortcut;
                }
                item.ItemShortcut = _cachedShortcut;
            }
        }

        public override void SetText(System.ComponentModel.Component component, string text)
        {
            BarItem item = component as BarItem;
            if (item != null)
            {
                item.SetCaption(text);
            }
        }

        public override void SetVisible(System.ComponentModel.Component component, bool visible)
        {
            BarItem item = component as BarItem;
            if (item != null)
            {
                // True maps to Always and false to Never; no other visibility state is produced.
                BarItemVisibility visualVisibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                if (item.Visibility != visualVisibility)
                {
                    item.Visibility = visualVisibility;
                }
            }
        }

        public override void SetChecked(System.ComponentModel.Component component, bool componentChecked)
        {
            BarButtonItem button = component as BarButtonItem;
            // Only check-style buttons take a check state; plain buttons and other item kinds
            // ignore it.
            if (((button != null) && (button.ButtonStyle == BarButtonStyle.Check)) && (button.Down != componentChecked))
            {
                button.Down = componentChecked;
            }
        }

        public override void SetEnabled(System.ComponentModel.Component component, bool enabled)
        {
            BarItem item = component as BarItem;
            if ((item != null) && (item.Enabled != enabled))
            {
                item.Enabled = enabled;
            }
        }

        public override void SetImage(System.ComponentModel.Component component, System.Drawing.Image image)
        {
            BarItem item = component as BarItem;
            // Compares by reference, so a different image object with identical pixels still
            // replaces the glyph.
            if ((item != null) && !ReferenceEquals(item.Glyph, image))
            {
                item.Glyph = image;
            }
        }

        public override void SetToolTipText(System.ComponentModel.Component component, string toolTipText)
        {
            BarItem item = component as BarItem;
            if (item != null)
            {
                item.SetSuperTip(toolTipText);
            }
        }

        public override void AddClickEventHandler(System.ComponentModel.Component component, EventHandler eh)
        {
            BarItem item = component as BarItem;
            if (item != null)
            {
                // Wraps the action's handler so that a bar click reaches it with the clicked item
                // as sender.
                ItemClickEventHandler handler = new ItemClickEventHandler(new ItemHandler(eh).EventClick);
                item.ItemClick += handler;
                _clickHandlers.Add(new KeyValuePair<BarItem, ItemClickEventHandler>(item, handler));
            }
        }

        public override void RemoveClickEventHandler(System.ComponentModel.Component component, EventHandler eh)
        {
            BarItem item = component as BarItem;
            if (item != null)
            {
                // Finds the wrapper that AddClickEventHandler subscribed for eh on this item.
                ItemHandler wrapper = new ItemHandler(eh);
                for (int i = _clickHandlers.Count - 1; i >= 0; i--)
                {
                    if (ReferenceEquals(_clickHandlers[i].Key, item) && wrapper.Equals(_clickHandlers[i].Value.Target))
                    {
                        item.ItemClick -= _clickHandlers[i].Value;
                        _clickHandlers.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adapts an EventHandler to the bar click signature. Two wrappers count as equal when
        /// their wrapped handlers are equal.
        /// </summary>
        private class ItemHandler
        {
            private readonly EventHandler _actionHandler;

            public ItemHandler(EventHandler eventHandler)
            {
                this._actionHandler = eventHandler;
            }

            public void EventClick(object sender, ItemClickEventArgs e)
            {
                this._actionHandler(e.Item, e);
            }

            public override bool Equals(object obj)
            {
                ItemHandler handler = obj as ItemHandler;
                if (handler != null)
                {
                    return object.Equals(this._actionHandler, handler._actionHandler);
                }
                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return this._actionHandler.GetHashCode();
            }
        }
    }
}
