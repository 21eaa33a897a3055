/*
 * Converts a node by using reflection to find a public instance ConvertNode overload on the
 * concrete converter whose single parameter type is exactly the node's type. If none matches, it
 * tries each base class of the node, stopping before object. Subclasses add one ConvertNode
 * overload per node type and call ConvertNode to recurse into child nodes. Nodes with no matching overload
 * go to DefaultConvertNode, which throws unless it is overridden.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	/// <summary>
	/// Provides functionality to traverse a QB tree.
	/// It's a base class for expression converters used in <see cref="SqlGenerator"/>.
	/// Use it to iterated through the QB tree and perform actions (or modify the tree) on each object.
	/// </summary>
	/// <typeparam name="T">Return type of the convert methods</typeparam>
	/// 
	[ComVisible(false)]
	public abstract class TreeConverterBase<T> 
	{
        /// <summary>
        /// The method and node whose Convert call is in progress; every call on this instance shares them.
        /// </summary>
        MethodInfo _lastmethod;
        object _lastNode;

		/// <summary>
		/// The main method. Tries to find a suitable convert method specific to the node's type and calls it.
		/// </summary>
		/// <param name="node">The node to be converted.</param>
		/// <returns>The converted value.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T ConvertNode(object node)
		{
			MethodInfo method;
			try
			{
				method = GetType().GetMethod("ConvertNode", BindingFlags.Instance | BindingFlags.Public | BindingFlags.ExactBinding, Type.DefaultBinder, new Type[] { node.GetType() }, new ParameterModifier[0]);
				if (method == null) 
				{
					// Interfaces are not searched, so a Convert overload that takes an interface
					// is never picked.
					for (Type curType = node.GetType().BaseType; curType != typeof(object); curType = curType.BaseType) 
					{
						method = GetType().GetMethod("ConvertNode", BindingFlags.Instance | BindingFlags.Public | BindingFlags.ExactBinding, Type.DefaultBinder, new Type[] { curType }, new ParameterModifier[0]);
						if (method != null)
						{
							break; 
						}
					}
				}
                if (method != null)
                {
                    // If the same node would go to the same method while that call is in progress, as when a
                    // Convert overload passes its own node back to ConvertNode, the call goes to
                    // DefaultConvertNode instead of recursing without end.
                    if (method != _lastmethod || node != _lastNode)
                    {
                        MethodInfo prevMethod = _lastmethod;
                        object prevNode = _lastNode;
                        _lastmethod = method;
                        _lastNode = node;
                        try
                        {
                            return (T)method.Invoke(this, new object[] { node });
                        }
                        finally
                        {
                            _lastmethod = prevMethod;
                            _lastNode = prevNode;
                        }
                    }
                }
                return DefaultConvertNode(node);
			}
			catch (TargetInvocationException ex)
			{
                // Exceptions thrown inside a Convert method arrive wrapped by reflection; they are
                // rethrown as InvalidOperationException carrying the original message and the
                // original exception.
                if (ex.InnerException != null)
                {
                    throw new InvalidOperationException(ex.InnerException.Message, ex.InnerException);
                }
                throw;
			}
		}

		/// <summary>
		/// The method to be called when there's no convert method defined for specified node's type.
		/// It usually makes sense to throw an exception here.
		/// </summary>
		/// <param name="node">The node to convert.</param>
		/// <returns>The converted value.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual T DefaultConvertNode(object node)
		{
            throw new NotSupportedException(string.Format((string)(Translate)"Invalid type in TreeConverterBase.ConvertNode() : {0}. No suitable method has been found.", node.GetType()));
		}
	}
}
