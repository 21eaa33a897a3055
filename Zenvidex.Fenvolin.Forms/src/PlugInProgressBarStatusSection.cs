/*
 * Exposes a progress-bar status section to an add-in by passing every property through to the
 * underlying MainProgressBarStatusSection. Reads always go through. A write goes through only when
 * this add-in created the section or the section is marked shared. Otherwise the write throws
 * ToolBarAccessDeniedException and the main section is left unchanged. The ownership flag comes
 * from the status-bar wrapper that created this object.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInProgressBarStatusSection : BasePlugInStatusSection, IProgressBarSection
    {
        #region 构造函数

        /// <summary>
        /// thisPlugIn is true when the status-bar wrapper created the section through
        /// AddProgressBarSection, and false when it wrapped an existing section on lookup.
        /// </summary>
        internal PlugInProgressBarStatusSection(PlugInRibbonStatusBar plugInRibbonStatusBar, BaseMainStatusSection mainProgressBarSection, bool thisPlugIn)
            : base(plugInRibbonStatusBar, mainProgressBarSection, thisPlugIn)
        {
        }

        #endregion

        #region 属性

        /// <summary>
        /// The constructor accepts any BaseMainStatusSection, so this cast depends on
        /// PlugInRibbonStatusBar passing only MainProgressBarStatusSection instances to it.
        /// </summary>
        internal MainProgressBarStatusSection MainProgressBarSection
        {
            get { return (MainProgressBarStatusSection)BaseMainStatusSection; }
        }

        /// <summary>
        /// Every setter below keeps the same rule. For example, an add-in that only looked up
        /// another add-in's non-shared bar gets ToolBarAccessDeniedException when it sets NoBorder,
        /// even to the value it already has.
        /// </summary>
        public bool NoBorder
        {
            get
            {
                return MainProgressBarSection.NoBorder;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.NoBorder = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        public int ProgressBarHeight
        {
            get
            {
                return MainProgressBarSection.ProgressBarHeight;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.ProgressBarHeight = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        public bool AutoFill
        {
            get
            {
                return MainProgressBarSection.AutoFill;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.AutoFill = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        /// <summary>
        /// MinValue, MaxValue and Position are passed through unchanged and are not checked against
        /// each other here; setting MinValue above MaxValue is not rejected by this wrapper.
        /// </summary>
        public int MinValue
        {
            get
            {
                return MainProgressBarSection.MinValue;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.MinValue = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        public int MaxValue
        {
            get
            {
                return MainProgressBarSection.MaxValue;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.MaxValue = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        public int Position
        {
            get
            {
                return MainProgressBarSection.Position;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.Position = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        public bool IsSolid
        {
            get
            {
                return MainProgressBarSection.IsSolid;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.IsSolid = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        /// <summary>
        /// A rejected write throws here instead of being ignored, unlike PlugInRibbonText, where a
        /// write from a non-owner is silently dropped.
        /// </summary>
        public bool ShowPercent
        {
            get
            {
                return MainProgressBarSection.ShowPercent;
            }
            set
            {
                if (ThisPlugIn || MainProgressBarSection.Shared)
                {
                    MainProgressBarSection.ShowPercent = value;
                }
                else
                {
                    throw new ToolBarAccessDeniedException(this);
                }
            }
        }

        #endregion
    }
}
