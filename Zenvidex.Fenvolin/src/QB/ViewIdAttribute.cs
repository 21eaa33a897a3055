/*
 * Attaches a Views id to a class, which the repository's static scan reads to map type and id both
 * ways.
 */
using System;

namespace Zenvidex.Fenvolin.QB
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class ViewIdAttribute:Attribute
    {
        private readonly Views _viewId;
        public ViewIdAttribute(Views viewId)
        {
            _viewId = viewId;
        }

        public Views ViewId
        {
            get { return _viewId; }
        }
    }
}
