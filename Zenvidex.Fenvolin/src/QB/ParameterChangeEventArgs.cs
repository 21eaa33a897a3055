/*
 * Carries the QueryParameter that changed to the handlers of a parameter change event. The
 * parameter is fixed at construction and is exposed read-only through Parameter.
 */
using System;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Provides data for the ParameterChange event.
    /// </summary>
    public class ParameterChangeEventArgs : EventArgs
    {
        QueryParameter _changedParameter;

        /// <summary>
        /// Called by constructors of descendant classes, or by the <see cref="ParameterChangeEventArgs.ParameterChangeEventArgs(QueryParameter)"/> constructor. 
        /// Initializes all fields of the <see cref="ParameterChangeEventArgs"/> instance with specified values.
        /// </summary>
        /// <param name="parameter">An object that raises the event.</param>
        public ParameterChangeEventArgs (QueryParameter parameter )
        {
            // Stored as given with no null check, so Parameter returns null if null was passed.
            _changedParameter = parameter;
        }

        /// <summary>
        /// Gets the parameter that has been changed.
        /// </summary>
        /// <value>The parameter that has been changed.</value>
        public QueryParameter Parameter
        {
            get { return _changedParameter; }
        }
    }
}
