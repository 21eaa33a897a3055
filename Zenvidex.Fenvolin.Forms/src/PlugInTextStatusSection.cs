/*
 * Wraps a text status section for an add-in; the owner flag and all other behaviour come from
 * BasePlugInStatusSection, and this type only adds a typed view of the underlying
 * MainTextStatusSection.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInTextStatusSection : BasePlugInStatusSection,ITextStaticSection
    {
        #region 构造函数

        internal PlugInTextStatusSection(PlugInRibbonStatusBar plugInRibbonStatusBar, BaseMainStatusSection mainTextStatusSection, bool thisPlugIn)
            : base(plugInRibbonStatusBar, mainTextStatusSection, thisPlugIn)
        {
        }

        #endregion

        #region 属性

        internal MainTextStatusSection MainTextStatusSection
        {
            get { return (MainTextStatusSection)BaseMainStatusSection; }
        }

        #endregion
    }
}
