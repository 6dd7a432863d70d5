/*
 * Checks CERapi, CESystemInformation, CEFolder and CEFile against a temporary device folder and a
 * temporary desktop folder. Both folders are named uniquely per instance, and Dispose shuts down
 * the connection and deletes them. Connect sets RAPI_DEVICE_ROOT before Init, so each connection
 * follows the folder named at that moment. The tests cover connecting, system and memory figures,
 * folder listing, copying in three directions, missing paths and repeated disposal.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using TorsaLio;
using Xunit;

namespace TorsaLio.Tests
{
    /// <summary>
    /// The library against the device stand-in, whose file store is a scratch folder named by
    /// RAPI_DEVICE_ROOT. The stand-in keeps one connection per process, so these run in order.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// A fresh Guid for each instance keeps tests from seeing each other's files, and xUnit
        /// creates one instance per test.
        /// </summary>
        private readonly string device = Path.Combine(Path.GetTempPath(), "rapi-device-" + Guid.NewGuid().ToString("N"));
        private readonly string desktop = Path.Combine(Path.GetTempPath(), "rapi-desktop-" + Guid.NewGuid().ToString("N"));
        private readonly CERapi rapi = new CERapi();

        public DeviceTests()
        {
            // The device root must contain My Documents, the folder reported for
            // CESpecialFolder.Personal.
            Directory.CreateDirectory(Path.Combine(device, "My Documents"));
            Directory.CreateDirectory(desktop);
        }

        public void Dispose()
        {
            // Shutdown runs even when a test never connected or already shut down, and its false
            // result is ignored.
            rapi.Shutdown();
            Directory.Delete(device, true);
            Directory.Delete(desktop, true);
        }

        private CERapi Connect()
        {
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", device);
            Assert.Equal(InitReturnCode.Success, rapi.Init(3000));
            return rapi;
        }

        private string OnDevice(string name)
        {
            return Path.Combine(device, "My Documents", name);
        }

        /// <summary>
        /// Byte values wrap after 255, so the 300 bytes hold 0 to 255 and then 0 to 43 again,
        /// covering every byte value.
        /// </summary>
        private static readonly byte[] Content = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();

        [Fact]
        public void InitConnectsOnlyWithADeviceFolderAndShutdownEndsIt()
        {
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", Path.Combine(device, "missing"));
            // With the root missing, Init reports TimeOut after the 200 it was given.
            Assert.Equal(InitReturnCode.TimeOut, rapi.Init(200));

            Connect();
            Assert.NotNull(rapi.SystemInformation);
            Assert.True(rapi.Shutdown());
            // A second Shutdown returns false because the connection has already ended.
            Assert.False(rapi.Shutdown());
        }

        [Fact]
        public void SystemInformationReportsProcessorAndSpecialFolder()
        {
            CESystemInformation info = Connect().SystemInformation;
            Architecture arch = RuntimeInformation.ProcessArchitecture;
            // The processor type follows the test process's architecture: ARM for Arm or Arm64,
            // Intel for anything else.
            CEProcessorType expected = arch == Architecture.Arm || arch == Architecture.Arm64 ? CEProcessorType.ARM : CEProcessorType.Intel;
            Assert.Equal(expected, info.ProcessorType);
            Assert.True(int.Parse(info.ProcessorLevel) > 0);
            Assert.Equal("\\My Documents", info.GetSpecialFolder(CESpecialFolder.Personal));
        }

        [Fact]
        public void GlobalMemoryReportsThisMachinesFigures()
        {
            CEGlobalMemory memory = Connect().SystemInformation.GlobalMemoryInformation;
            string total = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            // MemTotal is listed in kB, so it is multiplied by 1024. The library's figure is
            // expected to be capped at uint.MaxValue, the width of the native field.
            long totalBytes = long.Parse(total.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;

            Assert.InRange(memory.MemoryLoad, 0, 100);
            Assert.Equal(Math.Min(totalBytes, uint.MaxValue), memory.TotalPhysicalMemory);
            Assert.InRange(memory.AvailablePhysicalMemory, 0, memory.TotalPhysicalMemory);
        }

        [Fact]
        public void FolderListsFilesAndSubFolders()
        {
            File.WriteAllBytes(OnDevice("a.brf"), Content);
            File.WriteAllText(OnDevice("b.txt"), "b");
            Directory.CreateDirectory(OnDevice("sub"));
            Connect();

            CEFolder folder = new CEFolder("\\My Documents\\");
            // Path keeps the trailing backslash exactly as given.
            Assert.Equal("\\My Documents\\", folder.Path);
            Assert.Equal(new[] { "a.brf", "b.txt" }, folder.Files.OrderBy(f => f).ToArray());
            Assert.Equal(new[] { "sub" }, folder.SubFolders);
            Assert.Equal(2, folder.TotalFileCount);
            Assert.Equal(1, folder.TotalSubFolderCount);
        }

        [Fact]
        public void DesktopFilesAreCopiedAndMovedToTheDevice()
        {
            string copied = Path.Combine(desktop, "copied.brf");
            string moved = Path.Combine(desktop, "moved.brf");
            File.WriteAllBytes(copied, Content);
            File.WriteAllBytes(moved, Content);
            // The device already holds a different copied.brf. After the copy it must hold exactly
            // Content, so the old file is overwritten.
            File.WriteAllText(OnDevice("copied.brf"), "older and longer than nothing");
            Connect();
            CEFolder folder = new CEFolder("\\My Documents\\");

            Assert.True(folder.CopyFileFromDesktop(copied));
            Assert.Equal(Content, File.ReadAllBytes(OnDevice("copied.brf")));
            // Copying leaves the desktop file in place, while moving below removes it.
            Assert.True(File.Exists(copied));

            Assert.True(folder.MoveFileFromDesktop(moved));
            Assert.Equal(Content, File.ReadAllBytes(OnDevice("moved.brf")));
            Assert.False(File.Exists(moved));
        }

        [Fact]
        public void DeviceFilesAreCopiedToTheDesktopAndWithinTheDevice()
        {
            File.WriteAllBytes(OnDevice("a.brf"), Content);
            Connect();
            CEFile file = new CEFile("\\My Documents\\a.brf");
            Assert.Equal("a.brf", file.Filename);
            // Folder is the path without the file name and without a trailing backslash.
            Assert.Equal("\\My Documents", file.Folder);

            string target = Path.Combine(desktop, "a.brf");
            Assert.True(file.CopyTo(CEFileSystemDestination.ToDesktop, target));
            Assert.Equal(Content, File.ReadAllBytes(target));

            // WithinDevice takes a device path as its target, not a desktop path.
            Assert.True(file.CopyTo(CEFileSystemDestination.WithinDevice, "\\My Documents\\b.brf"));
            Assert.Equal(Content, File.ReadAllBytes(OnDevice("b.brf")));
        }

        [Fact]
        public void MissingFilesAndFoldersGiveFalseOrNothing()
        {
            Connect();
            string target = Path.Combine(desktop, "missing.brf");
            Assert.False(new CEFile("\\My Documents\\missing.brf").CopyTo(CEFileSystemDestination.ToDesktop, target));
            Assert.False(File.Exists(target));
            Assert.False(new CEFile("\\My Documents\\missing.brf").CopyTo(CEFileSystemDestination.WithinDevice, "\\My Documents\\copy.brf"));

            CEFolder folder = new CEFolder("\\My Documents\\");
            Assert.False(folder.CopyFileFromDesktop(target));
            Assert.False(folder.MoveFileFromDesktop(target));
            // Failed copies and moves leave My Documents empty, with no zero-length file behind.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(device, "My Documents")));

            // A folder that does not exist yields zero counts and an empty list instead of
            // throwing.
            CEFolder missing = new CEFolder("\\Missing\\");
            Assert.Equal(0, missing.TotalFileCount);
            Assert.Empty(missing.SubFolders);
        }

        [Fact]
        public void DisposingTwiceFreesEachNativeBlockOnce()
        {
            CESystemInformation info = Connect().SystemInformation;
            CEFolder folder = new CEFolder("\\My Documents\\");
            CEFile file = new CEFile("\\My Documents\\a.brf");
            // Each object is disposed twice, in interleaved order. Afterwards ProcessorType reads
            // Unknown, and CopyFileFromDesktop returns false even though the desktop file exists.
            foreach (Action dispose in new Action[] { info.Dispose, folder.Dispose, file.Dispose, info.Dispose, folder.Dispose, file.Dispose })
            {
                dispose();
            }
            Assert.Equal(CEProcessorType.Unknown, info.ProcessorType);
            File.WriteAllBytes(Path.Combine(desktop, "a.brf"), Content);
            Assert.False(folder.CopyFileFromDesktop(Path.Combine(desktop, "a.brf")));
        }
    }
}
