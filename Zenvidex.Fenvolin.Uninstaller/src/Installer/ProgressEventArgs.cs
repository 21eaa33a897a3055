/*
 * Carries one progress report from an operation to its listeners: a message, an item name, a
 * position against a maximum, and an optional tag, all fixed at construction. Only Cancel can
 * change, which lets a handler ask the reporting operation to stop.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
    /// <summary>Progress event arguments.</summary>
    public class ProgressEventArgs : EventArgs
    {
        #region Private fields

        private readonly int _maximum;
        private readonly int _position;
        private readonly string _text;
        private readonly string _itemText;
        private readonly object _tag;
        /// <summary>
        /// Starts as false. A handler sets it to true on this shared object so the code that raised
        /// the event can read it back afterwards.
        /// </summary>
        private bool _cancel;

        #endregion

        #region Construction

        /// <summary>ProgressEventArgs constructor.</summary>
        public ProgressEventArgs(string text, string itemText, int position, int maximum, object tag)
        {
            _text = text;
            _itemText = itemText;
            // Position and maximum are stored without checks, so nothing here keeps the position
            // between 0 and the maximum.
            _position = position;
            _maximum = maximum;
            _tag = tag;
        }

        #endregion

        #region Public properties

        /// <summary>Gets maximum value for progress indicator.</summary>
        public int Maximum
        {
            get { return _maximum; }
        }

        /// <summary>Gets current position for progress indicator.</summary>
        public int Position
        {
            get { return _position; }
        }

        /// <summary>Gets message text for the progress operation.</summary>
        public string Text
        {
            get { return _text; }
        }

        /// <summary>Gets name of the item to process.</summary>
        public string ItemText
        {
            get { return _itemText; }
        }

        /// <summary>Gets optional tag for progress indicator.</summary>
        public object Tag
        {
            get { return _tag; }
        }

        /// <summary>Gets and sets value indicating is process to be canceled.</summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        #endregion
    }
}
