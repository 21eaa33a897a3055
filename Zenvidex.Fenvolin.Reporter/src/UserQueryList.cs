/*
 * Keeps the named SQL queries that a user defines and saves and restores them through XmlInfo. A
 * UserQueryItem made with the public constructor enters itself into the given list, while the
 * private XmlInfo constructors of both classes rebuild the list and its items from stored data.
 * Each item writes and reads its two fields under the keys "Name" and "SQL", so those keys must
 * match on both sides.
 */
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter {
	/// <summary>
	/// Коллекция пользовательских запросов.
	/// </summary>
	[ComVisible(false)]
	#region ObfuscationAttribute
	[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	#endregion
	internal class UserQueryList : BaseCollection<UserQueryItem> {
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public UserQueryList() {
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		private UserQueryList( XmlInfo info ) : base(info) { }

	}

	/// <summary>
	/// Элемент коллекции пользовательских запросов.
	/// </summary>
	[ComVisible(false)]
	#region ObfuscationAttribute
	[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	#endregion
	internal class UserQueryItem : IXmlAware {
		/// <summary>
		/// Имя запроса.
		/// </summary>
		public string Name;

		/// <summary>
		/// SQL запрос.
		/// </summary>
		public string SQL;

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="userQueries"></param>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public UserQueryItem( UserQueryList userQueries ) {
			// The item adds itself to userQueries, so creating it is enough to register it; Name
			// and SQL stay null until they are set.
			userQueries.Add( this ) ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		private UserQueryItem( XmlInfo info ) {
			Name = info.GetString("Name");
			SQL = info.GetString( "SQL" ) ;
		}

		/// <summary>
		/// Вывод состояния объекта в xml формате.
		/// </summary>
		/// <param name="info">Технология представления данных для информации вывода</param>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		void IXmlAware.ToXml( XmlInfo info ) {
			// AddString takes the value first and the key second; the keys match those read in the
			// XmlInfo constructor.
			info.AddString( Name, "Name");
			info.AddString( SQL, "SQL" ) ;
		}
	}
}
