/*
 * Collects plug-in errors across nested scopes and throws them together. Enter increments a shared
 * depth counter, and AddError appends to a shared list. Dispose decrements the counter, and only
 * when the outermost scope exits does it throw a PlugInErrorAggregateException built from a copy
 * of the errors. The list is cleared before the throw, so the next scope starts empty. All state
 * is static, so every thread and nesting level shares one counter and one list.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents the context to hold and compose a collection of the plug-in errors.
    /// </summary>
    public struct PlugInErrorContext : IDisposable
    {
        private static readonly object LockObject = new object();
        private static int DeepCounter;
        private static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>
        /// Enters the context and returns the new context instance. To exit the context call <see cref="IDisposable.Dispose"/>.
        /// </summary>
        public static IDisposable Enter()
        {
            lock (LockObject)
            {
                DeepCounter++;
                return new PlugInErrorContext();
            }
        }

        /// <summary>
        /// Exits the error context.
        /// </summary>
        public void Dispose()
        {
            lock (LockObject)
            {
                // After two Enter calls, the first Dispose goes from 2 to 1 and returns, and the
                // second goes from 1 to 0 and throws if any errors were added.
                if (--DeepCounter > 0)
                {
                    return;
                }
                if (Errors.Count > 0)
                {
                    var aggregateException = new PlugInErrorAggregateException(new List<Exception>(Errors));
                    Errors.Clear();
                    throw aggregateException;
                }
            }
        }

        internal static void AddError(Exception ex)
        {
            lock (LockObject)
            {
                Errors.Add(ex);
            }
        }
    }
}
