using System;
using System.IO;
using Utils.Log;
using Utils.Misc;
using Xunit;

namespace Phoenix.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void LogWritesItsLineInLogFolderBesideTheProgram()
        {
            string marker = "marqueur " + Guid.NewGuid();
            Log.Instance.Write(marker, "UtilsTests", LogType.Critical);

            string dir = Path.GetFullPath(Path.Combine(ApplicationPath.CommandPath, "Log"));
            Assert.Equal(dir, Path.GetDirectoryName(Log.Instance.FileToLog));
            string line = Array.Find(File.ReadAllLines(Log.Instance.FileToLog), l => l.Contains(marker));
            Assert.Contains("|Critical   |UtilsTests", line);
        }

        [Fact]
        public void SerializerWritesAnObjectAndReadsItBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".srz");
            Serializer.Serialize(new System.Collections.Generic.List<string> { "Phoenix", "Agenda" }, path);

            var back = (System.Collections.Generic.List<string>)new Serializer(path).Deserialize();
            Assert.Equal(new[] { "Phoenix", "Agenda" }, back);
            File.Delete(path);
        }
    }
}
