/*
 * Wraps one drawing object on a worksheet through the inherited late-bound Obj. Every getter reads
 * the live automation property on each access, and every setter writes straight through, so
 * nothing is cached here. Numeric and text reads go through Converter, while enum reads are cast
 * directly. Child objects such as the text frame, the fill and the anchor cells are wrapped anew
 * on each access.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Shape : BaseExcel
    {
        internal Shape(object obj) : base(obj)
        {
        }

        public string Name
        {
            get => Converter.ToString(Obj.Name);
            set => Obj.Name = value;
        }

        public float Height
        {
            get => Converter.ToFloat(Obj.Height);
            set => Obj.Height = value;
        }
        public float Width
        {
            get => Converter.ToFloat(Obj.Width);
            set => Obj.Width = value;
        }

        public float Left
        {
            get => Converter.ToFloat(Obj.Left);
            set => Obj.Left = value;
        }

        public float Top
        {
            get => Converter.ToFloat(Obj.Top);
            set => Obj.Top = value;
        }

        public MsoTriState LockAspectRatio
        {
            get => (MsoTriState)Obj.LockAspectRatio;
            set => Obj.LockAspectRatio = value;
        }

        public MsoAutoShapeType AutoShapeType
        {
            get => (MsoAutoShapeType) Obj.AutoShapeType;
            set => Obj.AutoShapeType = value;
        }

        /// <summary>
        /// Each access builds a new wrapper over the current text frame, so a caller that styles
        /// several character runs can keep and reuse one instance.
        /// </summary>
        public TextFrame TextFrame => new TextFrame(Obj.TextFrame);

        public FillFormat Fill => new FillFormat(Obj.Fill);

        /// <summary>
        /// All three arguments are forwarded unchanged; scale is typed object so any value the
        /// automation method accepts passes through.
        /// </summary>
        public void ScaleHeight(float factor, MsoTriState relativeToOriginalSize, object scale)
        {
            Obj.ScaleHeight(factor, relativeToOriginalSize, scale);
        }

        public void ScaleWidth(float factor, MsoTriState relativeToOriginalSize, object scale)
        {
            Obj.ScaleWidth(factor, relativeToOriginalSize, scale);
        }

        public Range TopLeftCell => new Range(Obj.TopLeftCell);

        public Range BottomRightCell  => new Range(Obj.BottomRightCell);

        public void Delete()
        {
            Obj.Delete();
        }
    }
}
