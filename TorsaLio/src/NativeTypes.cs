using System.Runtime.InteropServices;

/// <summary>
/// Native types of the device's 32-bit RAPI headers, laid out as the offsets in Module assume.
/// Pointers and SIZE_T fields are 32 bits wide on the device, so they are kept as uint.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _SYSTEM_POWER_STATUS_EX
{
	public byte ACLineStatus;
	public byte BatteryFlag;
	public byte BatteryLifePercent;
	public byte Reserved1;
	public uint BatteryLifeTime;
	public uint BatteryFullLifeTime;
	public byte Reserved2;
	public byte BackupBatteryFlag;
	public byte BackupBatteryLifePercent;
	public byte Reserved3;
	public uint BackupBatteryLifeTime;
	public uint BackupBatteryFullLifeTime;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _MEMORYSTATUS
{
	public uint dwLength;
	public uint dwMemoryLoad;
	public uint dwTotalPhys;
	public uint dwAvailPhys;
	public uint dwTotalPageFile;
	public uint dwAvailPageFile;
	public uint dwTotalVirtual;
	public uint dwAvailVirtual;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _SYSTEM_INFO
{
	public ushort wProcessorArchitecture;
	public ushort wReserved;
	public uint dwPageSize;
	public uint lpMinimumApplicationAddress;
	public uint lpMaximumApplicationAddress;
	public uint dwActiveProcessorMask;
	public uint dwNumberOfProcessors;
	public uint dwProcessorType;
	public uint dwAllocationGranularity;
	public ushort wProcessorLevel;
	public ushort wProcessorRevision;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _CEOSVERSIONINFO
{
	public uint dwOSVersionInfoSize;
	public uint dwMajorVersion;
	public uint dwMinorVersion;
	public uint dwBuildNumber;
	public uint dwPlatformId;
	public fixed ushort szCSDVersion[128];
}

[StructLayout(LayoutKind.Sequential)]
internal struct STORE_INFORMATION
{
	public uint dwStoreSize;
	public uint dwFreeSize;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _RAPIINIT
{
	public uint cbSize;
	public void* heRapiInit;
	public int hrRapiInit;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _FILETIME
{
	public uint dwLowDateTime;
	public uint dwHighDateTime;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _CE_FIND_DATA
{
	public uint dwFileAttributes;
	public _FILETIME ftCreationTime;
	public _FILETIME ftLastAccessTime;
	public _FILETIME ftLastWriteTime;
	public uint nFileSizeHigh;
	public uint nFileSizeLow;
	public uint dwOID;
	public fixed ushort cFileName[260];
}

// Only passed through signatures.
internal struct _SECURITY_ATTRIBUTES
{
}

internal struct _OVERLAPPED
{
}

internal struct HWND__
{
}

internal struct HINSTANCE__
{
}

/// <summary>
/// The blocks the classes allocate: the power status and the call's result (28 bytes), the memory
/// status (32), the system, version and store information with both call results (328), and the
/// file system block with the two ints GetX and GetY read.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct UCEBattery
{
	public _SYSTEM_POWER_STATUS_EX powerStatus;
	public int result;
}

[StructLayout(LayoutKind.Sequential)]
internal struct UCEGlobalMemory
{
	public _MEMORYSTATUS memoryStatus;
}

[StructLayout(LayoutKind.Sequential)]
internal struct UCESystemInformation
{
	public _SYSTEM_INFO systemInfo;
	public _CEOSVERSIONINFO versionInfo;
	public STORE_INFORMATION storeInfo;
	public int versionResult;
	public int storeResult;
}

[StructLayout(LayoutKind.Sequential)]
internal struct UCEFileSystem
{
	public int x;
	public int y;
}
