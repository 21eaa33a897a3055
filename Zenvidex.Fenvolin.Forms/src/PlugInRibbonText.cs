/*
 * Lets an add-in read and set the colours and border of a ribbon text command by forwarding each
 * property to the underlying command, cast to IPlugInRibbonTextCommand. A write takes effect only
 * when this add-in owns the command. From a non-owner the write is silently ignored, with no
 * exception and no shared case, so the getter keeps returning the old value.
 */
using System.Drawing;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    public class PlugInRibbonText : BasePlugInRibbonCommand, IPlugInRibbonTextCommand
    {
        #region 构造函数

        internal PlugInRibbonText(PlugInRibbonCommands plugInRibbonCommands, BaseRibbonCommand mainRibbonCommand, bool thisPlugIn) 
            : base(plugInRibbonCommands, mainRibbonCommand, thisPlugIn)
        {
        }

        #endregion

        #region 属性

        /// <summary>
        /// The cast assumes the wrapped command implements IPlugInRibbonTextCommand; if it does
        /// not, every access throws InvalidCastException.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return ((IPlugInRibbonTextCommand)BaseRibbonCommand).BackColor;
            }
            set
            {
                if (ThisPlugIn)
                {
                    ((IPlugInRibbonTextCommand)BaseRibbonCommand).BackColor = value;
                }
            }
        }

        public Color TextColor
        {
            get
            {
                return ((IPlugInRibbonTextCommand)BaseRibbonCommand).TextColor;
            }
            set
            {
                if (ThisPlugIn)
                {
                    ((IPlugInRibbonTextCommand)BaseRibbonCommand).TextColor = value;
                }
            }
        }

        public bool NoBorder
        {
            get
            {
                return ((IPlugInRibbonTextCommand)BaseRibbonCommand).NoBorder;
            }
            set
            {
                if (ThisPlugIn)
                {
                    ((IPlugInRibbonTextCommand)BaseRibbonCommand).NoBorder = value;
                }
            }
        }

        #endregion
    }
}
