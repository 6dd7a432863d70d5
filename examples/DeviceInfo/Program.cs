/*
 * Connects to a device through CERapi, reads processor and memory figures from its
 * SystemInformation object, then lists the Personal special folder through a CEFolder. A failed
 * Init ends the program with exit code 1 before any other call. On success the connection is shut
 * down after the listing and the program returns 0.
 */
using System;
using TorsaLio;

namespace DeviceInfo
{
    /// <summary>
    /// Connects to the device, prints its processor and memory figures and lists My Documents.
    /// </summary>
    class Program
    {
        static int Main()
        {
            CERapi rapi = new CERapi();
            // Every result other than Success is printed by its enum name and becomes exit code 1.
            InitReturnCode ret = rapi.Init(3000);
            if (ret != InitReturnCode.Success)
            {
                Console.WriteLine("No device: " + ret);
                return 1;
            }

            CESystemInformation info = rapi.SystemInformation;
            Console.WriteLine("Processor: " + info.ProcessorType + ", level " + info.ProcessorLevel);
            CEGlobalMemory memory = info.GlobalMemoryInformation;
            Console.WriteLine("Memory load: " + memory.MemoryLoad + "%");
            Console.WriteLine("Physical memory: " + memory.AvailablePhysicalMemory + " of " + memory.TotalPhysicalMemory + " bytes free");
            Console.WriteLine("Paging file: " + memory.AvailablePagingFileSize + " of " + memory.TotalPagingFileSize + " bytes free");
            Console.WriteLine("Virtual memory: " + memory.AvailableVirtualMemory + " of " + memory.TotalVirtualMemory + " bytes free");

            // GetSpecialFolder gives the path without a trailing backslash, such as \My Documents,
            // so one is appended before building the CEFolder.
            string documents = info.GetSpecialFolder(CESpecialFolder.Personal);
            CEFolder folder = new CEFolder(documents + "\\");
            Console.WriteLine(documents + ": " + folder.TotalFileCount + " files, " + folder.TotalSubFolderCount + " folders");
            // Subfolders are printed in brackets before the plain file names, so the two kinds can
            // be told apart.
            foreach (string name in folder.SubFolders)
            {
                Console.WriteLine("  [" + name + "]");
            }
            foreach (string name in folder.Files)
            {
                Console.WriteLine("  " + name);
            }
            // Shutdown is reached only after a successful Init, and its boolean result is ignored.
            rapi.Shutdown();
            return 0;
        }
    }
}
