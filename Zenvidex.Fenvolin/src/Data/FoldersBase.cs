namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Папка
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Folder : FolderBase
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Folder()
		{
		}
	}
	/// <summary>
	/// Список папок
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Folders : FoldersBase<Folder>, ICreateSingleObject
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Folders()
		{
		}
    }
}
