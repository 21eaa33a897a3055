/*
 * A visitor TypeEnumerator hands every type of the loaded assemblies to, between Begin and End;
 * SkipAssembly and SkipStandartAssemblies leave assemblies out.
 */
using System;
using System.Reflection;

namespace Zenvidex.Fenvolin.Tools
{
	public interface ITypeVisitor
	{
		bool SkipStandartAssemblies { get; }

		void Begin();
		void End();
		bool SkipAssembly(Assembly assembly);
		void Process(Assembly assembly, Type type);
	}
}
