/*
 * Hosts an ActiveX control in a form and drives it through member names supplied in the start
 * parameters. Setup stores the parameters, marks creation as pending and hooks Application.Idle.
 * The first idle pass creates and docks the AxHost through Interop. Later passes run queued
 * DelayAction items, one per pass, in the order they were queued, once the host's handle exists;
 * requests made before the control is ready wait in this queue. The idle hook detaches itself when
 * the queue is empty, the host is missing or the form is disposed. Open, close and check calls are
 * resolved by reflection on the host's type. Stored property values come from XML and are
 * deserialized with SoapFormatter, with the allowed types limited by PropertyValueBinder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Xml;
using System.Collections.ObjectModel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    public partial class ActiveXForm : BaseForm, IPlugInViewerForm, IDisposable
    {
        /// <summary>
        /// Null until the first idle pass creates the host, and null again if creation or adding it
        /// to Controls fails.
        /// </summary>
        AxHost _axHost;
        string _openCall;
        string _closeCall;
        string _checkCall;
        /// <summary>
        /// True from CreateHost until the idle pass has created the host. OpenFile queues opens
        /// while this is set, and CloseFile clears it to abandon a pending creation.
        /// </summary>
        bool _creating = false;
        string _progId;
        string _classId;
        /// <summary>
        /// A first-in, first-out queue that the idle handler drains one item per pass.
        /// </summary>
        Collection<DelayAction> _delayActions;
        /// <summary>
        /// Set only when an open call was found and invoked; CloseFile uses it to decide whether to
        /// run the close call.
        /// </summary>
        bool _opened;
        bool _disposed;
        
        /// <summary>
        /// This constructor does not call Setup, so the queue stays null until Setup runs; OpenFile
        /// and CloseFile need it first.
        /// </summary>
        public ActiveXForm()
            
        {
            InitializeComponent();

            
        }

        public ActiveXForm(IExtensibleApplication app, IPlugInFormParams startParams)
            : base(app)
        {
            InitializeComponent();

            Setup(startParams);
        }

        /// <summary>
        /// Setup can run again on a live form, so any previous host is detached and disposed before
        /// the new parameters are read.
        /// </summary>
        internal void Setup(IPlugInFormParams startParams)
        {
            if (_axHost != null)
            {
                _axHost.Dock = DockStyle.None;
                base.Controls.Remove(_axHost);
                _axHost.Dispose(); //now in some cases Dispose doesn't dispose the ocx so you have to also call GetOcx()
                _axHost.GetOcx();
                _axHost = null;
            }
            // A fresh queue drops any actions still pending from an earlier setup.
            _delayActions = new Collection<DelayAction>();
            _openCall = startParams["openCall"].AsString;
            _closeCall = startParams["closeCall"].AsString;
            _checkCall = startParams["checkCall"].AsString;
            _progId = startParams["progId"].AsString;
            _classId = startParams["classId"].AsString;
            CreateHost();
            // The init XML is queued as action 2, which routes it to SetPropertiesString. A null
            // init string is still queued and does nothing when it runs.
            _delayActions.Add(new DelayAction(this, 2, startParams["init"].AsString)); //SetProps
        }

        private void CreateHost()
        {
            _creating = true;
            // Creation is deferred to the next message-loop idle point instead of happening inside
            // the constructor.
            System.Windows.Forms.Application.Idle += Application_Idle;
        }
        /// <summary>
        /// If Controls.Add throws, the host is disposed and set to null. OpenFile then returns
        /// false, and the idle handler clears the queue and detaches.
        /// </summary>
        private void AddingToControls()
        {
            if (_axHost != null)
            {
                try
                {
                    Controls.Add(_axHost);
                    _axHost.Dock = DockStyle.Fill;
                }
                catch
                {
                    _axHost.Dispose();
                    _axHost = null;
                }
            }
            _creating = false;
        }

        void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                // Focus is captured before any work so that it can be given back after creating
                // the control or running an action, both of which can move focus.
                IntPtr ptr = NativeMethods.GetFocus();
                bool focused = false;
                try
                {
                    if (IsDisposed)
                    {
                        System.Windows.Forms.Application.Idle -= Application_Idle;
                        return;
                    }
                    // The creation pass returns without running actions, so queued actions start
                    // on a later idle pass.
                    if (_creating)
                    {
                        CreateAxHost();
                        AddingToControls();
                        _creating = false;
                        focused = true;
                        return;
                    }
                    if (_axHost != null)
                    {
                        // While the handle is not yet created, the queue stays non-empty and the
                        // handler stays subscribed, so it retries on the next idle pass.
                        if (_axHost.IsHandleCreated && _delayActions.Count > 0) //if Handle isn't created yet this doesn't work 
                        {
                            DelayAction delayAction = _delayActions[0];
                            _delayActions.RemoveAt(0); //Remove here for avoiding loops in case of error
                            delayAction.Execute(); //at least one
                            focused = true;
                        }
                    }
                    else
                    {
                        // No host means creation failed or was abandoned; emptying the queue makes
                        // the check below detach the handler.
                        _delayActions.Clear(); 
                    }
                    if (_delayActions.Count == 0)
                    {
                        System.Windows.Forms.Application.Idle -= Application_Idle;
                    }
                }
                finally
                {
                    // Pending messages are processed before focus is restored, and this happens
                    // even when an earlier step returned or threw.
                    System.Windows.Forms.Application.DoEvents();
                    if (focused)
                    {
                        NativeMethods.SetFocus(ptr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are routed to the application's ThreadException handling instead of
                // escaping from the Idle event.
                System.Windows.Forms.Application.OnThreadException(ex);
            }
        }

        void CreateAxHost()
        {       
           _axHost = Interop.GetActiveXControl(_progId, _classId);
        }

        /// <summary>
        /// Expects a root element whose children are named after browsable properties of the host,
        /// each child's first child node holding a SOAP-serialized value. Children with unknown
        /// names are skipped, and any failure to deserialize or set one property is swallowed so
        /// the rest are still applied.
        /// </summary>
        void SetPropertiesString(string str)
        {
            if (String.IsNullOrEmpty(str))
            {
                return;
            }
            SoapFormatter sf = new SoapFormatter();
            if (_axHost != null)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(str); 
                PropertyDescriptorCollection props = ((ICustomTypeDescriptor)_axHost).GetProperties(new Attribute[] { new BrowsableAttribute(true) });
                if (doc.DocumentElement.ChildNodes.Count == 0)
                {
                    return;
                }
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    PropertyDescriptor desc = props[node.Name];
                    if (desc != null)
                    {
                        try
                        {
                            if (node.HasChildNodes)
                            {
                                // Only the first child node's Value is used, which is the text
                                // when that node is a text node.
                                string value = node.ChildNodes[0].Value;
                                using (Stream stream = new MemoryStream())
                                {
                                    StreamWriter writer = new StreamWriter(stream);
                                    writer.Write(value);
                                    writer.Flush();
                                    // The writer is flushed so the text reaches the stream, and
                                    // the stream is rewound so the formatter reads it from the
                                    // start.
                                    stream.Position = 0;
                                    // A new binder is set for each property, so the allowed types
                                    // follow that property's own type.
                                    sf.Binder = new PropertyValueBinder(desc.PropertyType);
                                    object obj = sf.Deserialize(stream);
                                    desc.SetValue(_axHost, obj);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

#region IPlugInViewerForm Members
        /// <summary>
        /// Returns true when the file was opened now or queued. The host is ready when its handle
        /// exists; if the host lacks a handle or creation is still pending, the open is queued.
        /// Returns false only when no host exists and none is being created. A true result
        /// therefore does not prove the file opened.
        /// </summary>
        public bool OpenFile(string fileName, long ownerId)
        {
            if (_axHost != null)
            {
                if (_axHost.IsHandleCreated)
                {
                    OpenFileInternal(fileName);
                    return true;
                }
                OpenFileDelay(fileName);
                return true;
            }
            else if (_creating == true)
            {
                OpenFileDelay(fileName);
                return true;
            }
            else
            {
                // Couldn't create
                return false;
            }
        }

        void OpenFileDelay(string fileName)
        {
            // Action code 0 maps to OpenFileInternal in DelayAction.Execute.
            _delayActions.Add(new DelayAction(this, 0, fileName)); //OpenFile
        }

        void AxHost_HandleCreated(object sender, EventArgs e)
        {
            _axHost.HandleCreated -= AxHost_HandleCreated;
        }

        /// <summary>
        /// Looks first for a public method named by _openCall that takes one string, then for a
        /// string property of that name. With OpenCall "LoadFile", for example, LoadFile(fileName)
        /// is invoked. If neither exists, nothing happens and _opened stays false.
        /// </summary>
        void OpenFileInternal(string fileName)
        {
            if (String.IsNullOrEmpty(_openCall))
            {
                return;
            }
            MethodInfo met = _axHost.GetType().GetMethod(_openCall, new Type[] { typeof(string) });
            if (met == null)
            {
                PropertyInfo prop = _axHost.GetType().GetProperty(_openCall, typeof(string));
                if (prop != null)
                {
                    prop.SetValue(_axHost, fileName, null);
                    _opened = true;
                }
            }
            else
            {
                met.Invoke(_axHost, new object[] { fileName });
                _opened = true;
            }
        }

        /// <summary>
        /// If creation is still pending, it is abandoned. The next idle pass sees no host and no
        /// creation pending, so it clears the queue and detaches. The close call runs only for a
        /// created host whose open succeeded.
        /// </summary>
        public void CloseFile()
        {
            if (_creating)
            {
                _creating = false;
            }
            else if (_axHost != null && _opened)
            {
                CloseFileInternal();
            }
            if (_delayActions.Count > 0)
            {
                // Queued opens and init properties are dropped so they cannot run after the close.
                _delayActions.Clear();
            }
            _opened = false;
        }

        void CloseFileInternal()
        {
            if (!String.IsNullOrEmpty(_closeCall))
            {
                // The close member is looked up by name alone and invoked with no arguments.
                MethodInfo met = _axHost.GetType().GetMethod(_closeCall);
                if (met != null)
                {
                    met.Invoke(_axHost, new object[] { });
                }
            }
        }

        /// <summary>
        /// Returns true whenever there is no host yet or no check name is set, so files are
        /// accepted before the control exists.
        /// </summary>
        public bool CanViewFile(string fileName)
        {
            bool result = true;

            if (_axHost != null && !String.IsNullOrEmpty(_checkCall))
            {
                result = CanViewFileInternal(fileName);
            }

            return result;
        }

        bool CanViewFileInternal(string fileName)
        {
            // The check method must take one string. Its result is converted with
            // Convert.ToBoolean, and a missing method counts as accepted.
            MethodInfo met = _axHost.GetType().GetMethod(_checkCall, new Type[] { typeof(string) });
            if (met != null)
            {
                // Check if window exists
                IntPtr handle = _axHost.Handle;
                // Handle is read just above because reading Control.Handle creates the window when
                // it is missing, so the control has a window before the check runs.
                return Convert.ToBoolean(met.Invoke(_axHost, new object[] { fileName }));
            }
            return true;
        }

        public Size DefaultSize
        {
            // A fixed size, independent of the hosted control.
            get { return new Size(150, 150); }
        }
#endregion

        /// <summary>
        /// Runs the teardown only once. It detaches and disposes the host and then calls
        /// GCExtensions.CollectAggressive. base.Dispose runs on every call. The Idle handler
        /// detaches itself when it sees IsDisposed.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (!_disposed)
            {
                if (_axHost != null)
                {
                    Controls.Remove(_axHost);
                    Controls.Clear();
                    _axHost.Parent = null;
                    _axHost.Dispose();
                    _axHost = null;
                    GCExtensions.CollectAggressive();
                }
                _disposed = true;
                GC.SuppressFinalize(this);
            }
            base.Dispose();
        }
    }

    partial class ActiveXForm
    {
        /// <summary>
        /// Codes map to members in Execute: 0 opens the file, 1 runs the close call, 2 applies
        /// properties. For code 2 the filename field carries the init XML. Any other code does
        /// nothing.
        /// </summary>
        internal class DelayAction
        {
            int _action;
            string _filename;
            ActiveXForm _parent;

            internal DelayAction(ActiveXForm parent, int action, string filename)
            {
                _parent = parent;
                _filename = filename;
                _action = action;

            }

            internal void Execute()
            {
                // Pending messages are processed before each action runs.
                System.Windows.Forms.Application.DoEvents();
                switch (_action)
                {
                    case 0:
                        _parent.OpenFileInternal(_filename);
                        break;
                    case 1:
                        _parent.CloseFileInternal();
                        break;
                    case 2:
                        _parent.SetPropertiesString(_filename);
                        break;
                }
            }
        }

        /// <summary>
        /// Lets a stored property value name only the property's type or a type assignable to it,
        /// enums and primitives. Any other type throws SerializationException, and
        /// SetPropertiesString skips that property as it skips any value it cannot set.
        /// </summary>
        sealed class PropertyValueBinder : SerializationBinder
        {
            readonly Type _propertyType;

            internal PropertyValueBinder(Type propertyType)
            {
                _propertyType = propertyType;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the assembly-qualified name. A type that cannot be found yields null
                // and falls through to the throw.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                // For a property of type Color, a stored System.Drawing.Color passes because it is
                // assignable to the property type. For a property typed object, only enums,
                // primitives and strings pass.
                if (type != null && (type.IsEnum || type.IsPrimitive || type == typeof(string)
                    || (_propertyType != typeof(object) && _propertyType.IsAssignableFrom(type))))
                {
                    return type;
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
