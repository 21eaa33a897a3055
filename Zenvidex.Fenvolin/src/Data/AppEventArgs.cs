/*
 * Carries an application event's type together with a bag of named parameters. Reading by name
 * creates missing entries, and reading by position only works on entries that already exist.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	using Tools;

	/// <summary>Аргументы для события <see cref="IApplication.AppEvent"/>.</summary>
	public class AppEventArgs : EventArgs
	{
		#region Constructor, Destructor
		
		/// <summary>Конструктор.</summary>
		/// <param name="type">Тип события.</param>
		public AppEventArgs(AppEventType type)
		{
			_appEventType = type;
			_params = new KeyValueList();
		}
		
		#endregion
		
		#region Params
		
		/// <summary>Тип события.</summary>
		public AppEventType EventType { get { return _appEventType; } }
		
		/// <summary>Параметры события.</summary>
		public object this[string name]
		{
			get
			{
				// Reading an unknown name adds it with a null value, so lookups grow Count. For
				// example, reading "X" on an empty bag makes Count 1.
				if (!_params.Contains(name))
					_params.Add(new KeyValuePair(name, null));
				return _params[name];
			}
		}
		
		/// <summary>Индексатор параметров.</summary>
		public object this[int index] { get { return _params[index]; } }
		
		/// <summary>Общее число параметров.</summary>
		public int Count { get { return _params.Count; } }
		
		#endregion
		
		#region Methods
		
		/// <summary>Очищает список параметров.</summary>
		public void Clear() { _params.Clear(); }
		
		#endregion
		
		#region Members
		
		private readonly AppEventType _appEventType;
		private readonly KeyValueList _params;
		
		#endregion
	}
}
