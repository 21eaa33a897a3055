using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Forms;

namespace Forms.Tests
{
	/// <summary>How a viewer form hosting an ActiveX control hands it the file to show.</summary>
	public class ActiveXFormTests
	{
		class UrlViewer : AxHost
		{
			public UrlViewer() : base("8856f961-340a-11d0-a96b-00c04fd705a2") { }
			public string URL { get; set; }
		}

		// A control that opens a file through a string property, not a method, gets the file name in that property.
		[Fact]
		public void OpenCallNamingAPropertySetsTheFileName()
		{
			using var form = new ActiveXForm();
			var viewer = new UrlViewer();
			typeof(ActiveXForm).GetField("_axHost", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, viewer);
			typeof(ActiveXForm).GetField("_openCall", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "URL");

			new ActiveXForm.DelayAction(form, 0, "plan.pdf").Execute();

			Assert.Equal("plan.pdf", viewer.URL);
		}
	}
}
