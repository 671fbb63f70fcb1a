using System;
using System.IO;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Utilities.AppDomainUtils;
using Xunit;

namespace ObveVex.Tests.Utilities
{
    [Collection(AddInState.Name)]
    public class XmlPersistenceTests
    {
        public class Sample
        {
            public int Number { get; set; }
        }

        [Fact]
        public void ObjectsRoundTripThroughXmlTextAndAppDataFiles()
        {
            var xml = Serializer.SerializeXml(new Sample { Number = 3 });
            var fromText = (Sample)ObveVex.Utilities.SerializationUtils.Serializer.DeserializeXml(xml, typeof(Sample), true);
            Assert.Equal(3, fromText.Number);

            ConfigAppDomain.InitAppDomain("en", "ObveVex.Tests", Guid.NewGuid().ToString("N"), "");
            try
            {
                Assert.Null(ApplicationData.DeserializeXml(typeof(Sample), "Sample.xml"));
                ApplicationData.SerializeXml(new Sample { Number = 5 }, "Sample.xml");
                Assert.Equal(5, ((Sample)ApplicationData.DeserializeXml(typeof(Sample), "Sample.xml")).Number);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(ConfigAppDomain.GetWorkFolder()), true);
            }
        }
    }
}
