using System.IO;
using System.Runtime.Serialization;
using Xunit;
using Zenvidex.Fenvolin.Base.Settings;

namespace Base.Tests
{
    public class SettingsFileTests
    {
        // Has no parameterless constructor, so the serializer cannot write it.
        public class Unlisted
        {
            public Unlisted(int size) { Size = size; }
            public int Size { get; set; }
        }

        // A save that fails on a value the serializer does not know leaves the file free for the next save.
        [Fact]
        public void FailedSaveDoesNotKeepTheFileOpen()
        {
            var file = Path.GetTempFileName();
            try
            {
                var bad = new SettingsRepo();
                bad["Size"] = new Unlisted(3);
                Assert.ThrowsAny<InvalidDataContractException>(() => bad.Save(file));

                var good = new SettingsRepo();
                good["Width"] = 640;
                good.Save(file);

                Assert.Equal(640, SettingsRepo.Load(file)["Width"]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
