/*
 * Generates Windows Forms wrapper assemblies for registered ActiveX controls and remembers which
 * wrapper name belongs to which class id. Registry lookups under HKEY_CLASSES_ROOT find a
 * control's type library file, AxImporter writes the wrapper into a per-user folder, and a small
 * binary map file in that folder records the result. GetActiveXControl creates controls from
 * cached wrappers or generates them on demand, while Update and Clear rebuild or empty the folder
 * and the map. Once any control has come from a cached wrapper, Update refuses to run for the rest
 * of the process.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace Zenvidex.Fenvolin.Forms
{
    public class Interop
    {
        /// <summary>
        /// Set to false by GetActiveXControl when it activates a cached wrapper type, even if
        /// activation throws; from then on Update throws CouldnotUpdateInteropsException.
        /// </summary>
        private static bool _canUpdate = true;

        public static void Update(Data.Viewers viewers)
        {
            if (!_canUpdate)
                throw new CouldnotUpdateInteropsException();

            // Everything is deleted first, so the map saved below lists only the wrappers
            // generated in this run.
            Clear();

            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (Data.Viewer viewer in viewers)
            {
                // A viewer whose wrapper cannot be built is skipped, as is one whose class id
                // repeats an earlier one (Add throws). Neither is recorded, so GetActiveXControl
                // tries again on demand.
                try
                {
                    string name = CreateInteropFor((string)viewer.ClassId);
                    names.Add(viewer.ClassId.AsString, name);
                }
                catch
                {
                }

            }

            SaveInteropConfig(names);
        }

        public static void Clear()
        {
            DirectoryInfo dir = new DirectoryInfo(Directory);
            foreach (FileInfo file in dir.GetFiles())
            {
                // Read-only flags are cleared before each delete, and files that still cannot be
                // deleted are silently left in place.
                try
                {
                    System.IO.File.SetAttributes(file.FullName, FileAttributes.Normal);
                    file.Delete();
                }
                catch
                {
                }
            }

            // The map file may have been deleted above, so it is written again as empty.
            SaveInteropConfig(new Dictionary<string, string>());
        }

        /// <summary>
        /// Layout is an Int32 count, then for each entry the key as a length-prefixed UTF-8 string,
        /// a Boolean saying whether a value follows, and the value if so. For example, {A: "X", B:
        /// null} writes 2, A, true, X, B, false.
        /// </summary>
        private static void SaveInteropConfig(Dictionary<string, string> names)
        {
            using (FileStream f = new FileStream(Directory + @"\InteropConfig.Bin", FileMode.OpenOrCreate, FileAccess.Write))
            {
                BinaryWriter writer = new BinaryWriter(f, Encoding.UTF8);
                f.Position = 0;
                writer.Write(names.Count);
                foreach (KeyValuePair<string, string> pair in names)
                {
                    writer.Write(pair.Key);
                    writer.Write(pair.Value != null);
                    if (pair.Value != null)
                        writer.Write(pair.Value);
                }
                writer.Flush();
                // The file is opened without truncation, so it is cut to what was just written;
                // otherwise bytes from a longer earlier map would trail the new entries.
                f.SetLength(f.Position);
            }
        }

        /// <summary>
        /// Tries the cached wrapper first and drops a stored name that no longer resolves to a
        /// type. With no usable entry it generates a wrapper, saves the map and calls itself again
        /// to activate the new entry. Returns null when nothing could be generated.
        /// </summary>
        public static AxHost GetActiveXControl(string progId, string classId)
        {
            Dictionary<string, string> names = LoadInteropConfig();
            if (names.ContainsKey(classId))
            {
                string typeName = names[classId];
                if (typeName != null)
                {
                    Type t = Type.GetType(typeName, false);
                    if (t != null)
                    {
                        try
                        {
                            return (AxHost)Tools.FastActivator.CreateInstance(t);
                        }
                        finally
                        {
                            _canUpdate = false;
                        }
                    }
                    else
                        names.Remove(classId);
                }
            }

            string name = CreateInteropFor(classId);
            if (string.IsNullOrEmpty(name))
                return null;

            names[classId] = name;
            SaveInteropConfig(names);

            return GetActiveXControl(progId, classId);
        }

        /// <summary>
        /// Any read error, such as a truncated file, discards what was read and returns an empty
        /// map, so all wrappers are regenerated on demand. A repeated key keeps its last value.
        /// </summary>
        private static Dictionary<string, string> LoadInteropConfig()
        {
            Dictionary<string, string> names;
            string configFile = Directory + @"\InteropConfig.Bin";
            if (File.Exists(configFile))
            {
                using (FileStream f = new FileStream(configFile, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader reader = new BinaryReader(f, Encoding.UTF8);
                    names = new Dictionary<string, string>();
                    try
                    {
                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            string key = reader.ReadString();
                            string value = reader.ReadBoolean() ? reader.ReadString() : null;
                            names[key] = value;
                        }
                    }
                    catch (Exception)
                    {
                        names = new Dictionary<string, string>();
                    }
                }
            }
            else
                names = new Dictionary<string, string>();

            return names;
        }

        /// <summary>
        /// Reads the TypeLib and Version default values under HKCR\CLSID\{classId}, resolves the
        /// type library file and imports it into Directory, overwriting earlier wrappers. Returns
        /// an empty string when the class or its file is not registered and null when generation
        /// throws. An ApplicationException from GetTypeLibFile passes through.
        /// </summary>
        private static string CreateInteropFor(string classId)
        {
            RegistryKey hKey = Registry.ClassesRoot;
            RegistryKey hKeyClsid = hKey.OpenSubKey(@"CLSID");

            RegistryKey hKeyComponent = hKeyClsid.OpenSubKey(classId);
            hKeyClsid.Close();
            if (hKeyComponent == null)
                return "";

            string typeLibId = null;
            string version = null;

            RegistryKey hKeyTypeLib = hKeyComponent.OpenSubKey("TypeLib");
            if (hKeyTypeLib != null)
            {
                typeLibId = (string)hKeyTypeLib.GetValue("");
                hKeyTypeLib.Close();
            }
            RegistryKey hKeyVersion = hKeyComponent.OpenSubKey("Version");
            if (hKeyVersion != null)
            {
                version = (string)hKeyVersion.GetValue("");
                hKeyVersion.Close();
            }
            hKeyComponent.Close();

            string sTypeLibFile = GetTypeLibFile(typeLibId, version);
            if (string.IsNullOrEmpty(sTypeLibFile))
                return "";

            FileInfo infoTypeLib = new FileInfo(sTypeLibFile);

            AxImporter.Options op = new AxImporter.Options();
            op.genSources = false;
            op.noLogo = true;
            op.silentMode = false;
            op.overwriteRCW = true;
            NameValueCollection rcwCollection = new NameValueCollection();
            // This collection is never filled, so every lookup in it falls back as
            // AxImporterResolver describes.
            op.references = new AxImporterResolver(rcwCollection);
            op.outputDirectory = Directory;
            AxImporter axImp = new AxImporter(op);
            try
            {
                return axImp.GenerateFromFile(infoTypeLib);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Picks a version subkey: the given version, else "0", else the first subkey whose name
        /// parses as an invariant decimal. For example, with "2.0" and "0" absent and subkeys FLAGS
        /// and 1.0, FLAGS fails the parse and 1.0 is taken. With no version given, only "0" is
        /// tried. The file path is the default value of 0\win32 under that version.
        /// </summary>
        private static string GetTypeLibFile(string typeLibId, string version)
        {
            if (string.IsNullOrEmpty(typeLibId))
                return null;

            RegistryKey hKey = Registry.ClassesRoot;
            RegistryKey hKeyTypeLib = hKey.OpenSubKey("TypeLib");
            RegistryKey hKeyTypeLibId = hKeyTypeLib.OpenSubKey(typeLibId);
            hKeyTypeLib.Close();
            if (hKeyTypeLibId == null)
                return null;

            RegistryKey hKeyVersion = null;
            if (string.IsNullOrEmpty(version))
            {
                hKeyVersion = hKeyTypeLibId.OpenSubKey("0");
            }
            else
            {
                hKeyVersion = hKeyTypeLibId.OpenSubKey(version);
                if (hKeyVersion == null)
                {
                    hKeyVersion = hKeyTypeLibId.OpenSubKey("0");
                    if (hKeyVersion == null)
                    {
                        string[] keyNames = hKeyTypeLibId.GetSubKeyNames();
                        foreach (string name in keyNames)
                        {
                            decimal value;
                            if (decimal.TryParse(name, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value))
                            {
                                hKeyVersion = hKeyTypeLibId.OpenSubKey(name);
                                break;
                            }
                        }
                    }
                }
            }

            hKeyTypeLibId.Close();
            if (hKeyVersion == null)
                throw new ApplicationException("Unable to get TypeLib version! HKCR\\TypeLib\\{" + typeLibId + "}");

            RegistryKey hKeyWin32 = hKeyVersion.OpenSubKey("0");
            hKeyVersion.Close();
            if (hKeyWin32 == null)
                return "";
            RegistryKey hKeyPlatform = hKeyWin32.OpenSubKey("win32");
            hKeyWin32.Close();
            if (hKeyPlatform == null)
                return "";
            string file = (string)hKeyPlatform.GetValue("");
            hKeyPlatform.Close();

            return file;
        }

        /// <summary>
        /// Per-user folder for wrappers and the map file, created on each access if missing.
        /// </summary>
        internal static string Directory
        {
            get
            {
                string path = System.Windows.Forms.Application.UserAppDataPath + @"\Interops";
                if (!File.Exists(path))
                    System.IO.Directory.CreateDirectory(path);

                return path;
            }
        }

        /// <summary>
        /// True only when HKCR\CLSID has a subkey for classId; progId plays no part. Both opened
        /// keys are closed whatever the outcome.
        /// </summary>
        internal static bool CheckInstall(string classId, string progId)
        {
            RegistryKey hKey = Registry.ClassesRoot;
            RegistryKey hKeyClsid = hKey.OpenSubKey(@"CLSID");

            RegistryKey hKeyComponent = hKeyClsid.OpenSubKey(classId);
            try
            {
                if (hKeyComponent == null)
                    return false;
                else
                    return true;
            }
            finally
            {
                if (hKeyComponent != null)
                    hKeyComponent.Close();
                hKeyClsid.Close();
            }
        }

        /// <summary>
        /// A COM reference by assembly name resolves from the collection or else the escaped code
        /// base; by type library it resolves only from the collection. ActiveX references get null,
        /// and managed names get ".dll" appended.
        /// </summary>
        class AxImporterResolver : AxImporter.IReferenceResolver
        {
            private NameValueCollection rcwReferences;

            public AxImporterResolver(NameValueCollection rcwRefs)
            {
                rcwReferences = rcwRefs;
            }

            #region IReferenceResolver Members

            string AxImporter.IReferenceResolver.ResolveActiveXReference(UCOMITypeLib typeLib)
            {
                return null;
            }

            string AxImporter.IReferenceResolver.ResolveComReference(AssemblyName name)
            {
                string refFile = rcwReferences[name.Name];
                if (refFile == null)
                {
                    refFile = name.EscapedCodeBase;
                }
                return refFile;
            }

            string AxImporter.IReferenceResolver.ResolveComReference(UCOMITypeLib typeLib)
            {
                string libName = Marshal.GetTypeLibName(typeLib);
                return rcwReferences[libName];
            }

            string AxImporter.IReferenceResolver.ResolveManagedReference(string assemName)
            {
                return assemName + ".dll";
            }

            #endregion
        }
    }
}
