/*
 * Exercises Util's static API against real files. It covers setup, patient files, reading order,
 * filtering and averaging, reminders, merging with another patient file, and synchronization with
 * a device folder. Helpers build a patient or a reading with fixed values, so the assertions can
 * focus on codes, dates and times. Calls that may show a message box are wrapped in
 * Dialogs.Answer, and its result states how many boxes each call is expected to raise.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace BPCA.Tests
{
    /// <summary>
    /// Util as the program calls it, in ~/Ralrafen/BPCA under the scratch HOME that
    /// test.runsettings sets. Util keeps one open document and the current directory, so these
    /// run in order, each from an empty home.
    /// </summary>
    public class UtilTests
    {
        private static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private static readonly string Folder = Path.Combine(Home, "Ralrafen", "BPCA");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with Home deleted and
        /// recreated empty.
        /// </summary>
        public UtilTests()
        {
            // Never the real home: everything under it is deleted.
            Assert.Equal("/tmp/bpca-tests-home", Home);
            if (Directory.Exists(Home))
            {
                Directory.Delete(Home, true);
            }
            Directory.CreateDirectory(Home);
        }

        private static User Patient(string name)
        {
            return new User { name = name, birthdate = "2/5/1950", male = true };
        }

        /// <summary>
        /// Setup runs first so the folder exists, then crearArchivo must succeed. Later steps rely
        /// on it leaving that patient's file open as Util.nombreArchivo.
        /// </summary>
        private static void NewPatient(string name)
        {
            Util.configuracionInicial();
            Assert.True(Util.crearArchivo(Patient(name)));
        }

        /// <summary>
        /// Every reading is 120/80. Only code, date, time, comment, pulse and visibility vary
        /// between tests.
        /// </summary>
        private static Record Reading(string code, string date, string time, string comment = "", string pulse = "70", bool visible = true)
        {
            return new Record { systolic = "120", diastolic = "80", pulse = pulse, date = date, time = time, comment = comment, visible = visible, code = code };
        }

        private static string[] Codes(ArrayList lecturas)
        {
            return lecturas.Cast<Record>().Select(r => r.code).ToArray();
        }

        [Fact]
        public void SetupMakesThePatientFolderAndFindsBrfFilesOnly()
        {
            // The result tells whether a .brf file is present: false on a fresh home, still false
            // with only notes.txt, and true once Ana.brf exists.
            Assert.False(Util.configuracionInicial());
            Assert.True(Directory.Exists(Folder));
            File.WriteAllText(Path.Combine(Folder, "notes.txt"), "");
            Assert.False(Util.configuracionInicial());
            File.WriteAllText(Path.Combine(Folder, "Ana.brf"), "");
            Assert.True(Util.configuracionInicial());
        }

        [Fact]
        public void CreatingAPatientFileRefusesAnExistingName()
        {
            NewPatient("Ana");
            Assert.True(File.Exists(Path.Combine(Folder, "Ana.brf")));
            Assert.Equal("Ana.brf", Util.nombreArchivo);

            bool again = true;
            // Creating Ana a second time must raise exactly one message box and return false.
            Assert.Equal(1, Dialogs.Answer(() => again = Util.crearArchivo(Patient("Ana"))));
            Assert.False(again);
        }

        [Fact]
        public void OpeningAPatientFileFillsThePatient()
        {
            Util.configuracionInicial();
            Util.crearArchivo(new User { name = "Luis", birthdate = "7/3/1948", male = false });
            // Resetting pacienteGeneral makes the checks below see values loaded by abrirArchivo,
            // not ones left over from crearArchivo.
            Util.pacienteGeneral = new User();

            Util.abrirArchivo("Luis.brf");
            Assert.Equal("Luis", Util.pacienteGeneral.name);
            Assert.Equal("7/3/1948", Util.pacienteGeneral.birthdate);
            Assert.False(Util.pacienteGeneral.male);

            // A missing file leaves the open patient's document in place.
            Util.agregarLectura(Reading("5", "1/3/2021", "9:00:00"));
            ArrayList lecturas = null;
            // The failed open must raise one box, and the read that follows must raise none.
            Assert.Equal(1, Dialogs.Answer(() => Util.abrirArchivo("Nadie.brf")));
            Assert.Equal(0, Dialogs.Answer(() => lecturas = Util.obtenerLecturas()));
            Assert.Equal(new[] { "5" }, Codes(lecturas));
            Assert.Equal("Luis.brf", Util.nombreArchivo);
        }

        [Fact]
        public void ReadingsAreKeptInIdOrderSavedAndReadBack()
        {
            NewPatient("Ana");
            // The codes go in as 5, 9 and 7, and a second 7 on another date is refused. After
            // reopening they come back ordered 5, 7, 9.
            Assert.True(Util.agregarLectura(Reading("5", "1/3/2021", "9:5:30", "after lunch")));
            Assert.True(Util.agregarLectura(Reading("9", "1/3/2021", "21:15:10")));
            // The comment and pulse here are single spaces. They are read back as an empty comment
            // and pulse "0".
            Assert.True(Util.agregarLectura(Reading("7", "1/3/2021", "12:00:00", " ", " ")));
            Assert.False(Util.agregarLectura(Reading("7", "2/3/2021", "13:00:00")));
            // guardarCambios writes the readings to Ana.brf, so reopening the file below reads
            // them back.
            Util.guardarCambios();

            Util.abrirArchivo("Ana.brf");
            ArrayList lecturas = Util.obtenerLecturas();
            Assert.Equal(new[] { "5", "7", "9" }, Codes(lecturas));
            Record first = (Record)lecturas[0];
            // After the reopen, the time 9:5:30 comes back padded to 09:05:30, while the date
            // 1/3/2021 keeps its unpadded form.
            Assert.Equal("09:05:30", first.time);
            Assert.Equal("after lunch", first.comment);
            Record blank = (Record)lecturas[1];
            Assert.Equal("", blank.comment);
            Assert.Equal("0", blank.pulse);
            Assert.Equal("1/3/2021", blank.date);
        }

        [Fact]
        public void DeletedReadingIsGoneOnceSaved()
        {
            NewPatient("Ana");
            Util.agregarLectura(Reading("5", "1/3/2021", "9:00:00"));
            Util.agregarLectura(Reading("7", "1/3/2021", "10:00:00"));
            Util.guardarCambios();

            Util.eliminarLectura("5");
            Util.guardarCambios();
            Util.abrirArchivo("Ana.brf");
            Assert.Equal(new[] { "7" }, Codes(Util.obtenerLecturas()));
        }

        [Fact]
        public void FilteredReadingsKeepBothEndsOfDaysAndHours()
        {
            NewPatient("Ana");
            Util.agregarLectura(Reading("1", "1/3/2021", "8:00:00"));
            Util.agregarLectura(Reading("2", "2/3/2021", "9:30:00"));
            Util.agregarLectura(Reading("3", "2/3/2021", "13:00:00"));
            Util.agregarLectura(Reading("4", "3/3/2021", "10:00:00"));
            Util.agregarLectura(Reading("5", "4/3/2021", "9:00:00"));
            DateTime first = new DateTime(2021, 3, 1, 17, 0, 0);
            DateTime last = new DateTime(2021, 3, 3, 6, 0, 0);

            // The single-date filter ignores the 23:00 hour: readings 2 and 3, both on 2 March,
            // match.
            Assert.Equal(new[] { "2", "3" }, Codes(Util.obtenerLecturas(new DateTime(2021, 3, 2, 23, 0, 0))));
            // Days are compared without their hours. Reading 1 at 8:00 is kept despite the 17:00
            // start, and reading 4 at 10:00 despite the 06:00 end. Reading 5 on 4 March falls
            // outside.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Codes(Util.obtenerLecturas(first, last)));
            // The hour range keeps both ends: reading 1 at 08:00 and reading 4 at 10:00 stay,
            // while reading 3 at 13:00 is dropped.
            Assert.Equal(new[] { "1", "2", "4" }, Codes(Util.obtenerLecturas(first, last, "08:00:00", "10:00:00")));
            // On 2 March only reading 2, at 9:30, lies between 09:00 and 10:00.
            Assert.Equal(new[] { "2" }, Codes(Util.obtenerLecturas(new DateTime(2021, 3, 2), "09:00:00", "10:00:00")));
        }

        [Fact]
        public void AveragePressureDropsTheFraction()
        {
            ArrayList lecturas = new ArrayList
            {
                new Record { systolic = "121", diastolic = "80", pulse = "70" },
                new Record { systolic = "124", diastolic = "85", pulse = "0" },
            };
            // The averages are 245/2=122.5 giving "122" and 165/2=82.5 giving "82". The zero pulse
            // still counts, so (70+0)/2 gives "35".
            Record promedio = Util.averagePressure(lecturas);
            Assert.Equal("122", promedio.systolic);
            Assert.Equal("82", promedio.diastolic);
            Assert.Equal("35", promedio.pulse);
        }

        [Fact]
        public void RemindersAreAddedReplacedSplitAndDeleted()
        {
            Util.configuracionInicial();
            // The first call creates the reminder file and returns true. The second finds the file
            // and returns false.
            Assert.True(Util.crearArchivoRecordatorio());
            Assert.False(Util.crearArchivoRecordatorio());

            // Times are passed as one comma-separated string and read back as separate entries.
            // Pepe starts with no times.
            Util.agregarRecordatorio("Ana", "08:00,20:00");
            Util.agregarRecordatorio("Pepe", "");
            Util.agregarRecordatorio("Luis", "09:00");
            Reminder ana = (Reminder)Util.obtenerRecordatorios()[0];
            Assert.Equal("Ana", ana.name);
            Assert.Equal(new[] { "08:00", "20:00" }, ana.times.Cast<string>());

            // Adding Ana again replaces her times instead of adding a second entry. The blank
            // string that follows leaves 07:00 in place, and patients keep the order in which they
            // were first added.
            Util.agregarRecordatorio("Ana", "07:00");
            Util.agregarRecordatorio("Ana", " ");
            ArrayList recordatorios = Util.obtenerRecordatorios();
            Assert.Equal(new[] { "Ana", "Pepe", "Luis" }, recordatorios.Cast<Reminder>().Select(r => r.name));
            Assert.Equal(new[] { "07:00" }, ((Reminder)recordatorios[0]).times.Cast<string>());

            // Pepe's reminder has no times yet: the patients after him are still found.
            Assert.Equal(0, Dialogs.Answer(() => Util.eliminarRecordatorios("Luis")));
            Assert.Equal(0, Dialogs.Answer(() => Util.agregarRecordatorio("Pepe", "10:00")));
            // Removing Ana leaves only Pepe with the 10:00 just added, which also confirms Luis's
            // removal.
            Util.eliminarRecordatorios("Ana");
            recordatorios = Util.obtenerRecordatorios();
            Assert.Equal(new[] { "Pepe" }, recordatorios.Cast<Reminder>().Select(r => r.name));
            Assert.Equal(new[] { "10:00" }, ((Reminder)recordatorios[0]).times.Cast<string>());
        }

        [Fact]
        public void MergeReadsAnotherFileAndKeepsVisibleReadingsOnly()
        {
            // Remoto's readings are saved to its own file before Ana becomes the open patient.
            // From then on they can only be reached through obtenerLecturasArchivoRemoto.
            NewPatient("Remoto");
            Util.agregarLectura(Reading("1", "1/3/2021", "9:5:30"));
            Util.agregarLectura(Reading("2", "1/3/2021", "10:00:00", visible: false));
            Util.agregarLectura(Reading("3", "2/3/2021", "11:00:00", "after lunch"));
            Util.guardarCambios();
            NewPatient("Ana");

            ArrayList remotas = Util.obtenerLecturasArchivoRemoto("Remoto.brf");
            Assert.Equal(new[] { "1", "2", "3" }, Codes(remotas));
            // Unlike a reopen through abrirArchivo, the remote read returns the time as written,
            // 9:5:30, and includes the hidden reading.
            Assert.Equal("9:5:30", ((Record)remotas[0]).time);
            Assert.False(((Record)remotas[1]).visible);

            // The combined file goes to Util.archivoLocalAuxiliar under the given patient. It
            // keeps readings 1 and 3 with their comments and drops hidden reading 2.
            Assert.True(Util.crearArchivoCombinado(remotas, Patient("Ana")));
            ArrayList combinadas = Util.obtenerLecturasArchivoRemoto(Util.archivoLocalAuxiliar);
            Assert.Equal(new[] { "1", "3" }, Codes(combinadas));
            Assert.Equal("after lunch", ((Record)combinadas[1]).comment);
            Util.abrirArchivo(Util.archivoLocalAuxiliar);
            Assert.Equal("Ana", Util.pacienteGeneral.name);
        }

        [Fact]
        public void SyncCopiesFilesFoundOnOneSideOnlyBothWays()
        {
            // RAPI_DEVICE_ROOT names the device's file store, and files written under its My
            // Documents folder are what the sync sees on the device.
            string device = Path.Combine(Home, "device", "My Documents");
            Directory.CreateDirectory(device);
            byte[] movil = { 1, 2, 3, 250 };
            byte[] pc = { 9, 8, 7 };
            File.WriteAllBytes(Path.Combine(device, "movil.brf"), movil);
            File.WriteAllText(Path.Combine(device, "notes.txt"), "not offered");
            Util.configuracionInicial();
            File.WriteAllBytes(Path.Combine(Folder, "pc.brf"), pc);
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", Path.Combine(Home, "device"));

            // After one sync each .brf file exists on both sides with the same bytes, and
            // notes.txt is not brought over.
            Dialogs.Answer(Util.sincronizar);
            Assert.Equal(movil, File.ReadAllBytes(Path.Combine(Folder, "movil.brf")));
            Assert.Equal(pc, File.ReadAllBytes(Path.Combine(device, "pc.brf")));
            Assert.Equal(movil, File.ReadAllBytes(Path.Combine(device, "movil.brf")));
            Assert.Equal(pc, File.ReadAllBytes(Path.Combine(Folder, "pc.brf")));
            Assert.False(File.Exists(Path.Combine(Folder, "notes.txt")));
        }

        [Fact]
        public void SyncWithoutADeviceOnlyReportsTheConnectionError()
        {
            Util.configuracionInicial();
            File.WriteAllText(Path.Combine(Folder, "pc.brf"), "");
            // The variable names a folder that does not exist, so connecting fails.
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", Path.Combine(Home, "no-device"));

            // Exactly one box is expected, and the patient folder must still hold only pc.brf.
            Assert.Equal(1, Dialogs.Answer(Util.sincronizar));
            Assert.Equal(new[] { "pc.brf" }, Directory.GetFiles(Folder).Select(Path.GetFileName));
        }
    }
}
