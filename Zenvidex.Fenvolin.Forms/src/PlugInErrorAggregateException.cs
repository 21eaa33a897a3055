/*
 * The exception that PlugInErrorContext throws with the errors gathered during its outermost
 * scope. Exceptions returns the stored collection as it is.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents a custom exception that is used in the plug-in context.
    /// </summary>
    public sealed class PlugInErrorAggregateException : CustomException
    {
        private readonly IEnumerable<Exception> _exceptions;

        /// <summary>
        /// Returns the collection of inner exceptions.
        /// </summary>
        public IEnumerable<Exception> Exceptions { get { return _exceptions; } }

        public PlugInErrorAggregateException(IEnumerable<Exception> exceptions)
            : base(null, string.Join(Environment.NewLine, System.Linq.Enumerable.Select(exceptions, e => e.Message)), ErrorCode.Undefined, null)
        {
            _exceptions = exceptions;
        }
    }
}
