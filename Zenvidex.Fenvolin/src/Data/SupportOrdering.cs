/*
 * Moves an object's sort number. AllowMove reports whether a direction is possible and Move
 * performs it; the directions are Up 0, Down 1, Left 2 and Right 3.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	/// <summary>
	/// Направления сортировки вверх-вниз
	/// </summary>
	public enum MoveDirection {
		Up,
		Down,
		Left,
		Right
	}

	[ComVisible(true)]
	/// <summary>
	/// Поддержка перемещения сортировочного номера
	/// </summary>
	public interface ISupportOrdering {
		void Move (MoveDirection direction);
		bool AllowMove (MoveDirection direction);
	}
}
