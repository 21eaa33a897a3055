/*
 * Exception carrying the business object that failed together with the properties found invalid on
 * it, so a caller can inspect both alongside the message.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
    public class InvalidBizObjectPropertiesException : Exception
    {
        private readonly IProperty[] _invalidProperties;

        private readonly BizObject _bizObject;

        /// <summary>
        /// Sets neither field, so BizObject and InvalidProperties read null on an instance built
        /// this way.
        /// </summary>
        protected InvalidBizObjectPropertiesException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public InvalidBizObjectPropertiesException(string message, BizObject bizObject, params IProperty[] invalidProperties) : base(message)
        {
            _bizObject = bizObject;
            _invalidProperties = invalidProperties;
        }

        public BizObject BizObject
        {
            get { return _bizObject; }
        }

        public IProperty[] InvalidProperties
        {
            get { return _invalidProperties; }
        }
    }
}
