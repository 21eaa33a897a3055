/*
 * Calls the most specific public Visit overload a subclass declares for an object. The overload is
 * found by reflection on the object's runtime type, then on its base types, and a repeat of the
 * last dispatch is skipped.
 */
using System;
using System.Reflection;

namespace Zenvidex.Fenvolin.Data
{
	internal abstract class Visitor : MarshalByRefObject
	{
		MethodInfo _lastmethod;
		object _lastvisitable;

		public void Visit(object visitable)
		{
			try
			{
				MethodInfo method = GetType().GetMethod("Visit", BindingFlags.Public | BindingFlags.Instance | BindingFlags.ExactBinding, Type.DefaultBinder, new Type[] {visitable.GetType()}, new ParameterModifier[] {});
				if(method == null)
				{
					// The walk stops before BusinessObject, so an overload taking BusinessObject
					// matches only when that is the exact runtime type.
					for(Type current = visitable.GetType().BaseType; current != typeof(BizObject); current = current.BaseType)
					{
						method = GetType().GetMethod("Visit", BindingFlags.Public | BindingFlags.Instance | BindingFlags.ExactBinding, Type.DefaultBinder, new Type[] {current}, new ParameterModifier[] {});
						if(method != null)
							break;
					}
				}
				// Only the previous method and object are remembered: visiting A, A calls once,
				// but A, B, A calls three times.
				if(method != null && (method != _lastmethod || visitable != _lastvisitable))
				{
					_lastmethod = method;
					_lastvisitable = visitable;
					method.Invoke(this, new Object[] {visitable});
				}
			}
			catch(Exception)
			{
				throw;
			}
		}
	}
}
