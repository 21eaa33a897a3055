/*
 * Names the form whose description a form's About command shows.
 */
using System;

namespace Zenvidex.Fenvolin.Main
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AboutAttribute : Attribute
    {
        public AboutAttribute(Type formType)
        {
            FormType = formType;
        }

        public Type FormType { get; }
    }
}
