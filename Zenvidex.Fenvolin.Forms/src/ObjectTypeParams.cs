/*
 * Keeps one settings object per object type, created on first request and returned unchanged
 * afterwards, so form types assigned to it are seen by every later caller asking for the same
 * type. Each settings object records a catalog form type and a single-item form type, both null
 * until set.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Forms
{
    public class ObjectTypeParams
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectTypeParams(SystemObjectTypes objectType)
        {
            _objectType = objectType;
        }

        public Type CatalogForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _catalogForm;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _catalogForm = value;
            }
        }

        public Type SingleItemForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _singleItemForm;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _singleItemForm = value;
            }
        }

        private SystemObjectTypes ObjectType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _objectType;
            }
        }

        /// <summary>
        /// Both form types stay null until a caller assigns them; nothing here checks what type is
        /// assigned.
        /// </summary>
        private Type _catalogForm;
        private Type _singleItemForm;
        /// <summary>
        /// Fixed at construction; only readable inside the class through the private ObjectType
        /// property.
        /// </summary>
        private readonly SystemObjectTypes _objectType;
    }

    public static class ObjectTypeParamList
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ObjectTypeParams GetObjectTypeParams(SystemObjectTypes objectType)
        {

            // The dictionary is created lazily on the first call rather than at type
            // initialization.
            if (_list == null)
            {
                _list = new Dictionary<SystemObjectTypes, ObjectTypeParams>();
            }


            if (_list.ContainsKey(objectType))
            {
                return _list[objectType];
            }
            else
            {
                // The first request for a type stores a new, empty settings object, so a second
                // call with the same type returns that same instance.
                ObjectTypeParams result = new ObjectTypeParams(objectType);
                _list.Add(objectType, result);

                return result;
            }
        }

        private static Dictionary<SystemObjectTypes, ObjectTypeParams> _list;
    }
}
