/*
 * Dispatches on argument count: the start path passes the matched ServiceController to the
 * Start(TimeSpan) extension, while the no-argument path edits the folder's access list in memory
 * and writes it back once.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.ServiceProcess;
using Zenvidex.Fenvolin.Update.Services;

namespace Zenvidex.Fenvolin.Update
{
	internal class Program
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int Main(string[] args) {
			try
			{
				if (args.Length == 2 && string.Equals(args[0], StringResources.StringTable.GetString(0), StringComparison.InvariantCultureIgnoreCase))
				{
					string serviceName = args[1];
					if (!serviceName.StartsWith(StringResources.StringTable.GetString(30), StringComparison.InvariantCultureIgnoreCase))
					{
						return -2;
					}
					// Matches DisplayName exactly and case-sensitively; if two services share the
					// name, SingleOrDefault throws and the catch turns that into 1.
					ServiceController serviceController = ServiceController.GetServices().SingleOrDefault((ServiceController s) => s.DisplayName == serviceName);
					// A missing service counts as success.
					if (serviceController == null || serviceController.IsStarted())
					{
						return 0;
					}
					// The extension's bool result is not checked, so 0 is returned even if Running
					// was not reached within 30 seconds.
					serviceController.Start(TimeSpan.FromSeconds(30.0));
					return 0;
				}
				else if (args.Length == 0)
				{
					string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
					FileSystemRights fileSystemRights = FileSystemRights.FullControl;
					string account = Environment.UserDomainName + StringResources.StringTable.GetString(58) + Environment.UserName;
					int inherit = 1;
					// Set replaces this account's existing Allow rules, and with no inheritance
					// flags the rule covers only the folder itself.
					FileSystemAccessRule accessRule = new FileSystemAccessRule(account, fileSystemRights, InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
					DirectoryInfo directoryInfo = new DirectoryInfo(directoryName);
					DirectorySecurity accessControl = directoryInfo.GetAccessControl(AccessControlSections.Access);
					bool modified;
					accessControl.ModifyAccessRule(AccessControlModification.Set, accessRule, out modified);
					if (!modified)
					{
						throw new InvalidOperationException(StringResources.StringTable.GetString(64) + account + StringResources.StringTable.GetString(152) + directoryName);
					}
					if (inherit != 0)
					{
						// InheritOnly with object and container inheritance reaches files and
						// subfolders but not the folder; inherit is 1, so this rule is always added.
						FileSystemAccessRule inheritRule = new FileSystemAccessRule(account, fileSystemRights, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);
						bool inheritModified;
						accessControl.ModifyAccessRule(AccessControlModification.Add, inheritRule, out inheritModified);
						if (!inheritModified)
						{
							throw new InvalidOperationException(StringResources.StringTable.GetString(176) + account + StringResources.StringTable.GetString(152) + directoryName);
						}
					}
					// Nothing is written before this call, so an earlier throw leaves the
					// permissions unchanged.
					directoryInfo.SetAccessControl(accessControl);
					return 0;
				}
				else
				{
					return -3;
				}
			}
			catch (Exception ex)
			{
				// The message box blocks until it is dismissed, which delays the return of 1.
				System.Windows.Forms.MessageBox.Show(ex.ToString());
				Console.Error.WriteLine(ex.ToString());
				return 1;
			}
		}
	}
}
