/*
 * Base for the library's exceptions. It keeps the object that raised the error and a list of named
 * parameters that callers read by index or by name. When the sender asks for HResult error
 * handling, the given ErrorCode becomes the exception's HResult.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Tools;
#endregion
namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false), Serializable()]
    public abstract class CustomException : ApplicationException
    {
        #region Fenvolin_2a1bd5a00b664b22a8c49be97f06fa01 Members
        #region Private Fields
        /// <summary>
        /// Not serialized, and the serialization constructor leaves it unset, so Sender is null
        /// after deserialization.
        /// </summary>
        [NonSerialized()]
        private readonly object _sender;
        private readonly KeyValueList _params;
        #endregion
        #region Constructors/Destructors

        protected CustomException()
        {
            _params = new KeyValueList();
        }

        /// <summary>
        /// Parameters are not restored from serialized data; the list starts empty.
        /// </summary>
        protected CustomException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _params = new KeyValueList();
        }

        protected CustomException(object sender, string message, ErrorCode hResult, Exception innerException) :
            base(message, innerException)
        {
            _params = new KeyValueList();
            _sender = sender;
            // An IErrorSender's setting takes precedence, then an IApplication's. Any other
            // sender, including null, gives Standard, which keeps the default HResult.
            IErrorSender errSender = sender as IErrorSender;
            ErrorHandlingType handlingType;
            if (errSender != null)
            {
                handlingType = errSender.ErrorHandling;
            }
            else
            {
                IApplication appSender = sender as IApplication;
                handlingType = appSender != null ? appSender.ErrorHandling : ErrorHandlingType.Default;
            }
            if (handlingType == ErrorHandlingType.HResult)
            {
                HResult = (int) hResult;
            }
        }

        protected CustomException(object sender, string message, ErrorCode hResult) :
            this(sender, message, hResult, null)
        {
        }
        #endregion

        #region Public Properties
        public object Sender
        {
            get { return _sender; }
        }
        public KeyValuePair this[int index]
        {
            get { return _params[index]; }
        }
        public object this[string name]
        {
            get { return _params[name].Value; }
            // Overwrites the value of an existing name and otherwise appends a new pair, so this
            // setter adds each name only once.
            internal set
            {
                if (_params.ContainsKey(name))
                {
                    _params[name].Value = value;
                }
                else
                {
                    _params.Add(new KeyValuePair(name, value));
                }
            }
        }
        public int Count
        {
            get { return _params.Count; }
        }
        #endregion
        #endregion
    }
}
