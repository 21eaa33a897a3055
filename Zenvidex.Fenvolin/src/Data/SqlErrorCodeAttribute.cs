/*
 * Attribute that ties a class to one or more SQL error codes and, optionally, a factory type.
 * Several may be placed on one class, and the codes and factory are read back through Codes and
 * FactoryType.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class SqlErrorCodeAttribute : Attribute
    {
        private readonly SqlErrorCode[] _errorCodes;

        private readonly Type _factoryType;

        /// <summary>
        /// 构造函数1
        /// </summary>
        internal SqlErrorCodeAttribute(params SqlErrorCode[] codes)
        {
            // Calls with one to four codes bind to the fixed-arity overloads, so this one is
            // reached with zero codes, five or more, or an explicit array; zero codes is rejected.
            if (codes.Length == 0)
            {
                throw new NotSupportedException();
            }
            _errorCodes = codes;
        }

        /// <summary>
        /// 构造函数2
        /// </summary>
        internal SqlErrorCodeAttribute(SqlErrorCode code)
        {
            _errorCodes = new[] { code };
        }

        /// <summary>
        /// 构造函数3
        /// </summary>
        internal SqlErrorCodeAttribute(SqlErrorCode code1, SqlErrorCode code2)
        {
            _errorCodes = new[] { code1, code2 };
        }

        /// <summary>
        /// 构造函数4
        /// </summary>
        internal SqlErrorCodeAttribute(SqlErrorCode code1, SqlErrorCode code2, SqlErrorCode code3)
        {
            _errorCodes = new[] { code1, code2, code3 };
        }

        /// <summary>
        /// 构造函数5
        /// </summary>
        internal SqlErrorCodeAttribute(SqlErrorCode code1, SqlErrorCode code2, SqlErrorCode code3, SqlErrorCode code4)
        {
            _errorCodes = new[] { code1, code2, code3, code4 };
        }

        /// <summary>
        /// 构造函数6
        /// </summary>
        internal SqlErrorCodeAttribute(SqlErrorCode code, Type factoryType)
            : this(factoryType, code)
        {
        }

        internal SqlErrorCodeAttribute(Type factoryType, SqlErrorCode code)
            : this(code)
        {
            // This overload always records exactly one code alongside the factory.
            if (factoryType == null)
            {
                throw new ArgumentNullException("factoryType");
            }

            // GetInterface looks the interface up by its full name, so a factoryType that does not
            // implement ISqlServerExceptionFactory is rejected when reflection instantiates the
            // attribute.
            if (factoryType.GetInterface(typeof(ISqlServerExceptionFactory).ToString()) == null)
            {
                throw new NotSupportedException(factoryType.Name + " 没有继承 IVisitableSandTableException");
            }

            _factoryType = factoryType;
        }

        public SqlErrorCode[] Codes
        {
            get
            {
                return _errorCodes;
            }
        }

        public Type FactoryType
        {
            get
            {
                // Null unless the factory overload was used.
                return _factoryType;
            }
        }
    }
}
