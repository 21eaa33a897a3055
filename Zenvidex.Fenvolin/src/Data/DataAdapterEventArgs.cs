/*
 * Event data carrying the kind of data adapter event being raised; the kind is fixed at
 * construction and only readable afterward.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public class DataAdapterEventArgs : EventArgs
    {
        readonly DataAdapterEventType _eventType;

        public DataAdapterEventArgs(DataAdapterEventType eventType)
        {
            _eventType = eventType;
        }

        public DataAdapterEventType EventType
        {
            get { return _eventType; }
        }
    }
} 
