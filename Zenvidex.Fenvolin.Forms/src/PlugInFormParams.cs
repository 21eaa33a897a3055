/*
 * Wraps a base list of named, typed parameters so plug-in forms reach them through
 * IPlugInFormParameter and IPlugInFormParams. PlugInFormParameter only forwards interface members
 * to its base class. PlugInFormParams creates those items in CreateNewParam, copies lists with
 * Clone and Assign, and compares them with IsEqual. It writes lists to a SettingsNode with Save
 * and reads them back with Load, both using one layout: a child node per parameter holding Name,
 * Type and Value keys.
 */
using System;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	#region PlugInFormParameter

	/// <summary>
	/// Each interface member forwards to the inherited member of the same name, so the interface
	/// exposes Name and Type read-only while values stay writable.
	/// </summary>
	internal class PlugInFormParameter : BizObjectListParam, IPlugInFormParameter
	{
		#region Constructors

		internal PlugInFormParameter(string name, ParamType type, object value)
            : base(name, type, value)
		{ }

		#endregion Constructors

		#region IPlugInFormParameter Members
		
		string IPlugInFormParameter.Name
		{
			get { return Name; }
		}

		string IPlugInFormParameter.AsString
		{
			get { return AsString; }
			set { AsString = value; }
		}

		int IPlugInFormParameter.AsInteger
		{
			get { return AsInteger; }
			set { AsInteger = value; }
		}

		long IPlugInFormParameter.AsLongInt
		{
			get { return AsLongInt; }
			set { AsLongInt = value; }
		}

		DateTime IPlugInFormParameter.AsDateTime
		{
			get { return AsDateTime; }
			set { AsDateTime = value; }
		}

		bool IPlugInFormParameter.AsBoolean
		{
			get { return AsBoolean; }
			set { AsBoolean = value; }
		}

		object IPlugInFormParameter.Value
		{
			get { return Value; }
			set { Value = value; }
		}

		ParamType IPlugInFormParameter.Type
		{
			get { return Type; }
		}

		#endregion IPlugInFormParameter Members
	}

	#endregion PlugInFormParameter

	#region PlugInFormParams

	/// <summary>
	/// Класс PlugInFormParams
	/// Список параметров для диалогов-выборов
	/// </summary>
	public class PlugInFormParams : BizObjectListParams, IPlugInFormParams, ICloneable
	{
		#region Constructors

		public PlugInFormParams()
        {}

        public PlugInFormParams(IPlugInFormParams sourceParams)
        {
            Assign(sourceParams);
        }

        #endregion Constructors
        
		#region ICloneable Members

		public object Clone()
        {
            var result = new PlugInFormParams();
            for (int i = 0; i < Count; i++)
                result.RegisterParam(this[i].Name, this[i].Type, this[i].Value, PropertyRole.Default);
            return result;
        }

		#endregion ICloneable Members

		/// <summary>
		/// Индексатор 
		/// </summary>
		/// <param name="index">Индекс</param>
		/// <returns>Параметр</returns>
		public IPlugInFormParameter this[int index]
		{
            get { return (IPlugInFormParameter) base[index]; }
		}

		/// <summary>
		/// Индексатор
		/// </summary>
		/// <param name="paramName">Имя параметра</param>
		/// <returns>Параметр</returns>
		public new IPlugInFormParameter this[string paramName]
		{
			// Reading a missing name registers it with ParamType.Unknown and a null value, so a
			// lookup can grow Count; call Contains first when that matters, as NotAssigned and
			// IsEqual do.
			get
			{
				if (!Contains(paramName))
				    RegisterParam(paramName, ParamType.Unknown, null, PropertyRole.Default);
			    return (IPlugInFormParameter)base[paramName];
			}
		}

		/// <summary>
		/// Проверяет существует ли параметр и задано ли значение 
		/// </summary>
		/// <param name="paramName">Имя параметра </param>
		public bool NotAssigned(string paramName)
		{
			// Contains is tested first so the string indexer is never reached for a missing name
			// and cannot add it; absent, Unknown-typed or null-valued parameters all count as
			// unassigned.
			return (!Contains(paramName) || 
					((this[paramName].Type == ParamType.Unknown)||			
					 (this[paramName].Value == null))
					);
		}

        public bool IsEqual(IPlugInFormParams formParams)
        {
            // A null argument equals only an empty list.
            if (formParams == null)
                return (Count == 0);

            if (Count != formParams.Count)
                return false;

            for (int i = 0; i < Count; i++)
            {
                var param1 = this[i];

                if (!formParams.Contains(param1.Name))
                    return false;
				
                var param2 = formParams[param1.Name];
                
                // ObjectValue parameters compare by reference because both operands are typed
                // object; other types compare by their Converter.ToString text, so values of
                // different runtime types match when that text agrees.
                if (param1.Type == ParamType.Object)
                {
                    if (param1.Value != param2.Value)
                        return false;
                }
                else
                {
                    if (Converter.ToString(param1.Value) != Converter.ToString(param2.Value))
                        return false;
                }
            }

            return true;
        }

        #region IPlugInFormParams Members

		int IPlugInFormParams.Count { get { return Count; } }

		void IPlugInFormParams.Clear()
		{
			Clear();
		}

		bool IPlugInFormParams.Contains(string paramName)
		{
			return Contains(paramName);
		}

        #endregion IPlugInFormParams Members

		/// <summary>
		/// Every item the list holds is built here, which is what the indexers rely on when they
		/// cast base items to IPlugInFormParameter.
		/// </summary>
		protected override BizObjectListParam CreateNewParam(string name, ParamType type, 
            object value, PropertyRole fieldType)
        {
            return new PlugInFormParameter(name, type, value);
		}

		/// <summary>
		/// Метод присваивает список параметров
		/// </summary>
		public void Assign(IPlugInFormParams formParams)
		{
            // Without this guard, assigning a list to itself would clear the source before copying
            // it and leave it empty.
            if (this == formParams)
                return;
            
            Clear();

            // A null source leaves this list empty, not unchanged.
            if (formParams == null) return;

			for (int i = 0; i < formParams.Count; i++)
			{
				RegisterParam(formParams[i].Name, formParams[i].Type, formParams[i].Value, PropertyRole.Default);
			}
		}

        public static bool ContainsParam(IPlugInFormParams plugInFormParams, string value)
        {
            // The cast binds the call to the concrete overload; null yields false, but any other
            // IPlugInFormParams implementation throws InvalidCastException.
            return ContainsParam((PlugInFormParams)plugInFormParams, value);
        }

        public static bool ContainsParam(PlugInFormParams plugInFormParams, string value)
		{
			return (plugInFormParams != null) && (plugInFormParams.Contains(value));
		}

        #region Save/Load
        public static void Save(IPlugInFormParams formParams, SettingsNode node)
		{
			for (int index = 0; index < formParams.Count; index++)
			{
				IPlugInFormParameter param = formParams[index];
                object value = param.Value;
                // Only null values and values whose type code is not Object (strings, numbers,
                // bool, DateTime, enums) are written; other objects are skipped, so Load will not
                // restore those parameters.
                bool saveParam = (value == null) || (Type.GetTypeCode(value.GetType()) != TypeCode.Object);
                if (saveParam)
				{
					SettingsNode paramNode = node.CreateNode(param.Name);
					StoreParam(param, paramNode);
				}
			}
		}

		public void Load(SettingsNode node)
		{
			Clear();
			// Each parameter's name comes from its stored Name key, not from the child node's
			// name.
			foreach (SettingsNode paramNode in node.ChildNodes)
			{
				string paramName = (string) paramNode["Name"];
			    object paramValue = paramNode["Value"];
			    // Unboxes the long written by StoreParam before converting to ParamType; a Type
			    // stored as any other boxed type throws InvalidCastException.
			    var paramType = (ParamType) (long) paramNode["Type"];
			    RegisterParam(paramName, paramType, paramValue, PropertyRole.Default);
			}
		}

        private static void StoreParam(IPlugInFormParameter parameter, SettingsNode node)
		{
			node["Name"] = parameter.Name;
			node["Type"] = (long) parameter.Type;
			node["Value"] = parameter.Value;
		}
		#endregion Save/Load	
	}

	#endregion PlugInFormParams
}
