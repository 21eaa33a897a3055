/*
 * Holds the options of a SQL Server FOR XML clause, checks each one against the current mode, and
 * renders them as SQL text. Mode is the master switch: setting it resets every other option, and
 * each option property throws unless the current mode is in its allowed set, so Mode must be set
 * first. Some options also depend on each other: a target namespace needs the XSD inline schema,
 * and a root name cannot be combined with XDR. ToSql reads the fields directly to build the
 * clause. Clone and the XML save/load pair copy the fields without any checks.
 */
using System;
using System.Linq;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// FOR XML子句
    /// </summary>
    public class ForXmlClause : MarshalByRefObject, IForXmlAuto, IForXmlCommonDirectives, IForXmlRaw, IForXmlExplicit, IForXmlPath, IXmlAware
    {
        /// <summary>
        /// Null means no ROOT directive; an empty string still emits ROOT, just without a name.
        /// </summary>
        private string _rootName;

        // AUTO, RAW, EXPLICIT, PATH、FOR XML
        private bool _binaryBase64;

        // AUTO, RAW, EXPLICIT, PATH、FOR XML
        private bool _returnXmlType;

        /// <summary>
        /// Used only in RAW and PATH; null leaves the row name out of the SQL.
        /// </summary>
        private string _rowElementName;
        private string _targetNameSpaceUri;
        private ForXmlColumnReturnType _columnReturnType;

        private ForXmlMode _mode;

        private ForXmlInlineSchema _inlineSchema;

        #region Construct And Functions
        internal ForXmlClause()
        {
            // Disabled makes ToSql return an empty string, and every option property throws until
            // a mode is chosen.
            _mode = ForXmlMode.Disabled; // Off
            _columnReturnType = ForXmlColumnReturnType.Attributes; // 默认值
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Clear()
        {
            // Writes the fields directly, so resetting never trips the mode checks in the setters.
            _mode = ForXmlMode.Disabled; // Off
            _columnReturnType = ForXmlColumnReturnType.Attributes; // 默认值
            _inlineSchema = ForXmlInlineSchema.None;
            _returnXmlType = false;
            _binaryBase64 = false;
            _targetNameSpaceUri = null;
            _rootName = null;
            _rowElementName = null;
        }

        /// <summary>
        /// Values are later wrapped in single-quoted literals by ToSql, so any single quote is
        /// rejected; null and empty strings pass.
        /// </summary>
        private static void ValidateString(string arg)
        {
            if (string.IsNullOrEmpty(arg)) return;
            if (arg.Contains("\'"))
            {
                throw new ArgumentException((string)(Translate)"Sentence.ConstantNotAllow");
            }
        }
        #endregion

        #region Props
        /// <summary>
        /// 行元素名称
        /// </summary>
        public string RowElementName
        {
            get
            {
                // Only RAW and PATH accept a row element name.
                CheckMode(ForXmlMode.Raw | ForXmlMode.Path);
                return _rowElementName;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Path);
                ValidateString(value);
                _rowElementName = value;
            }
        }

        /// <summary>
        /// 命名空间
        /// </summary>
        public string TargetNamespaceUri
        {
            get
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto);
                return _targetNameSpaceUri;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto);
                // InlineSchema has to be set to Xsd first; after a Mode change it is None again,
                // so this throws until the schema is set.
                if (_inlineSchema != ForXmlInlineSchema.Xsd)
                {
                    throw new InvalidOperationException((string)(Translate)"Sentence.PropertyModeXSD");
                }

                ValidateString(value);
                _targetNameSpaceUri = value;
            }
        }

        /// <summary>
        /// 是否将二进制转为base64后插入XML
        /// </summary>
        public bool BinaryBase64
        {
            get
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit | ForXmlMode.Path);
                return _binaryBase64;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit | ForXmlMode.Path);
                _binaryBase64 = value;
            }
        }

        /// <summary>
        /// 输出为XML单个值列或者为具名列
        /// </summary>
        public bool ReturnXmlType
        {
            get
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit | ForXmlMode.Path);
                return _returnXmlType;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit | ForXmlMode.Path);
                _returnXmlType = value;
            }
        }

        /// <summary>
        /// 根元素的名字
        /// </summary>
        public string RootName
        {
            get
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit | ForXmlMode.Path);
                return _rootName;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit | ForXmlMode.Path);
                // A root name is refused under XDR, and the InlineSchema setter refuses XDR once a
                // root name is set, so neither order can produce both.
                if (_inlineSchema == ForXmlInlineSchema.Xdr)
                {
                    throw new InvalidOperationException((string)(Translate)"Sentence.PropertyNotInXDR");
                }
                ValidateString(value);
                _rootName = value;
            }
        }

        /// <summary>
        /// 如何输出列
        /// </summary>
        public ForXmlColumnReturnType ColumnReturnType
        {
            get
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Path);
                return _columnReturnType;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Path);
                _columnReturnType = value;
            }
        }

        /// <summary>
        /// 输出为XML的模式
        /// </summary>
        public ForXmlMode Mode
        {
            get { return _mode; }
            set
            {
                // Clear runs even when the new value equals the current mode, so all options are
                // lost; set Mode before any other option.
                Clear();
                _mode = value;
            }
        }

        /// <summary>
        /// 是否将XSD或者XDR内联到XML中
        /// </summary>
        public ForXmlInlineSchema InlineSchema
        {
            get
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit);
                return _inlineSchema;
            }
            set
            {
                CheckMode(ForXmlMode.Raw | ForXmlMode.Auto | ForXmlMode.Explicit);
                // EXPLICIT mode cannot take an inline XSD schema.
                if (value == ForXmlInlineSchema.Xsd && _mode == ForXmlMode.Explicit)
                {
                    throw new NotSupportedException((string)(Translate)"Sentence.NotSupportXSD");
                }
                // The test is for null, not emptiness, so even an empty root name (plain ROOT)
                // blocks XDR.
                if (value == ForXmlInlineSchema.Xdr && _rootName != null)
                {
                    throw new InvalidOperationException((string)(Translate)"Sentence.PropertyNotInXDR");
                }
                _inlineSchema = value;
            }
        }
        #endregion

        private void CheckMode(ForXmlMode mode)
        {
            // Passes only when the current mode is not Disabled and every bit of it lies inside
            // the allowed mask; for example, Raw & (Raw | Path) equals Raw, so RAW passes a Raw |
            // Path check, while Disabled always throws.
            if (_mode == ForXmlMode.Disabled || (_mode & mode) != _mode)
            {
                throw new InvalidOperationException(string.Format((string)(Translate)"Sentence.BadMode", _mode));
            }
        }

        /// <summary>
        /// 获取表达式
        /// </summary>
        /// <returns>表达式文本</returns>
        public string ToSql()
        {
            string basemode;

            switch (_mode)
            {
                case ForXmlMode.Disabled:
                    // A disabled clause renders as nothing at all, not as a partial FOR XML.
                    return "";
                case ForXmlMode.Raw:
                    basemode = "RAW";
                    break;
                case ForXmlMode.Auto:
                    basemode = "AUTO";
                    break;
                case ForXmlMode.Explicit:
                    basemode = "EXPLICIT";
                    break;
                case ForXmlMode.Path:
                    basemode = "PATH";
                    break;
                default:
                    throw new NotSupportedException(String.Format((string)(Translate)"Sentence.Mode.0", _mode));
            }

            StringBuilder query = new StringBuilder("FOR XML ");

            query.Append(basemode);
            // 1.2 首行元素
            if (_mode == ForXmlMode.Raw || _mode == ForXmlMode.Path)
            {
                if (_rowElementName != null)
                {
                    // For example, RAW with row name Item renders as FOR XML RAW ('Item').
                    query.Append(" (\'").Append(_rowElementName).Append("\')");
                }
            }
            // 1.3 base64
            if (_binaryBase64)
            {
                // Each directive after the mode is appended with a leading comma and no space.
                query.Append(",BINARY BASE64");
            }
            // 1.4 类型
            if (_returnXmlType)
            {
                query.Append(",TYPE");
            }
            // 2 ROOT
            if (_rootName != null)
            {
                query.Append(",ROOT");
                // A root name of Orders gives ,ROOT ('Orders'), while an empty name gives just
                // ,ROOT.
                if (_rootName != string.Empty)
                {
                    query.Append(" (\'").Append(_rootName).Append("\')");
                }
            }
            // 3 XDR/XSD
            bool logic1 = (_mode == ForXmlMode.Raw || _mode == ForXmlMode.Auto || _mode == ForXmlMode.Explicit) && (_inlineSchema != ForXmlInlineSchema.None);

            if (logic1)
            {
                switch (_inlineSchema)
                {
                    case ForXmlInlineSchema.Xdr:
                        query.Append(",XMLDATA");
                        break;
                    case ForXmlInlineSchema.Xsd:
                        query.Append(",XMLSCHEMA");
                        // 3.1 XSD模式下的NS
                        if (!string.IsNullOrEmpty(_targetNameSpaceUri))
                        {
                            query.Append(" (\'").Append(_targetNameSpaceUri).Append("\')");
                        }
                        break;
                    default:
                        // None cannot reach this branch, because logic1 already excludes it.
                        throw new NotSupportedException(String.Format((string)(Translate)"Sentence.Mode.1", _inlineSchema));
                }
            }
            // 4 元素列
            // XSI:NIL/ABSENT
            if ((_mode == ForXmlMode.Path || _mode == ForXmlMode.Auto || _mode == ForXmlMode.Raw))
            {
                // Attributes is the default and adds nothing; EXPLICIT is not in the mode list
                // above, so it never gets an ELEMENTS directive.
                switch (_columnReturnType)
                {
                    case ForXmlColumnReturnType.Attributes:
                        break;
                    case ForXmlColumnReturnType.ElementsXsiNil:
                        query.Append(",ELEMENTS XSINIL");
                        break;
                    case ForXmlColumnReturnType.ElementsAbsent:
                        query.Append(",ELEMENTS ABSENT");
                        break;
                    default:
                        throw new NotSupportedException(String.Format((string)(Translate)"Sentence.Mode.1", _columnReturnType));
                }
            }

            // For example, RAW with row Item, TYPE, root Orders and XSD without a namespace yields
            // FOR XML RAW ('Item'),TYPE,ROOT ('Orders'),XMLSCHEMA.
            return query.ToString();
        }

        public override string ToString()
        {
            // Rendering through ToSql means a disabled clause prints as an empty string.
            return ToSql();
        }
        #region Clone Method

        /// <summary>
        /// Copies the fields directly, bypassing the Mode reset and the option checks, so the copy
        /// keeps exactly the same state. The strings can be shared because .NET strings are
        /// immutable.
        /// </summary>
        internal ForXmlClause Clone()
        {
            ForXmlClause xml = new ForXmlClause();
            xml._mode = _mode;
            xml._binaryBase64 = _binaryBase64;
            xml._columnReturnType = _columnReturnType;
            xml._inlineSchema = _inlineSchema;
            xml._returnXmlType = _returnXmlType;
            xml._rootName = _rootName;
            xml._rowElementName = _rowElementName;
            xml._targetNameSpaceUri = _targetNameSpaceUri;

            return xml;
        }

        #endregion

        #region IXmlAware

        void IXmlAware.ToXml(XmlInfo info)
        {
            // Enums are saved by name, and the loading constructor reads them back under the same
            // keys.
            info.AddString(_mode.ToString(), "Mode");
            info.AddString(_columnReturnType.ToString(), "ColumnReturnType");
            info.AddString(_inlineSchema.ToString(), "InlineSchema");
            info.AddBool(_returnXmlType, "ReturnXmlType");
            info.AddBool(_binaryBase64, "BinaryBase64");
            info.AddString(_targetNameSpaceUri, "TargetNamespaceUri");
            info.AddString(_rootName, "RootName");
            info.AddString(_rowElementName, "RowElementName");
        }

        /// <summary>
        /// Chains to the default constructor, so a saved Disabled mode returns early with defaults
        /// and ignores the other saved values. Other values are restored as stored, without the
        /// setter checks.
        /// </summary>
        private ForXmlClause(XmlInfo info) : this()
        {
            _mode = (ForXmlMode)info.GetEnum("Mode", typeof(ForXmlMode));
            if (_mode == ForXmlMode.Disabled) return;

            _columnReturnType = (ForXmlColumnReturnType)info.GetEnum("ColumnReturnType", typeof(ForXmlColumnReturnType));
            _inlineSchema = (ForXmlInlineSchema)info.GetEnum("InlineSchema", typeof(ForXmlInlineSchema));
            _returnXmlType = info.GetBool("ReturnXmlType");
            _binaryBase64 = info.GetBool("BinaryBase64");
            _targetNameSpaceUri = info.GetString("TargetNamespaceUri");
            _rootName = info.GetString("RootName");
            _rowElementName = info.GetString("RowElementName");
        }

        #endregion
    }
}
