/*
 * Validates every .vdi file found under a directory given as the first argument, and writes a .log
 * file beside each one. Validators are found by loading the assemblies that match a file pattern
 * in the program's own folder and creating an instance of each type assignable to IValidator. For
 * each file, the sheet number from its first Vorlaufdatensatz picks which active validators run.
 * Every message is printed and also collected, so the console and the log file match.
 */
using Dendrit.Vdi3805.Validation;
using Dendrit.Vdi3805.Validation.Extensions;
using Dendrit.VDI3805;
using Dendrit.VDI3805.Attributes;
using Dendrit.VDI3805.Blatt01;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Vdi3805Validator
{
    class Program
    {
        private static IValidator[] LoadValidations()
        {
            var assemblies = new List<Assembly>();
            // Only this program's own folder is searched. If no file matches, nothing is
            // validated, but each file still gets a log.
            var fileNames = Directory.GetFiles(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Dendrit.VDI3805.Validation.*.dll");
            foreach (var fileName in fileNames)
            {
                var assemblyName = AssemblyName.GetAssemblyName(fileName);
                var assembly = AppDomain.CurrentDomain.Load(assemblyName);
                assemblies.Add(assembly);
            }

            // Each matching type is created once, through its parameterless constructor.
            return assemblies
                .SelectMany(a => a.GetTypes().Where(t => typeof(IValidator).IsAssignableFrom(t)))
                .Select(Activator.CreateInstance)
                .Cast<IValidator>()
                .ToArray();
        }

        private static void Log(IEnumerable<Vdi3805Message> msgs, List<Vdi3805Message> list)
        {
            foreach (var m in msgs)
            {
                Log(m, list);
            }
        }

        /// <summary>
        /// The message is stored before it is printed, so the log keeps the console's order.
        /// </summary>
        private static void Log(Vdi3805Message msg, List<Vdi3805Message> list)
        {
            list.Add(msg);
            Console.WriteLine(msg);
        }

        static void Main(string[] args)
        {
            // With no directory argument, the program exits without any output.
            if (args.Length < 1)
            {
                return;
            }

            var dirPath = args[0];
            var vdiFileNames = Directory.GetFiles(dirPath, "*.vdi", SearchOption.AllDirectories);

            var validations = LoadValidations();

            foreach (var f in vdiFileNames)
            {
                var list = new List<Vdi3805Message>();

                Log(new Vdi3805Message($"Validiere '{Path.GetFileName(f)}'..."), list);

                var lib = new Vdi3805Library();
                lib.Load(f);

                // The sheet number is null if the file has no Vorlaufdatensatz.
                var blattNummer = lib.Records.OfType<Vorlaufdatensatz>().FirstOrDefault()?.BlattNummer;
                Log(new Vdi3805Message($"Blattnummer: {blattNummer}"), list);

                if (lib.Versions.Any(v => v.SheetNumber == blattNummer))
                {
                    foreach (var validator in validations.Where(validator => validator.Active && validator.IsBlattspecificValidation(blattNummer)))
                    {
                        Log(new Vdi3805Message($"* Validierung wird ausgeführt => {validator.Name}..."), list);

                        try
                        {
                            // Only the first record of the library is passed to the validator.
                            Log(validator.Validate(lib.Records.First()), list);
                        }
                        catch (Exception ex)
                        {
                            // A validator that throws is logged, and the loop goes on with the
                            // next one.
                            Log(new Vdi3805Message($@"Fehler: {ex.Message}"), list);
                        }
                    }
                }
                else
                {
                    Log(new Vdi3805Message($@"Blattnummer '{blattNummer}' wird nicht unterstützt!"), list);
                }

                // The log takes the .vdi file's name with the extension changed, so dir/a.vdi
                // gives dir/a.log, and an existing log is overwritten.
                File.WriteAllLines(Path.ChangeExtension(f, ".log"), list.Select(m => m.ToString()));
            }
        }
    }
}
