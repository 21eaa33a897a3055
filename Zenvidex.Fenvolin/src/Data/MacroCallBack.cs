/*
 * Marker attributes tag macro methods with a caption and a description, and flag a method as a
 * macro error handler. MacroErrorProcArgs carries the caught exception to such a handler and lets
 * the handler ask for a stop through Break.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [AttributeUsage(AttributeTargets.Method)]
    [ComVisible(false)]
    public sealed class MacroCaptionAttribute : Attribute
    {
        private readonly string caption;

        public MacroCaptionAttribute(string caption)
        {
            this.caption = caption;
        }

        /// <summary>
        /// The getter is internal, so the caption can be read inside this assembly but not outside
        /// it.
        /// </summary>
        internal string Caption => caption;
    }

    [AttributeUsage(AttributeTargets.Method)]
    [ComVisible(false)]
    public sealed class MacroDescriptionAttribute : Attribute
    {
        private readonly string description;

        public MacroDescriptionAttribute(string description)
        {
            this.description = description;
        }

        internal string Description => description;
    }

    public class MacroErrorProcArgs
    {
        private readonly Exception exception;
        /// <summary>
        /// This starts as false, so execution is not broken unless the handler sets Break to true.
        /// </summary>
        private bool breakExecution;

        public MacroErrorProcArgs(Exception exception)
        {
            this.exception = exception;
        }

        public Exception Exception => exception;

        public bool Break
        {
            get => breakExecution;
            set => breakExecution = value;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    [ComVisible(false)]
    public sealed class MacroErrorProcAttribute : Attribute
    {
    }
}
