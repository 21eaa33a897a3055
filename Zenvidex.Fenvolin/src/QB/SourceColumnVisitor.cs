using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents a visitor for SourceColumn expressions.
    /// </summary>
    internal class SourceColumnVisitor:GenericVisitor<SourceColumn>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceColumnVisitor"/> class with
        /// the givem action.
        /// </summary>
        /// <param name="sourceColumnAction">The action to perform for each SourceColumn expression.</param>
        public SourceColumnVisitor(Action<SourceColumn> sourceColumnAction)
            : base(sourceColumnAction, true)
        {
        }
    }
}
