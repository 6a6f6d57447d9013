/*
 * Runs the validator program's entry point on a temporary folder and checks the .log written
 * beside each .vdi file, including those in subfolders.
 */
using System.Reflection;
using Xunit;

namespace Vdi3805Validator.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ValidatesEveryVdiFileBelowTheFolder()
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            // Two fields plus ten separators make twelve, so the appended date lands at index 11,
            // the field the header validator reads.
            var header = "010;1" + new string(';', 10);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "good.vdi"), header + "20261210\n100;x");
            File.WriteAllText(Path.Combine(dir, "sub/bad.vdi"), header + "20261310");
            File.WriteAllText(Path.Combine(dir, "blatt2.vdi"), "010;2");
            // This header has only three fields, so reading index 11 fails and the log must report
            // an error.
            File.WriteAllText(Path.Combine(dir, "short.vdi"), "010;1;x");
            // A file with no lines, and a header without field index 1, both leave the sheet
            // number empty in the log.
            File.WriteAllText(Path.Combine(dir, "empty.vdi"), "");
            File.WriteAllText(Path.Combine(dir, "nonumber.vdi"), "010");

            Assembly.Load("Vdi3805Validator").EntryPoint.Invoke(null, [new[] { dir }]);

            string Log(string name) => File.ReadAllText(Path.Combine(dir, name + ".log"));
            // A valid date produces no message after the validator line.
            Assert.Equal("Validiere 'good.vdi'...\nBlattnummer: 1\n* Validierung wird ausgeführt => Vorlaufdatensatz...\n", Log("good"));
            Assert.Contains("'20261310'", Log("sub/bad"));
            Assert.Contains("Blattnummer '2' wird nicht unterstützt!", Log("blatt2"));
            Assert.Contains("Fehler: ", Log("short"));
            Assert.Contains("Blattnummer '' wird nicht unterstützt!", Log("empty"));
            Assert.Contains("Blattnummer '' wird nicht unterstützt!", Log("nonumber"));
        }
    }
}
