/*
 * Lets union parts be removed without any check: RemoveObject reports success for every object and
 * leaves it unchanged.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner
{
	internal class UnionRemover : BaseObjectRemover
	{
		#region Public Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool RemoveObject(object obj)
		{
            // 联合查询直接被删除
            return true;
        }

        #endregion
    }
}
