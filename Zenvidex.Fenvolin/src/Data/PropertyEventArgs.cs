/*
 * Carries the data of a property event: its type, the current value, the previous value and a list
 * of named parameters readable by name or index. Handlers may replace Value only when the event
 * was raised with allowEditValue, and doing so sets ValueModified so the raising code can tell a
 * replaced value from the original. AllowEdit, FileName and BizObjectList are settable slots with
 * no checks.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data;

[ComVisible(false)]
public class PropertyEventArgs : EventArgs
{
	private readonly ObjectList<KeyValuePair> _params;
	private object _value;
	private readonly PropertyEventType _eventType;
	private BizObjectList _bizObjectList;
	private string _fileName;
	private bool _valueModified;
	private readonly bool _allowEditValue;
	private readonly object _prevValue;
	private bool _allowEdit;

	public PropertyEventType EventType => _eventType;

	public BizObjectList BizObjectList
	{
		get
		{
			return _bizObjectList;
		}
		set
		{
			_bizObjectList = value;
		}
	}

	public string FileName
	{
		get
		{
			return _fileName;
		}
		set
		{
			_fileName = value;
		}
	}

	public object Value
	{
		get
		{
			return _value;
		}
		set
		{
			// The flag is fixed at construction, so on an event built without it the setter always
			// throws; assigning the same value still marks it modified.
			if (!AllowEditValue)
			{
				throw new NotSupportedException();
			}
			_value = value;
			ValueModified = true;
		}
	}

	internal bool ValueModified
	{
		get
		{
			return _valueModified;
		}
		private set
		{
			_valueModified = value;
		}
	}

	public bool AllowEditValue => _allowEditValue;

	public object PrevValue => _prevValue;

	public object this[string name] => _params[name];

	public object this[int index] => _params[index];

	public int Count => _params.Count;

	public bool AllowEdit
	{
		get
		{
			return _allowEdit;
		}
		set
		{
			_allowEdit = value;
		}
	}

	/// <summary>
	/// This form leaves AllowEditValue false and both Value and PrevValue null.
	/// </summary>
	public PropertyEventArgs(PropertyEventType type)
	{
		_eventType = type;
		_params = new ObjectList<KeyValuePair>();
	}

	public PropertyEventArgs(PropertyEventType type, object value, bool allowEditValue)
		: this(type)
	{
		_allowEditValue = allowEditValue;
		_value = value;
	}

	public PropertyEventArgs(PropertyEventType type, object prevValue, object value, bool allowEditValue)
		: this(type)
	{
		_prevValue = prevValue;
		_allowEditValue = allowEditValue;
		_value = value;
	}

	public void Clear()
	{
		_params.Clear();
	}
}
