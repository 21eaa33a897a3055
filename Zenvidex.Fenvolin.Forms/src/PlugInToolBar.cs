/*
 * Wraps a toolbar so plug-ins can add, remove and find commands by item id. Adding and removing go
 * straight to the wrapped BarToolBar, while lookups turn a toolbar link into its command through
 * the shared PlugInBarCommands table. The string overloads parse their ids and then call the Guid
 * versions.
 */
using System;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    class PlugInToolBar : IToolBar
    {
        readonly PlugInBarCommands _plugInBarCommands;
        readonly BarToolBar _barToolBar;

        public PlugInToolBar(PlugInBarCommands plugInBarCommands, BarToolBar barToolBar)
        {
            this._plugInBarCommands = plugInBarCommands;
            this._barToolBar = barToolBar;
        }
        #region 接口实现
        public void AddCommand(Guid itemID, Guid beforeItemID, bool beginGroup)
        {
            _barToolBar.AddCommand(itemID, beforeItemID, beginGroup);
        }

        public void RemoveCommand(Guid itemID)
        {
            _barToolBar.RemoveCommand(itemID);
        }

        /// <summary>
        /// Counts links on the wrapped toolbar, not entries in the command table.
        /// </summary>
        public int Count => _barToolBar.Count;

        public IBarCommand this[int index]
        {
            get
            {
                var barLink = _barToolBar[index];
                // A missing link at this position gives null; otherwise the command is looked up
                // by the link's item id.
                return barLink == null ? null : _plugInBarCommands[barLink.ItemId];
            }
        }
        #endregion

        public IBarCommand this[Guid itemID] => _plugInBarCommands[itemID];

        public bool Visible
        {
            get => _barToolBar.Visible;
            // Setting always throws, so visibility can only be read.
            set => throw new Exception("Barimation暂时不支持改变Bar的可见性");
        }

        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            // new Guid(string) throws on null or malformed text before the toolbar is touched.
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        public IBarCommand this[string itemId] => this[MainRibbonCommands.ToId(itemId)];

        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }
    }
}
