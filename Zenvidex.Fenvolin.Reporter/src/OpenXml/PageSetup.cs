/*
 * Wraps a worksheet's print settings in properties that read and write three child elements of the
 * worksheet: print options, page margins and page setup. The constructor looks up each element
 * and, when one is missing, adds a new one with defaults in the schema's order (print options,
 * then margins, then page setup). Every property therefore works on an element that is already in
 * the tree. Each setter except Orientation ignores null, so passing null leaves the stored value
 * unchanged rather than clearing it. Getters return the attribute as stored, which can be null for
 * attributes that were never set; Orientation reads an unset attribute as Default.
 */
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Zenvidex.Fenvolin.Reporter.OpenXml
{
    [ComVisible(false)]
    public class PageSetup
    {
        /// <summary>
        /// Worksheet whose element tree is read and extended; changes go straight into that tree,
        /// and nothing in this class saves it.
        /// </summary>
        private DocumentFormat.OpenXml.Spreadsheet.Worksheet _worksheet;
        private PageMargins _pageMargins;
        private DocumentFormat.OpenXml.Spreadsheet.PageSetup _pageSetup;
        private PrintOptions _printOptions;

        public PageSetup(DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet)
        {
            _worksheet = worksheet;

            // An existing print options element is reused as it is; a new one is created empty, so
            // both centring flags start unset.
            _printOptions = _worksheet.GetFirstChild<PrintOptions>();
            if (_printOptions == null)
            {
                _printOptions = new PrintOptions();
                OpenXmlElement next = (OpenXmlElement)_worksheet.GetFirstChild<PageMargins>()
                    ?? _worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.PageSetup>();
                if (next != null)
                {
                    _worksheet.InsertBefore(_printOptions, next);
                }
                else
                {
                    _worksheet.Append(_printOptions);
                }
            }

            _pageMargins = _worksheet.GetFirstChild<PageMargins>();
            if (_pageMargins == null)
            {
                // Fresh margins get all six values set to zero; margins already present keep their
                // values and are not reset.
                _pageMargins = new PageMargins();
                _printOptions.InsertAfterSelf(_pageMargins);
                _pageMargins.Left = 0D;
                _pageMargins.Right = 0D;
                _pageMargins.Top = 0D;
                _pageMargins.Bottom = 0D;
                _pageMargins.Header = 0D;
                _pageMargins.Footer = 0D;
            }

            _pageSetup = _worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.PageSetup>();
            if (_pageSetup == null)
            {
                // A new page setup starts as portrait with paper size code 9. An existing one is
                // left untouched, so its orientation and paper size may be unset.
                _pageSetup = new DocumentFormat.OpenXml.Spreadsheet.PageSetup();
                _pageMargins.InsertAfterSelf(_pageSetup);
                _pageSetup.Orientation = OrientationValues.Portrait;
                _pageSetup.PaperSize = 9U;
            }
        }

        public DoubleValue Left
        {
            get { return _pageMargins.Left; }
            set
            {
                // Null means leave as is: the margin keeps its previous value, so a caller cannot
                // remove the attribute through this property. The other margin setters below
                // follow the same rule.
                if (value != null)
                {
                    _pageMargins.Left = value;
                }
            }
        }

        public DoubleValue Right
        {
            get { return _pageMargins.Right; }
            set
            {
                if (value != null)
                {
                    _pageMargins.Right = value;
                }
            }
        }

        public DoubleValue Top
        {
            get { return _pageMargins.Top; }
            set
            {
                if (value != null)
                {
                    _pageMargins.Top = value;
                }
            }
        }

        public DoubleValue Bottom
        {
            get { return _pageMargins.Bottom; }
            set
            {
                if (value != null)
                {
                    _pageMargins.Bottom = value;
                }
            }
        }

        public DoubleValue Header
        {
            get { return _pageMargins.Header; }
            set
            {
                if (value != null)
                {
                    _pageMargins.Header = value;
                }
            }
        }

        public DoubleValue Footer
        {
            get { return _pageMargins.Footer; }
            set
            {
                if (value != null)
                {
                    _pageMargins.Footer = value;
                }
            }
        }

        public OrientationValues Orientation
        {
            get { return _pageSetup.Orientation != null && _pageSetup.Orientation.HasValue ? _pageSetup.Orientation.Value : OrientationValues.Default; }
            // Unlike the other setters this one has no null check, because the value arrives as a
            // plain enumeration.
            set { _pageSetup.Orientation = value; }
        }

        public UInt32Value PaperSize
        {
            get { return _pageSetup.PaperSize; }
            set
            {
                // A null paper size keeps the current code, which is 9 for a page setup this class
                // created.
                if (value != null)
                {
                    _pageSetup.PaperSize = value;
                }
            }
        }

        public UInt32Value FitToHeight
        {
            get { return _pageSetup.FitToHeight; }
            set
            {
                // The page count is written as given; it is not checked against zero or any range,
                // and the same holds for FitToWidth.
                if (value != null)
                {
                    _pageSetup.FitToHeight = value;
                }
            }
        }

        public UInt32Value FitToWidth
        {
            get { return _pageSetup.FitToWidth; }
            set
            {
                if (value != null)
                {
                    _pageSetup.FitToWidth = value;
                }
            }
        }

        public UInt32Value Scale
        {
            get { return _pageSetup.Scale; }
            // Scale is stored unchecked; any unsigned value, including zero, is written into the
            // attribute.
            set { if (value != null) _pageSetup.Scale = value; }
        }

        public BooleanValue VerticalCentered
        {
            // Both centring flags live on the print options element, not on page setup, and stay
            // null until set when that element was created here.
            get { return _printOptions.VerticalCentered; }
            set
            {
                if (value != null)
                {
                    _printOptions.VerticalCentered = value;
                }
            }
        }

        public BooleanValue HorizontalCentered
        {
            get { return _printOptions.HorizontalCentered; }
            set
            {
                if (value != null)
                {
                    _printOptions.HorizontalCentered = value;
                }
            }
        }
    }
}
