using System.IO;
using Xunit;
using Zenvidex.Fenvolin.Base.Settings;

namespace Base.Tests
{
    public class SettingsTests
    {
        public class GridSettings : TypedSettingsBase
        {
            public int RowHeight { get; set; } = 16;
        }

        public class FormSettings : TypedSettingsBase
        {
            public string Caption { get; set; } = "";
            public int Width { get; set; }
            public GridSettings Grid { get; } = new GridSettings();
            [NonSaved]
            public int Session { get; set; }
        }

        // Typed settings go into a repository node, the repository to a file, and back.
        [Fact]
        public void TypedSettingsRoundTripThroughTheRepositoryFile()
        {
            var file = Path.GetTempFileName();
            try
            {
                var saved = new FormSettings { Caption = "Orders", Width = 640, Session = 7 };
                saved.Grid.RowHeight = 22;
                var repo = new SettingsRepo();
                saved.Save(repo.CreateNode("Form"));
                repo.Save(file);

                var node = SettingsRepo.Load(file).GetNode("Form");
                var loaded = new FormSettings();
                loaded.Load(node);

                Assert.Equal("Orders", loaded.Caption);
                Assert.Equal(640, loaded.Width);
                Assert.Equal(22, loaded.Grid.RowHeight);
                Assert.Equal(0, loaded.Session);
                Assert.False(node.TryGetValue("Session", out _));
                Assert.Throws<SettingsException>(() => node["Session"]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
