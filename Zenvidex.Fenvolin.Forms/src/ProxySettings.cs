/*
 * Defines the proxy options page of the plug-in settings system and a set of small helper types
 * used by the application shell. ProxySettings registers five option properties. The two custom
 * property classes look up the values of their sibling properties to decide whether the user may
 * edit them, and they allow every edit while PlugInSettingsSaveRestore is loading. The event
 * argument classes carry an event type, lazily created form parameters and a processed flag
 * between the shell and plug-in forms. MessageBox collects its options in fields and shows them
 * through XtraMessageBox, deriving a default caption from the icon.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Stores the proxy password encrypted in the underlying string value and exposes the plain
    /// text through AsDecryptedString.
    /// </summary>
    internal sealed class ProxyPasswordProperty : OptionsProperty
    {
        /// <summary>
        /// The getter and setter build identical EncryptionInfo parameters (5 iterations, 256-bit
        /// key, the same hash, salt, vector and password). Changing either block alone would leave
        /// stored values that no longer decrypt.
        /// </summary>
        public string AsDecryptedString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string asString = AsString;
                // Empty or whitespace-only stored text reads back as null instead of being passed
                // to Decrypt.
                if (string.IsNullOrWhiteSpace(asString))
                {
                    return null;
                }
                EncryptionInfo parameters = new EncryptionInfo
                {
                    Iterations = 5,
                    KeySize = 256,
                    Hash = EncodedStrings.Get(33108),
                    Salt = EncodedStrings.Get(33120),
                    Vector = EncodedStrings.Get(33156),
                    Password = EncodedStrings.Get(33192)
                };
                return Cryptography.Decrypt(asString, parameters);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null clears the stored value. An empty string is not treated as null here and is
                // still encrypted.
                if (value == null)
                {
                    AsString = null;
                    return;
                }
                EncryptionInfo parameters = new EncryptionInfo
                {
                    Iterations = 5,
                    KeySize = 256,
                    Hash = EncodedStrings.Get(33108),
                    Salt = EncodedStrings.Get(33120),
                    Vector = EncodedStrings.Get(33156),
                    Password = EncodedStrings.Get(33192)
                };
                AsString = Cryptography.Encrypt(value, parameters);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxyPasswordProperty(BizObject bizObject) : base(bizObject)
        {
        }

        /// <summary>
        /// Editing is allowed only when the property registered under key 15252 differs from its
        /// registered default and the Boolean property under key 15274 is true.
        /// </summary>
        protected override bool InternalAllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // While settings are being restored, editing is always allowed so that saved
                // values can be assigned whatever the sibling values are.
                if (!PlugInSettingsSaveRestore.IsLoading)
                {
                    string text = (string)base.Owner[EncodedStrings.Get(15252)].Value;
                    bool asBoolean = base.Owner[EncodedStrings.Get(15274)].AsBoolean;
                    return text != EncodedStrings.Get(32236) && asBoolean;
                }
                return true;
            }
        }
    }

    internal sealed class ProxySettingName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxySettingName()
        {
        }
    }

    /// <summary>
    /// Plug-in settings page for the proxy options. It registers its properties in BeforeInitialize
    /// and supplies its own editing form.
    /// </summary>
    public sealed class ProxySettings : PlugInSettings
    {
        private readonly IExtensibleApplication _extApp;

        public const string SettingsId = "{B3C41546-4726-4283-BBEA-E553532CD81A}";

        private readonly Guid _id = new Guid(SettingsId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxySettings(IExtensibleApplication extApp) : base(extApp.Application)
        {
            _extApp = extApp;
        }

        public override Guid Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
        }

        public override string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Get(33712);
            }
        }

        public override IPlugInEditForm CreateNewSettingsForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Asks the application's form factory for a form by the full name of a resolved
                // type. The result is then cast, so a form that does not implement IPlugInEditForm
                // raises InvalidCastException.
                return (IPlugInEditForm)((IExtensibleForms)_extApp).GetNewForm(Type.GetTypeFromHandle(TypeTokens.Resolve(33554778)).ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BeforeInitialize()
        {
            // The base initialization runs first, then the five properties are added in this
            // order.
            base.BeforeInitialize();
            // Each call passes a key, a second encoded string, the value type, a default value and
            // the property class to create. The property classes read keys 15252 and 15274 by
            // name, so those keys must keep matching what is registered here.
            AddProperty(EncodedStrings.Get(15252), EncodedStrings.Get(33308), PropertyType.Text, (object)EncodedStrings.Get(32236), Type.GetTypeFromHandle(TypeTokens.Resolve(33554777)));
            AddProperty(EncodedStrings.Get(15264), EncodedStrings.Get(33372), PropertyType.Text, (object)EncodedStrings.Get(33434), Type.GetTypeFromHandle(TypeTokens.Resolve(33554775)));
            // This is the Boolean property, defaulting to false, that ProxyPasswordProperty checks
            // together with key 15252.
            AddProperty(EncodedStrings.Get(15274), EncodedStrings.Get(33484), PropertyType.Boolean, (object)false, Type.GetTypeFromHandle(TypeTokens.Resolve(33554782)));
            AddProperty(EncodedStrings.Get(15312), EncodedStrings.Get(33574), PropertyType.Text, (object)string.Empty, Type.GetTypeFromHandle(TypeTokens.Resolve(33554776)));
            AddProperty(EncodedStrings.Get(616), EncodedStrings.Get(33640), PropertyType.Text, (object)string.Empty, Type.GetTypeFromHandle(TypeTokens.Resolve(33554779)));
        }
    }

    /// <summary>
    /// Edit rule for the property that uses this class: it is editable while loading, or whenever
    /// the property under key 15252 is not at its registered default value.
    /// </summary>
    internal sealed class ProxyUseAuthenticationProperty : OptionsProperty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxyUseAuthenticationProperty(BizObject bizObject) : base(bizObject)
        {
        }

        protected override bool InternalAllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The check reads AsString here, whereas ProxyPasswordProperty casts Value. Both
                // compare the same key against the same default.
                return PlugInSettingsSaveRestore.IsLoading || base.Owner[EncodedStrings.Get(15252)].AsString != EncodedStrings.Get(32236);
            }
        }
    }

    /// <summary>
    /// Event arguments raised for application-level events. The event type is fixed at
    /// construction, while Processed can be read and written by whoever receives the event.
    /// </summary>
    internal sealed class ExtensibleApplicationEventArgsCode : ExtensibleApplicationEventArgs
    {
        private readonly ExtensibleApplicationEventType _eventType;

        private IPlugInFormParams _formParams;

        private bool _processed;

        public override ExtensibleApplicationEventType EventType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _eventType;
            }
        }

        /// <summary>
        /// The parameter object is created on first access and the same instance is returned
        /// afterwards, so values added by one reader are seen by later readers.
        /// </summary>
        public override IPlugInFormParams FormParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_formParams == null)
                {
                    _formParams = new PlugInFormParams();
                }
                return _formParams;
            }
        }

        public override bool Processed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _processed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _processed = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensibleApplicationEventArgsCode(ExtensibleApplicationEventType eventType)
        {
            _eventType = eventType;
        }
    }

    /// <summary>
    /// Event arguments for form-level events. They add an optional plug-in form, which can be given
    /// at construction or set later.
    /// </summary>
    internal class ExtensibleFormsEventArgsCode : ExtensibleFormsEventArgs
    {
        private readonly ExtensibleFormsEventType _eventType;

        private IPlugInFormParams _formParams;

        private IPlugInForm _plugInForm;

        private bool _processed;

        public override ExtensibleFormsEventType EventType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _eventType;
            }
        }

        public override IPlugInFormParams FormParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The parameters are created lazily as in ExtensibleApplicationEventArgsCode: the
                // first access creates them and later accesses reuse that instance.
                if (_formParams == null)
                {
                    _formParams = new PlugInFormParams();
                }
                return _formParams;
            }
        }

        public override IPlugInForm PlugInForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _plugInForm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _plugInForm = value;
            }
        }

        public override bool Processed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _processed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _processed = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensibleFormsEventArgsCode(ExtensibleFormsEventType eventType)
        {
            _eventType = eventType;
        }

        /// <summary>
        /// Chains to the type-only constructor, so the event type is set before the form is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensibleFormsEventArgsCode(ExtensibleFormsEventType eventType, IPlugInForm plugInForm)
            : this(eventType)
        {
            _plugInForm = plugInForm;
        }
    }

    /// <summary>
    /// The serialization constructor is protected; PlugInAdapter throws it through the public one
    /// that names the assembly file.
    /// </summary>
    [ComVisible(false), Serializable]
    public class InvalidPlugInException : CustomException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected InvalidPlugInException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Thrown by PlugInAdapter when the named assembly file holds no plug-in class.
        public InvalidPlugInException(object sender, string fileName) : base(sender, fileName, ErrorCode.Undefined, null)
        {
        }
    }

    /// <summary>
    /// Message box options held in fields and shown with the application's DevExpress look and
    /// feel. Instances can be configured through properties, or the static Show overloads can be
    /// used for one-off boxes.
    /// </summary>
    public class MessageBox : IMessageBox
    {
        private MessageBoxButtons _buttons;

        private string _caption;

        private MessageBoxDefaultButton _defaultButton;

        private MessageBoxIcon _icon;

        private IWin32Window _owner;

        private string _text;

        public IWin32Window Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _owner;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _owner = value;
            }
        }

        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _caption = value;
            }
        }

        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _text = value;
            }
        }

        public MessageBoxIcon Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _icon;
            }
            // The caption follows the icon only while it is empty or still equals the default
            // caption of the previous icon. For example, with no caption, setting Hand then
            // Question moves the caption from the Hand default to the Question default. After
            // Caption is set to "Save", a later icon change keeps "Save".
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The old default must be computed before _icon is overwritten, otherwise the
                // comparison would use the new icon.
                bool captionWasDefault = string.IsNullOrEmpty(_caption) || _caption == GetDefaultCaption(_icon);
                _icon = value;
                if (captionWasDefault)
                {
                    _caption = GetDefaultCaption(_icon);
                }
            }
        }

        public MessageBoxButtons Buttons
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _buttons;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _buttons = value;
            }
        }

        public MessageBoxDefaultButton DefaultButton
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _defaultButton;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _defaultButton = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageBox(string text)
        {
            _text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text)
        {
            // The single-argument form shows an OK button with the Asterisk icon, so the caption
            // becomes that icon's default.
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // No caption is set, so the Icon setter fills in the icon's default caption.
            IMessageBox msgbox = new MessageBox(text)
            {
                Buttons = buttons,
                Icon = icon
            };
            return msgbox.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Icon is assigned before Caption so that the explicit caption overwrites the default
            // the Icon setter just filled in. Reversing the order would replace the given caption
            // with the default.
            IMessageBox msgbox = new MessageBox(text)
            {
                Icon = icon,
                Caption = caption,
                Buttons = buttons
            };
            return msgbox.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult Show()
        {
            // All stored options are passed through unchanged, including a null owner or caption.
            return XtraMessageBox.Show(Application.LookAndFeel, _owner, _text, _caption, _buttons, _icon, _defaultButton);
        }

        /// <summary>
        /// Maps the four icons that have a translated default caption. None and any other value
        /// give null, which leaves the caption empty in the Icon setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetDefaultCaption(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    // Each default caption is passed through the Translate conversion, so it
                    // appears in the current language.
                    return (string)(Translate)EncodedStrings.Get(28818);
                case MessageBoxIcon.Asterisk:
                    return (string)(Translate)EncodedStrings.Get(33782);
                case MessageBoxIcon.Question:
                    return (string)(Translate)EncodedStrings.Get(33856);
                case MessageBoxIcon.Exclamation:
                    return (string)(Translate)EncodedStrings.Get(33924);
                default:
                    return null;
                case MessageBoxIcon.None:
                    break;
            }
            return null;
        }
    }
}
