/*
 * Carries one dialog event's type from the dialog to its subscribers, along with their answers.
 * The answers are whether each button is allowed and whether the event was handled. All flags
 * start false, so a subscriber must set every Can flag it means to allow.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    public class DialogEventArgs : EventArgs
    {
        private readonly DialogEventType _eventType;
		private bool _canOk;
		private bool _canApply;
		private bool _canCancel;
		private bool _canHelp;
		private bool _processed;

        public DialogEventArgs(DialogEventType eventType)
        {
            _eventType = eventType;
        }

        public DialogEventType EventType
        {
            get { return _eventType; }
        }

        public bool CanOk
		{
			get
			{
				return _canOk;
			}
			set
			{
				_canOk = value;
			}
		}

		public bool CanApply
		{
			get
			{
				return _canApply;
			}
			set
			{
				_canApply = value;
			}
		}

		public bool CanCancel
		{
			get
			{
				return _canCancel;
			}
			set
			{
				_canCancel = value;
			}
		}

		public bool CanHelp
		{
			get
			{
				return _canHelp;
			}
			set
			{
				_canHelp = value;
			}
		}

        /// <summary>
        /// For UpdateView, false makes the dialog use its own defaults. For the OK, Apply and
        /// Cancel clicks, false suppresses the default action. For Help it is not read.
        /// </summary>
        public bool Processed
        {
            get
            {
				return _processed;
            }
            set
            {
				_processed = value;
            }
        }
	}
}
