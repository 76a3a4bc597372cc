/*
 * Checks IniFile round trips on a temporary file: a rewritten key keeps its latest value, an
 * absent key reads as an empty string, and lookups match section and key regardless of case.
 */
using System.IO;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    public class IniFileTests
    {
        [Fact]
        public void WrittenValueReadsBackAndMissingKeyIsEmpty()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            var ini = new IniFile(path);
            ini.IniWriteValue("ScanningController", "IP", "127.0.0.1");
            ini.IniWriteValue("ScanningController", "OS", "linux");
            ini.IniWriteValue("ScanningController", "IP", "127.0.0.2");

            Assert.Equal("127.0.0.2", ini.IniReadValue("ScanningController", "IP"));
            // A second IniFile on the same path, asked with section and key in lower case, still
            // finds the value.
            Assert.Equal("linux", new IniFile(path).IniReadValue("scanningcontroller", "os"));
            Assert.Equal("", ini.IniReadValue("ScanningController", "missing"));
            File.Delete(path);
        }
    }
}
