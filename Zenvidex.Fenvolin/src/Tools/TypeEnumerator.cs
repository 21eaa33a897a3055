/*
 * Runs every registered visitor over the public types of all assemblies loaded in the current
 * application domain. Enumerate calls Begin on each visitor, then processes each assembly, then
 * calls End. For each assembly it picks the visitors that accept it, honouring each visitor's
 * choice to skip standard assemblies. A failure on one assembly is swallowed so the rest are still
 * scanned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Tools
{
    [ComVisible(false)]
    public static class TypeEnumerator
    {
        private static readonly List<ITypeVisitor> _prcList;
        private static readonly StringCollection StandardAssemblies;
        private static readonly string[] NotPlugIns;

        static TypeEnumerator()
        {
            _prcList = new List<ITypeVisitor>();
            StandardAssemblies = new StringCollection();
            NotPlugIns = new string[0];
        }

        /// <summary>
        /// The static list is shared by every caller; Contains keeps a visitor from being
        /// registered twice.
        /// </summary>
        public static void Register(ITypeVisitor processingType)
        {
            if (!_prcList.Contains(processingType))
                _prcList.Add(processingType);
        }
        public static void Unregister(ITypeVisitor processingType)
        {
            if (_prcList.Contains(processingType))
                _prcList.Remove(processingType);
        }
        public static void Enumerate()
        {
            foreach (var processingType in _prcList)
                processingType.Begin();

            // An exception from one assembly, whether reading its location, its attributes or its
            // exported types, skips only that assembly; End still runs for every visitor.
            foreach (var domainAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    ProcessAssembly(domainAssembly);
                }
                catch (Exception)
                { }
            }
            foreach (var processingType in _prcList)
                processingType.End();
        }

        private static void ProcessAssembly(System.Reflection.Assembly asm)
        {
            bool isStd = IsStandardAssembly(asm);
            List<ITypeVisitor> processors = new List<ITypeVisitor>();
            foreach (var processingType in _prcList)
                if (!isStd || !processingType.SkipStandartAssemblies)
                    if (!processingType.SkipAssembly(asm))
                        processors.Add(processingType);
            if (processors.Count == 0)
                return;

            // Exported types are read only when at least one visitor wants the assembly; each type
            // is handed to all chosen visitors in registration order.
            Type[] exportedTypes = asm.GetExportedTypes();
            foreach (var type in exportedTypes)
                foreach (var processingType in processors)
                    processingType.Process(asm, type);
        }

        private static bool IsStandardAssembly(System.Reflection.Assembly asm)
        {
            var fileInfo = new FileInfo(asm.Location);
            // Matches on the lower-cased file name, so entries in StandardAssemblies must be
            // stored in lower case.
            if (StandardAssemblies.Contains(fileInfo.Name.ToLower()))
                return true;
            var companyAttributes = asm.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), true);
            // Otherwise the assembly counts as standard only when it carries exactly one company
            // attribute with that exact company string.
            return companyAttributes.Length == 1 && (((System.Reflection.AssemblyCompanyAttribute)companyAttributes[0]).Company == "Microsoft Corporation");
        }
    }
}
