/*
 * Declares P/Invoke entry points into rapi.dll, which runs calls on a connected Windows CE device,
 * and into desktop kernel32, msvcrt and shell32. It also adds helpers that read results out of raw
 * unmanaged buffers at fixed byte offsets. Each Construct method fills a caller-supplied buffer
 * through a RAPI call. For battery and system information, it also stores that call's return value
 * in an extra int after the native struct. The matching getters test that stored value and return
 * a sentinel instead of the field when it signals failure, so the Construct call must come first.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>
	/// Like the other Ce functions here, this runs on the device through RAPI, which needs a
	/// successful CeRapiInitEx on the connection before it is used.
	/// </summary>
	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeGetSystemPowerStatusEx(_SYSTEM_POWER_STATUS_EX* powerStatus, int update);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CeGlobalMemoryStatus(_MEMORYSTATUS* memoryStatus);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeCloseHandle(void* handle);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeSetFileTime(void* file, _FILETIME* creationTime, _FILETIME* lastAccessTime, _FILETIME* lastWriteTime);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CeCreateFile(ushort* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeFindClose(void* findHandle);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeFindNextFile(void* findHandle, _CE_FIND_DATA* findData);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CeFindFirstFile(ushort* fileName, _CE_FIND_DATA* findData);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeWriteFile(void* file, void* buffer, uint bytesToWrite, uint* bytesWritten, _OVERLAPPED* overlapped);

	[DllImport("msvcrt.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* memory);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ReadFile(void* file, void* buffer, uint bytesToRead, uint* bytesRead, _OVERLAPPED* overlapped);

	/// <summary>
	/// This name is bound to malloc, so memory from it must go back through free or delete, which
	/// are both the C runtime free.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "malloc")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint size);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle(void* handle);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetFileSize(void* file, uint* fileSizeHigh);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateFileW(ushort* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeCreateDirectory(ushort* pathName, _SECURITY_ATTRIBUTES* securityAttributes);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeRemoveDirectory(ushort* pathName);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CeGetFileAttributes(ushort* fileName);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeSetFileAttributes(ushort* fileName, uint attributes);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WriteFile(void* file, void* buffer, uint bytesToWrite, uint* bytesWritten, _OVERLAPPED* overlapped);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeReadFile(void* file, void* buffer, uint bytesToRead, uint* bytesRead, _OVERLAPPED* overlapped);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CeGetFileSize(void* file, uint* fileSizeHigh);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeDeleteFile(ushort* fileName);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeCopyFile(ushort* existingFileName, ushort* newFileName, int failIfExists);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeMoveFile(ushort* existingFileName, ushort* newFileName);

	[DllImport("shell32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* ShellExecuteW(HWND__* window, ushort* operation, ushort* file, ushort* parameters, ushort* directory, int showCommand);

	[DllImport("msvcrt.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* wcscat(ushort* destination, ushort* source);

	[DllImport("msvcrt.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint wcslen(ushort* text);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetTempPathW(uint bufferLength, ushort* buffer);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CeSHCreateShortcut(ushort* shortcut, ushort* target);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeGetStoreInformation(STORE_INFORMATION* storeInformation);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeGetVersionEx(_CEOSVERSIONINFO* versionInformation);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CeGetSystemInfo(_SYSTEM_INFO* systemInformation);

	[DllImport("msvcrt.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* wcscpy(ushort* destination, ushort* source);

	[DllImport("msvcrt.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* _wcsset(ushort* text, ushort character);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CeGetTempPath(uint bufferLength, ushort* buffer);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CeGetSpecialFolderPath(int folder, uint bufferLength, ushort* buffer);

	/// <summary>
	/// This is a second binding of the C runtime free, under the name the wrapper classes use to
	/// release their buffers.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "free")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* memory);

	[DllImport("msvcrt.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscmp(ushort* first, ushort* second);

	[DllImport("kernel32.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WaitForSingleObject(void* handle, uint milliseconds);

	/// <summary>
	/// This starts the RAPI connection from a caller-filled structure. A successful start is
	/// expected to be paired later with CeRapiUninit.
	/// </summary>
	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CeRapiInitEx(_RAPIINIT* rapiInit);

	[DllImport("rapi.dll")]
	[SuppressUnmanagedCodeSecurity]
	public static extern int CeRapiUninit();

	/// <summary>
	/// The native call fills the first 24 bytes with the power status struct, and its return value
	/// is stored in the int at offset 24. The buffer must therefore hold at least 28 bytes. A
	/// nonzero update asks for fresh readings instead of cached ones.
	/// </summary>
	public unsafe static UCEBattery* ConstructBattery(UCEBattery* battery, int update)
	{
		*(int*)((byte*)battery + 24) = Module.CeGetSystemPowerStatusEx((_SYSTEM_POWER_STATUS_EX*)battery, update);
		return battery;
	}

	public unsafe static int GetACLineStatus(UCEBattery* battery)
	{
		// Offset 24 holds the result that ConstructBattery stored. Any value other than exactly 1
		// makes this getter and every other battery getter return a sentinel (255 or
		// uint.MaxValue) instead of reading the struct.
		if (*(int*)((byte*)battery + 24) == 1)
		{
			return *(byte*)battery;
		}
		else
		{
			return 255;
		}
	}

	public unsafe static int GetBatteryFlag(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			// The byte fields sit at offsets 0, 1 and 2. Byte 3 is never read.
			return *((byte*)battery + 1);
		}
		else
		{
			return 255;
		}
	}

	public unsafe static int GetBatteryLifePercent(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			return *((byte*)battery + 2);
		}
		else
		{
			return 255;
		}
	}

	public unsafe static uint GetBatteryLifeTime(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			// The two lifetimes are 32-bit values at offsets 4 and 8. On failure they fall back to
			// uint.MaxValue, 4294967295, rather than 255.
			return *(uint*)((byte*)battery + 4);
		}
		else
		{
			return uint.MaxValue;
		}
	}

	public unsafe static uint GetBatteryFullLifeTime(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			return *(uint*)((byte*)battery + 8);
		}
		else
		{
			return uint.MaxValue;
		}
	}

	public unsafe static int GetBackupBatteryFlag(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			// The backup battery fields start at offset 13, after the unread byte at 12. The byte
			// at 15 is skipped before the uints at 16 and 20.
			return *((byte*)battery + 13);
		}
		else
		{
			return 255;
		}
	}

	public unsafe static int GetBackupBatteryLifePercent(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			return *((byte*)battery + 14);
		}
		else
		{
			return 255;
		}
	}

	public unsafe static uint GetBackupBatteryLifeTime(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			return *(uint*)((byte*)battery + 16);
		}
		else
		{
			return uint.MaxValue;
		}
	}

	public unsafe static uint GetBackupBatteryFullLifeTime(UCEBattery* battery)
	{
		if (*(int*)((byte*)battery + 24) == 1)
		{
			return *(uint*)((byte*)battery + 20);
		}
		else
		{
			return uint.MaxValue;
		}
	}

	/// <summary>
	/// The first int is the struct's length field and must be set to 32 before the call. The buffer
	/// holds eight uints, at offsets 0 through 28. CeGlobalMemoryStatus returns nothing, so no
	/// success flag is stored.
	/// </summary>
	public unsafe static UCEGlobalMemory* ConstructGlobalMemory(UCEGlobalMemory* memory)
	{
		*(int*)memory = 32;
		Module.CeGlobalMemoryStatus((_MEMORYSTATUS*)memory);
		return memory;
	}

	public unsafe static uint GetMemoryLoad(UCEGlobalMemory* memory)
	{
		// Without a success flag, these getters read the buffer unconditionally. Their values mean
		// something only after ConstructGlobalMemory has filled it.
		return *(uint*)((byte*)memory + 4);
	}

	public unsafe static uint GetTotalPhysical(UCEGlobalMemory* memory)
	{
		return *(uint*)((byte*)memory + 8);
	}

	public unsafe static uint GetAvailablePhysical(UCEGlobalMemory* memory)
	{
		return *(uint*)((byte*)memory + 12);
	}

	public unsafe static uint GetTotalPageFile(UCEGlobalMemory* memory)
	{
		return *(uint*)((byte*)memory + 16);
	}

	public unsafe static uint GetAvailablePageFile(UCEGlobalMemory* memory)
	{
		return *(uint*)((byte*)memory + 20);
	}

	public unsafe static uint GetTotalVirtual(UCEGlobalMemory* memory)
	{
		return *(uint*)((byte*)memory + 24);
	}

	public unsafe static uint GetAvailableVirtual(UCEGlobalMemory* memory)
	{
		return *(uint*)((byte*)memory + 28);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool CreateDirectory(UCEFileSystem* fileSystem, ushort* pNewFolder)
	{
		// Null security attributes are passed. Only a return of exactly 1 counts as success, so
		// any other nonzero value is reported as false.
		return Module.CeCreateDirectory(pNewFolder, null) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool RemoveDirectory(UCEFileSystem* fileSystem, ushort* pFolder)
	{
		return Module.CeRemoveDirectory(pFolder) == 1;
	}

	public unsafe static int GetX(UCEFileSystem* fileSystem)
	{
		// This reads the first int of the fileSystem buffer. GetY reads the next int, at offset 4.
		return *(int*)fileSystem;
	}

	public unsafe static int GetY(UCEFileSystem* fileSystem)
	{
		return *(int*)((byte*)fileSystem + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsArchive(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		// Each Is method calls CeGetFileAttributes afresh and tests one bit of the returned mask.
		// When that call fails it returns 0xFFFFFFFF, which has every bit set, so every Is method
		// then yields true for the path.
		return (Module.CeGetFileAttributes(pFSObject) & 32) == 32;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsCompressed(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 2048) == 2048;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsDirectory(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		// Example: a mask of 48 (16 | 32) gives 48 & 16 = 16, so the result is true. IsArchive on
		// the same mask gives 48 & 32 = 32, also true.
		return (Module.CeGetFileAttributes(pFSObject) & 16) == 16;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsEncrypted(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 16384) == 16384;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsHidden(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 2) == 2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsInRom(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 64) == 64;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsNormal(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 128) == 128;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsReadOnly(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 1) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsReparsePoint(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 1024) == 1024;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsRomModule(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 8192) == 8192;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsSparseFile(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 512) == 512;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsSystem(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 4) == 4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsTemporary(UCEFileSystem* fileSystem, ushort* pFSObject)
	{
		return (Module.CeGetFileAttributes(pFSObject) & 256) == 256;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool SetAttributes(UCEFileSystem* fileSystem, ushort* pFile, uint attrib)
	{
		// The mask replaces the whole attribute set rather than adding bits to it. To change a
		// single flag, read the current mask first and modify it.
		return Module.CeSetFileAttributes(pFile, attrib) == 1;
	}

	/// <summary>
	/// The delete runs only after Module.CopyFile returns true. If the delete then fails, false
	/// comes back even though Module.CopyFile already succeeded, so the destination may exist
	/// alongside the source.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool MoveFileByCopy(UCEFileSystem* fileSystem, ushort* pszSourceFile, ushort* pszDestFile)
	{
		if (Module.CopyFile(fileSystem, pszSourceFile, pszDestFile))
		{
			return Module.CeDeleteFile(pszSourceFile) == 1;
		}
		else
		{
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool CopyFile(UCEFileSystem* fileSystem, ushort* pszSourceFile, ushort* pszDestFile)
	{
		// Passing 0 as failIfExists lets an existing destination file be overwritten.
		return Module.CeCopyFile(pszSourceFile, pszDestFile, 0) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool MoveFile(UCEFileSystem* fileSystem, ushort* pszSourceFile, ushort* pszDestFile)
	{
		// This renames in a single RAPI call, unlike MoveFileByCopy, which takes two steps and can
		// stop halfway.
		return Module.CeMoveFile(pszSourceFile, pszDestFile) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool DeleteFile(UCEFileSystem* fileSystem, ushort* pFilePath)
	{
		return Module.CeDeleteFile(pFilePath) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool CreateShortcut(UCEFileSystem* fileSystem, ushort* pShortcutPath, ushort* pShortcutTarget)
	{
		// CeSHCreateShortcut returns a uint. As with the other helpers, only exactly 1 is mapped
		// to true.
		return Module.CeSHCreateShortcut(pShortcutPath, pShortcutTarget) == 1;
	}

	/// <summary>
	/// The buffer layout is system info in bytes 0–35 and version info from 36. Store information
	/// occupies two uints at 312 and 316. The version call's result goes at 320 and the store
	/// call's result at 324, so the buffer must be at least 328 bytes.
	/// </summary>
	public unsafe static UCESystemInformation* ConstructSystemInformation(UCESystemInformation* systemInformation)
	{
		Module.CeGetSystemInfo((_SYSTEM_INFO*)systemInformation);
		// The value 276 goes into the version struct's first field, its size, before
		// CeGetVersionEx runs. The store information then begins at 36 + 276 = 312.
		UCESystemInformation* versionInformation = (UCESystemInformation*)((byte*)systemInformation + 36);
		*(int*)versionInformation = 276;
		*(int*)((byte*)systemInformation + 320) = Module.CeGetVersionEx((_CEOSVERSIONINFO*)versionInformation);
		*(int*)((byte*)systemInformation + 324) = Module.CeGetStoreInformation((STORE_INFORMATION*)((byte*)systemInformation + 312));
		return systemInformation;
	}

	/// <summary>
	/// The processor level, the wProcessorLevel field at offset 32 of the system info, as text.
	/// </summary>
	public unsafe static string GetProcessorLevel(UCESystemInformation* systemInformation)
	{
		return (*(ushort*)((byte*)systemInformation + 32)).ToString();
	}

	public unsafe static int GetProcessorArchitecture(UCESystemInformation* systemInformation)
	{
		// The raw ushort at offset 0 maps as 0→0, 1→1, 4→2 and 5→3. Raw 2 and 3 break out of the
		// switch, and any unlisted value falls through, so both end at 4. Example: raw 3 hits its
		// case, breaks, and returns 4.
		switch (*(ushort*)systemInformation)
		{
			case 0:
				return 0;
			case 1:
				return 1;
			case 2:
				break;
			case 3:
				break;
			case 4:
				return 2;
			case 5:
				return 3;
		}
		return 4;
	}

	public unsafe static int GetPlatform(UCESystemInformation* systemInformation)
	{
		// If the stored version result is 0, meaning CeGetVersionEx failed, this returns 4 without
		// reading the version fields. Any nonzero result counts as success here, unlike the
		// battery checks, which need exactly 1.
		if (*(int*)((byte*)systemInformation + 320) == 0)
		{
			return 4;
		}
		// The platform id is at offset 52, which is 36 + 16 inside the version struct. Ids 0 to 3
		// pass through unchanged, and anything else becomes 0, so a 0 result can mean either id 0
		// or an unknown id.
		switch (*(uint*)((byte*)systemInformation + 52))
		{
			case 0:
				return 0;
			case 1:
				return 1;
			case 2:
				return 2;
			case 3:
				return 3;
			default:
				return 0;
		}
	}

	public unsafe static int GetMajorVersion(UCESystemInformation* systemInformation)
	{
		// This returns -1 when the version call failed. The major version is at offset 40, and the
		// sibling getters read the minor version at 44 and the build at 48.
		if (*(int*)((byte*)systemInformation + 320) == 0)
		{
			return -1;
		}
		else
		{
			return *(int*)((byte*)systemInformation + 40);
		}
	}

	public unsafe static int GetMinorVersion(UCESystemInformation* systemInformation)
	{
		if (*(int*)((byte*)systemInformation + 320) == 0)
		{
			return -1;
		}
		else
		{
			return *(int*)((byte*)systemInformation + 44);
		}
	}

	public unsafe static int GetBuildNumber(UCESystemInformation* systemInformation)
	{
		if (*(int*)((byte*)systemInformation + 320) == 0)
		{
			return -1;
		}
		else
		{
			return *(int*)((byte*)systemInformation + 48);
		}
	}

	public unsafe static long GetStoreSize(UCESystemInformation* systemInformation)
	{
		// The stored store-call result at 324 is checked. On failure this returns uint.MaxValue
		// (4294967295) widened to long; otherwise it returns the uint at 312. GetFreeStoreSize
		// reads 316 the same way.
		if (*(int*)((byte*)systemInformation + 324) == 0)
		{
			return uint.MaxValue;
		}
		else
		{
			return *(uint*)((byte*)systemInformation + 312);
		}
	}

	public unsafe static long GetFreeStoreSize(UCESystemInformation* systemInformation)
	{
		if (*(int*)((byte*)systemInformation + 324) == 0)
		{
			return uint.MaxValue;
		}
		else
		{
			return *(uint*)((byte*)systemInformation + 316);
		}
	}
}
