using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ObveVex.Licensing;
using Xunit;

namespace ObveVex.Tests.Licensing
{
    public class DistributorConfigurationTests
    {
        private static DistributorConfiguration Read(string xml)
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, xml);
                using (var stream = File.OpenRead(path))
                {
                    return (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(stream);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ConfigFileKeepsDuplicateKeysAndLacksSettingsWhenItHasNoAppSettings()
        {
            var config = Read("<?xml version=\"1.0\"?><configuration><appSettings>"
                + "<add key=\"Distributor\" value=\"A\"/><add key=\"Distributor\" value=\"B\"/><add key=\"Url\" value=\"u\"/>"
                + "</appSettings></configuration>");
            var empty = Read("<configuration><startup/></configuration>");

            Assert.Equal(new[] { "Distributor=A", "Distributor=B", "Url=u" }, config.AppSettings.Adds.Select(a => a.Key + "=" + a.Value));
            Assert.Null(empty.AppSettings);
        }
    }
}
