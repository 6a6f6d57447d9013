/*
 * Reads a semicolon-separated file line by line into records, making lines of type '010' headers,
 * and lists the sheet versions declared in this assembly.
 */
using System.Reflection;
using Dendrit.VDI3805.Attributes;
using Dendrit.VDI3805.Blatt01;

namespace Dendrit.VDI3805
{
    public class Vdi3805Library
    {
        public List<Vdi3805Record> Records { get; } = new List<Vdi3805Record>();

        public IEnumerable<Vdi3805VersionAttribute> Versions =>
            GetType().Assembly.GetTypes().SelectMany(t => t.GetCustomAttributes<Vdi3805VersionAttribute>());

        public void Load(string fileName)
        {
            // Records accumulate across calls; an empty line still yields a base record with one
            // empty field.
            foreach (var line in File.ReadAllLines(fileName))
            {
                var fields = line.Split(';');
                Records.Add(fields[0] == "010" ? new Vorlaufdatensatz { Fields = fields } : new Vdi3805Record { Fields = fields });
            }
        }
    }
}
