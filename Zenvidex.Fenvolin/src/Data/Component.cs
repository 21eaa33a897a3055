/*
 * A concrete component that can move within its tree: AllowMove checks each direction and Move
 * runs the matching stored procedure.
 */
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Fenvolin_Components_Component")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Component : BaseComponent, ISupportOrdering
	{
		/// <summary>
		/// Maps each direction to its procedure name; any other value throws.
		/// </summary>
		private static string MovingProcName(MoveDirection direction)
		{
			switch (direction)
			{
                case MoveDirection.Left: return "prc_Components_MoveLeft";
				case MoveDirection.Right: return "prc_Components_MoveRight";
				case MoveDirection.Up: return "prc_Components_MoveUp";
				case MoveDirection.Down: return "prc_Components_MoveDown";
				default: throw new System.NotSupportedException();
			}
		}

		#region Methods

		/// <summary>
		/// Throws when AllowMove refuses the direction, and refreshes the whole owner list only if
		/// the procedure's Success column is true.
		/// </summary>
		public void Move(MoveDirection direction)
		{
			if (!AllowMove(direction))
				throw new System.NotSupportedException();

			string procName = MovingProcName(direction);
			KeyValueList values = Application.ProcQuery(procName, true, "@ID", ID.AsLongInt);
			if (values.Count > 0 && Converter.ToBoolean(values["Success"].Value))
				Owner.Refresh();
		}

		/// <summary>
		/// The item must be saved and editable. Up needs Index &gt; 0, Down needs Index &lt;
		/// Owner.Count − 1, Left needs TreeLevel &gt; 0, and Right needs at least one child. For
		/// example, Up at Index 0 returns false.
		/// </summary>
		public bool AllowMove(MoveDirection direction)
		{
			if (!IsNewItem && AllowEdit)
			{
                if (direction != MoveDirection.Up || Index > 0)
					if (direction != MoveDirection.Down || Index < Owner.Count - 1)
						if (direction != MoveDirection.Left || TreeLevel.AsInteger > 0)
							if (direction != MoveDirection.Right || Children.Count > 0)
								return true;
			}
			return false;
		}

		#endregion
	}
}
