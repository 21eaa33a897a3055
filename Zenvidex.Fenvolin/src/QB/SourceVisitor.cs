/*
 * Walks a query's FROM sources in order and calls the supplied delegate on each one. When a source
 * is a UnionSource, it then passes its union to Accept with this same visitor, so nested queries
 * use the same delegate. Each source is visited before anything nested inside it.
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	internal class SourceVisitor : Visitor
	{
		private readonly Action<SourceBase> VisitSource;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SourceVisitor(Action<SourceBase> sourceVisitorDelegate)
		{
			VisitSource = sourceVisitorDelegate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Visit(SelectQueryBase query)
		{
			foreach (SourceBase source in query.From)
			{
				VisitSource(source);
				UnionSource unionSource = source as UnionSource;
				if (unionSource != null)
					unionSource.Union.Accept(this);
			}
		}
	}
}
