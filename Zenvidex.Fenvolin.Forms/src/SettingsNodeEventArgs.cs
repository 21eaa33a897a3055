/*
 * Event arguments that carry a single settings node, stored in a plain read-write property that
 * stays null until assigned.
 */
using System;
using Zenvidex.Fenvolin.Base.Settings;

namespace Zenvidex.Fenvolin.Forms
{
    internal class SettingsNodeEventArgs : EventArgs
    {
        private SettingsNode node;

        public SettingsNode Node
        {
            get
            {
                return this.node;
            }
            set
            {
                this.node = value;
            }
        }
    }
}
