using TorsaLio;
using System;

namespace TorsaLio
{
    /// <summary>
    /// Wraps one unmanaged block holding the device's system, version and store details, captured
    /// once at construction; later reads see that snapshot, not live values.
    /// </summary>
    public class CESystemInformation : IDisposable
    {
        private unsafe UCESystemInformation* pCESysInfo;

        /// <summary>
        /// Block layout: system info from offset 0, version info at 36 with its size field set
        /// first, store info at 312, and the version and store call results kept at 320 and 324.
        /// </summary>
        unsafe internal CESystemInformation()
        {
            // Allocate
            UCESystemInformation* pTSysInfo = (UCESystemInformation*)Module.@new(328);

            // If allocation fails the pointer stays null, and every property then returns Unknown
            // or null instead of reading memory.
            if (pTSysInfo != null)
            {
                // Fill in information
                Module.CeGetSystemInfo((_SYSTEM_INFO*)pTSysInfo);

                // Point to where the _CEOSVERSIONINFO structure should be in memory
                UCESystemInformation* pTmp = (UCESystemInformation*)((byte*)pTSysInfo + 36);
                // Set the dwOSVersionInfoSize value
                *(int*)pTmp = 0x114;

                // Get version information and store the result near the end of the structure
                *(int*)((byte*)pTSysInfo + 320) = Module.CeGetVersionEx((_CEOSVERSIONINFO*)pTmp);

                // Gets the store information
                *(int*)((byte*)pTSysInfo + 324) = Module.CeGetStoreInformation((STORE_INFORMATION*)((byte*)pTSysInfo + 312));

                // pTSysInfo if successful and null if it failed
                pCESysInfo = pTSysInfo;
            }
            else
            {
                // Set it to null if we didn't fill in the structure
                pCESysInfo = null;
            }
        }

        /// <summary>
        /// Frees the block and clears the pointer, so a second Dispose does nothing.
        /// </summary>
        unsafe public virtual void Dispose()
        {
            if (pCESysInfo != null)
            {
                Module.delete(pCESysInfo);
                pCESysInfo = null;
            }
        }

        unsafe public CEProcessorType ProcessorType
        {
            get
            {
                if (pCESysInfo == null)
                {
                    return CEProcessorType.Unknown;
                }

                else
                {
                    // Reads the first 16-bit field of the system info; only codes 0, 1, 4 and 5
                    // are mapped, any other code gives Unknown.
                    switch (*(UInt16*)(pCESysInfo))
                    {
                        case 0:
                            {
                                return CEProcessorType.Intel;
                            }
                        case 1:
                            {
                                return CEProcessorType.MIPS;
                            }
                        case 4:
                            {
                                return CEProcessorType.SHX;
                            }
                        case 5:
                            {
                                return CEProcessorType.ARM;
                            }
                        default:
                            {
                                return CEProcessorType.Unknown;
                            }
                    }
                }
            }
        }

        unsafe public string ProcessorLevel
        {
            get
            {
                if (pCESysInfo == null)
                {
                    return null;
                }

                else
                {
                    // Returns null when the block was never filled, so callers must handle a null
                    // level.
                    return Module.GetProcessorLevel(pCESysInfo);
                }
            }
        }

        /// <summary>
        /// The device path of a special folder. The library's values are not the API's, so they
        /// are mapped to the CSIDL numbers first; null when the device has no such folder.
        /// </summary>
        unsafe public string GetSpecialFolder(CESpecialFolder folder)
        {
            int csidl;
            switch (folder)
            {
                case CESpecialFolder.Desktop:
                    {
                        csidl = 0;
                        break;
                    }
                case CESpecialFolder.Programs:
                    {
                        csidl = 2;
                        break;
                    }
                case CESpecialFolder.Personal:
                    {
                        csidl = 5;
                        break;
                    }
                case CESpecialFolder.Favorites:
                    {
                        csidl = 6;
                        break;
                    }
                case CESpecialFolder.Startup:
                    {
                        csidl = 7;
                        break;
                    }
                case CESpecialFolder.Recent:
                    {
                        csidl = 8;
                        break;
                    }
                case CESpecialFolder.Fonts:
                    {
                        csidl = 0x14;
                        break;
                    }
                default:
                    {
                        return null;
                    }
            }

            ushort* pBuffer = stackalloc ushort[260];
            if (Module.CeGetSpecialFolderPath(csidl, 260, pBuffer) == 0)
            {
                return null;
            }
            return new string((char*)pBuffer);
        }

        public CEGlobalMemory GlobalMemoryInformation
        {
            get
            {
                // A new object is built on every read, so two reads can disagree.
                return new CEGlobalMemory();
            }
        }

        public CEBattery BatteryInformation
        {
            get
            {
                return new CEBattery();
            }
        }
    }
}
