using Xunit;
using Zenvidex.Fenvolin.Data;

namespace Core.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void ApplicationSettingsReadDefaultsAndStoreWhatIsSet()
		{
			Application.Settings = null;
			ISettings settings = Application.Settings;

			Assert.IsType<DefaultSettings>(settings);
			Assert.False(settings.FirstRun);
			Assert.True(settings.IntegratedSecurity);
			Assert.Equal("", settings.UserName);
			Assert.Equal(DefaultSettings.GetTempDefaultValue(), settings.Temp);
			Assert.Equal(DefaultSettings.GetFilePathDefaultValue(), settings.FilePath);

			settings.ServerName = "localhost";
			settings.IntegratedSecurity = false;
			settings.Temp = "/tmp/fenvolin";

			Assert.Same(settings, Application.Settings);
			Assert.Equal("localhost", Application.Settings.ServerName);
			Assert.False(Application.Settings.IntegratedSecurity);
			Assert.Equal("/tmp/fenvolin", Application.Settings.Temp);
		}
	}
}
