/*
 * A class-level attribute that may appear several times on one class; it stores one flag given at
 * construction and exposes it read-only as WithoutCategory.
 */
using System;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 特性，用在类上
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ObjectGridAttributes : System.Attribute
    {
        readonly bool _withoutCategory;
        public ObjectGridAttributes(bool withoutCategory)
        {
            _withoutCategory = withoutCategory;
        }
        public bool WithoutCategory
        {
            get { return _withoutCategory; }
        }
    }
}
