using System;
using System.IO;
using Xunit;
using Zenvidex.Fenvolin.Forms;

namespace Forms.Tests
{
	public class ShellTests
	{
		[Fact]
		public void Smoke()
		{
			var f = Application.MainForm;
			Assert.NotNull(f);
			Assert.NotNull(Application.PlugInMgr);
			Console.WriteLine(Application.PlugInMgr.Count);
		}
	}
}
