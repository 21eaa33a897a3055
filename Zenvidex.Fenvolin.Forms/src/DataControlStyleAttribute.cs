/*
 * Class-level attribute that records, for a data control type, the display style it uses and the
 * range of binding styles it allows. Both values are fixed at construction and exposed read-only.
 * AllowMultiple is false, so a class carries at most one.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{

    /// <summary>
    /// 指定数据控件在数据绑定行为按照"ControlStyle"属性指定风格显示时的绑定行为风格的允许范围
    /// </summary>
    [ComVisibleAttribute(false)]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DataControlStyleAttribute : Attribute
    {               
        /// <summary>
        /// Readonly backing fields set only by the constructor, so an attribute instance read
        /// through reflection cannot change afterwards.
        /// </summary>
        private readonly DataControlStyle _style;
        private readonly AllowedDataControlStyle _allowStyle;

       /// <summary>
       /// 构造函数
       /// </summary>
       /// <param name="style">数据控件在数据绑定行为按照"ControlStyle"属性指定风格显示的风格</param>
       /// <param name="allowStyle">数据控件在数据绑定行为按照"ControlStyle"属性指定风格显示时的绑定行为风格范围</param>
        public DataControlStyleAttribute(DataControlStyle style, AllowedDataControlStyle allowStyle)
        {
            _style = style;
            _allowStyle = allowStyle;
        }

        /// <summary>
        /// 数据控件在数据绑定行为按照"ControlStyle"属性指定风格显示的风格
        /// </summary>
        public DataControlStyle Style => _style;

        /// <summary>
        /// 数据控件在数据绑定行为按照"ControlStyle"属性指定风格显示时的绑定行为风格范围
        /// </summary>
        public AllowedDataControlStyle AllowStyle => _allowStyle;
    }
}
