using System.IO;
using System.Linq;
using ObveVex.CommonControls.HelperClasses;
using Xunit;

namespace ObveVex.Tests.CommonControls
{
    public class JsonDeserializerTests
    {
        public class Entry
        {
            public string Name { get; set; }

            public int Size { get; set; }
        }

        [Fact]
        public void ListIsReadFromTheFile()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "[{\"Name\":\"a\",\"Size\":1},{\"Name\":\"b\",\"Size\":2}]");

                var entries = JsonDeserializer<Entry>.DeserializeJsonFromPathList(path);

                Assert.Equal(new[] { "a1", "b2" }, entries.Select(e => e.Name + e.Size));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BadTextGivesDefault()
        {
            Assert.Null(JsonDeserializer<Entry>.DeserializeJson("{\"Name\":"));
            Assert.Equal(0, JsonDeserializer<int>.DeserializeJson("not json"));
        }
    }
}
