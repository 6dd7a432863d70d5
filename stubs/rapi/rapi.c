/*
 * Stand-in for a Windows CE device reached through rapi.dll, with kernel32's WaitForSingleObject
 * and msvcrt's wcscpy; not the real API. Only the entry points TorsaLio calls are here.
 *
 * The device's file store is the folder named by RAPI_DEVICE_ROOT, read when a connection starts:
 * the device path \My Documents\a.brf is that folder's My Documents/a.brf. Unset, or not a folder,
 * the connection never comes up. System, version, store and memory calls report this machine's
 * own figures, cut to 32 bits (a larger figure reads 0xFFFFFFFF); it has no battery.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <fnmatch.h>
#include <iconv.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>
#include <sys/utsname.h>
#include <time.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;
typedef int32_t BOOL;
typedef int32_t HRESULT;

#define INVALID_HANDLE_VALUE ((void *)-1)
#define E_FAIL ((HRESULT)0x80004005)
#define WAIT_TIMEOUT 0x102
#define GENERIC_READ 0x80000000
#define GENERIC_WRITE 0x40000000
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80
#define BATTERY_FLAG_NO_BATTERY 128

typedef struct { DWORD cbSize; void *heRapiInit; HRESULT hrRapiInit; } RAPIINIT;
typedef struct { DWORD dwLowDateTime, dwHighDateTime; } FILETIME;
typedef struct {
	DWORD dwFileAttributes;
	FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
	DWORD nFileSizeHigh, nFileSizeLow, dwOID;
	WCHAR cFileName[260];
} CE_FIND_DATA;
typedef struct {
	uint16_t wProcessorArchitecture, wReserved;
	DWORD dwPageSize, lpMinimumApplicationAddress, lpMaximumApplicationAddress;
	DWORD dwActiveProcessorMask, dwNumberOfProcessors, dwProcessorType, dwAllocationGranularity;
	uint16_t wProcessorLevel, wProcessorRevision;
} SYSTEM_INFO;
typedef struct {
	DWORD dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
	WCHAR szCSDVersion[128];
} CEOSVERSIONINFO;
typedef struct { DWORD dwStoreSize, dwFreeSize; } STORE_INFORMATION;
typedef struct {
	DWORD dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys;
	DWORD dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;
typedef struct {
	uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, Reserved1;
	DWORD BatteryLifeTime, BatteryFullLifeTime;
	uint8_t Reserved2, BackupBatteryFlag, BackupBatteryLifePercent, Reserved3;
	DWORD BackupBatteryLifeTime, BackupBatteryFullLifeTime;
} SYSTEM_POWER_STATUS_EX;

/* An open search: the host folder, its listing and the name pattern. */
typedef struct { DIR *dir; char folder[PATH_MAX]; char pattern[PATH_MAX]; } FIND;

static int initialized;
/* The connection event: set while the device folder is there. */
static int connected;
static char device_root[PATH_MAX];

static DWORD cut(uint64_t value)
{
	return value > UINT32_MAX ? UINT32_MAX : (DWORD)value;
}

static size_t length(const WCHAR *text)
{
	size_t n = 0;
	while (text[n])
		n++;
	return n;
}

/* Converts a terminated string between encodings; false when it does not fit. */
static int convert(const char *to, const char *from, const void *in, size_t in_size, void *out, size_t out_size)
{
	iconv_t cd = iconv_open(to, from);
	char *pin = (char *)in, *pout = out;
	size_t result;
	if (cd == (iconv_t)-1)
		return 0;
	result = iconv(cd, &pin, &in_size, &pout, &out_size);
	iconv_close(cd);
	return result != (size_t)-1;
}

static void to_device_text(const char *text, WCHAR *out, size_t count)
{
	if (!convert("UTF-16LE", "UTF-8", text, strlen(text) + 1, out, count * sizeof(WCHAR)))
		out[0] = 0;
}

/* The host path of a device path: the device folder, then the path with '/' for '\'. */
static int host_path(const WCHAR *name, char *path)
{
	size_t n = strlen(device_root);
	char *c;
	if (!connected)
		return 0;
	memcpy(path, device_root, n);
	if (!convert("UTF-8", "UTF-16LE", name, (length(name) + 1) * sizeof(WCHAR), path + n, PATH_MAX - n))
		return 0;
	for (c = path + n; *c; c++)
		if (*c == '\\')
			*c = '/';
	return 1;
}

static void filetime(FILETIME *time, struct timespec when)
{
	uint64_t ticks = ((uint64_t)when.tv_sec + 11644473600ULL) * 10000000 + when.tv_nsec / 100;
	time->dwLowDateTime = (DWORD)ticks;
	time->dwHighDateTime = (DWORD)(ticks >> 32);
}

HRESULT CeRapiInitEx(RAPIINIT *init)
{
	const char *root = getenv("RAPI_DEVICE_ROOT");
	struct stat st;
	connected = root && strlen(root) < PATH_MAX && stat(root, &st) == 0 && S_ISDIR(st.st_mode);
	if (connected)
		strcpy(device_root, root);
	initialized = 1;
	init->heRapiInit = &connected;
	init->hrRapiInit = 0;
	return 0;
}

HRESULT CeRapiUninit(void)
{
	if (!initialized)
		return E_FAIL;
	initialized = connected = 0;
	return 0;
}

/* The only handle waited on is the connection event. */
DWORD WaitForSingleObject(void *handle, DWORD milliseconds)
{
	struct timespec wait = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000 };
	if (*(int *)handle)
		return 0;
	while (nanosleep(&wait, &wait) != 0 && errno == EINTR)
		;
	return WAIT_TIMEOUT;
}

WCHAR *wcscpy(WCHAR *destination, const WCHAR *source)
{
	memcpy(destination, source, (length(source) + 1) * sizeof(WCHAR));
	return destination;
}

DWORD CeGetSpecialFolderPath(int folder, DWORD bufferLength, WCHAR *buffer)
{
	static const struct { int csidl; const char *path; } folders[] = {
		{ 0, "\\Windows\\Desktop" }, { 2, "\\Windows\\Start Menu\\Programs" }, { 5, "\\My Documents" },
		{ 6, "\\Windows\\Favorites" }, { 7, "\\Windows\\StartUp" }, { 8, "\\Windows\\Recent" },
		{ 0x14, "\\Windows\\Fonts" },
	};
	size_t i;
	for (i = 0; i < sizeof folders / sizeof folders[0]; i++)
		if (folders[i].csidl == folder && strlen(folders[i].path) < bufferLength) {
			to_device_text(folders[i].path, buffer, bufferLength);
			return (DWORD)strlen(folders[i].path);
		}
	return 0;
}

/* Reads a number from the first line of /proc/cpuinfo that starts with key. */
static DWORD cpuinfo(const char *key)
{
	FILE *f = fopen("/proc/cpuinfo", "r");
	char line[256], *colon;
	DWORD value = 0;
	while (f && fgets(line, sizeof line, f))
		if (strncmp(line, key, strlen(key)) == 0 && (colon = strchr(line, ':'))) {
			value = (DWORD)strtoul(colon + 1, NULL, 10);
			break;
		}
	if (f)
		fclose(f);
	return value;
}

void CeGetSystemInfo(SYSTEM_INFO *info)
{
	long processors = sysconf(_SC_NPROCESSORS_ONLN);
	memset(info, 0, sizeof *info);
#if defined(__x86_64__) || defined(__i386__)
	info->wProcessorArchitecture = 0; /* Intel */
	info->dwProcessorType = 586;
	info->wProcessorLevel = (uint16_t)cpuinfo("cpu family");
#elif defined(__aarch64__) || defined(__arm__)
	info->wProcessorArchitecture = 5; /* ARM */
	info->wProcessorLevel = (uint16_t)cpuinfo("CPU architecture");
#else
	info->wProcessorArchitecture = 0xFFFF;
#endif
	info->dwPageSize = info->dwAllocationGranularity = cut(sysconf(_SC_PAGESIZE));
	info->dwNumberOfProcessors = cut(processors);
	info->dwActiveProcessorMask = processors >= 32 ? UINT32_MAX : (1u << processors) - 1;
}

BOOL CeGetVersionEx(CEOSVERSIONINFO *version)
{
	struct utsname name;
	if (uname(&name) != 0)
		return 0;
	version->dwMajorVersion = version->dwMinorVersion = version->dwBuildNumber = 0;
	sscanf(name.release, "%u.%u.%u", &version->dwMajorVersion, &version->dwMinorVersion, &version->dwBuildNumber);
	version->dwPlatformId = 3; /* VER_PLATFORM_WIN32_CE */
	to_device_text(name.version, version->szCSDVersion, 128);
	return 1;
}

BOOL CeGetStoreInformation(STORE_INFORMATION *store)
{
	struct statvfs fs;
	if (!connected || statvfs(device_root, &fs) != 0)
		return 0;
	store->dwStoreSize = cut((uint64_t)fs.f_blocks * fs.f_frsize);
	store->dwFreeSize = cut((uint64_t)fs.f_bavail * fs.f_frsize);
	return 1;
}

void CeGlobalMemoryStatus(MEMORYSTATUS *status)
{
	struct sysinfo si;
	if (sysinfo(&si) != 0)
		return;
	status->dwMemoryLoad = si.totalram ? (DWORD)(100 - (uint64_t)si.freeram * 100 / si.totalram) : 0;
	status->dwTotalPhys = cut((uint64_t)si.totalram * si.mem_unit);
	status->dwAvailPhys = cut((uint64_t)si.freeram * si.mem_unit);
	status->dwTotalPageFile = cut((uint64_t)si.totalswap * si.mem_unit);
	status->dwAvailPageFile = cut((uint64_t)si.freeswap * si.mem_unit);
	/* This process's address space, wider than 32 bits. */
	status->dwTotalVirtual = status->dwAvailVirtual = UINT32_MAX;
}

BOOL CeGetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX *status, BOOL update)
{
	memset(status, 0, sizeof *status);
	status->ACLineStatus = 1;
	status->BatteryFlag = status->BackupBatteryFlag = BATTERY_FLAG_NO_BATTERY;
	status->BatteryLifePercent = status->BackupBatteryLifePercent = 255;
	status->BatteryLifeTime = status->BatteryFullLifeTime = UINT32_MAX;
	status->BackupBatteryLifeTime = status->BackupBatteryFullLifeTime = UINT32_MAX;
	return 1;
}

/* File handles are the host's file descriptors; a failed open gives -1, INVALID_HANDLE_VALUE. */
void *CeCreateFile(const WCHAR *fileName, DWORD desiredAccess, DWORD shareMode, void *securityAttributes,
	DWORD creationDisposition, DWORD flagsAndAttributes, void *templateFile)
{
	/* CREATE_NEW, CREATE_ALWAYS, OPEN_EXISTING, OPEN_ALWAYS, TRUNCATE_EXISTING */
	static const int disposition[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
	int access = (desiredAccess & GENERIC_WRITE) ? ((desiredAccess & GENERIC_READ) ? O_RDWR : O_WRONLY) : O_RDONLY;
	char path[PATH_MAX];
	if (creationDisposition < 1 || creationDisposition > 5 || !host_path(fileName, path))
		return INVALID_HANDLE_VALUE;
	return (void *)(intptr_t)open(path, access | disposition[creationDisposition], 0644);
}

BOOL CeCloseHandle(void *handle)
{
	return close((int)(intptr_t)handle) == 0;
}

DWORD CeGetFileSize(void *handle, DWORD *fileSizeHigh)
{
	struct stat st;
	if (fstat((int)(intptr_t)handle, &st) != 0)
		return UINT32_MAX;
	if (fileSizeHigh)
		*fileSizeHigh = (DWORD)((uint64_t)st.st_size >> 32);
	return (DWORD)st.st_size;
}

BOOL CeReadFile(void *handle, void *buffer, DWORD bytesToRead, DWORD *bytesRead, void *overlapped)
{
	ssize_t n = 1;
	*bytesRead = 0;
	while (*bytesRead < bytesToRead && (n = read((int)(intptr_t)handle, (char *)buffer + *bytesRead, bytesToRead - *bytesRead)) > 0)
		*bytesRead += (DWORD)n;
	return n >= 0;
}

BOOL CeWriteFile(void *handle, const void *buffer, DWORD bytesToWrite, DWORD *bytesWritten, void *overlapped)
{
	ssize_t n = 1;
	*bytesWritten = 0;
	while (*bytesWritten < bytesToWrite && (n = write((int)(intptr_t)handle, (const char *)buffer + *bytesWritten, bytesToWrite - *bytesWritten)) > 0)
		*bytesWritten += (DWORD)n;
	return n > 0;
}

BOOL CeCopyFile(const WCHAR *existingFileName, const WCHAR *newFileName, BOOL failIfExists)
{
	char source[PATH_MAX], target[PATH_MAX], buffer[65536];
	int in, out;
	ssize_t n;
	if (!host_path(existingFileName, source) || !host_path(newFileName, target) || (in = open(source, O_RDONLY)) < 0)
		return 0;
	out = open(target, O_WRONLY | O_CREAT | (failIfExists ? O_EXCL : O_TRUNC), 0644);
	n = -1;
	if (out >= 0) {
		while ((n = read(in, buffer, sizeof buffer)) > 0 && write(out, buffer, (size_t)n) == n)
			;
		if (close(out) != 0)
			n = -1;
	}
	close(in);
	return n == 0;
}

/* Fills data from the next entry of the search that matches its pattern. */
static BOOL find_next(FIND *find, CE_FIND_DATA *data)
{
	struct dirent *entry;
	struct stat st;
	char path[PATH_MAX + sizeof entry->d_name];
	while ((entry = readdir(find->dir))) {
		if (!strcmp(entry->d_name, ".") || !strcmp(entry->d_name, "..") || fnmatch(find->pattern, entry->d_name, FNM_CASEFOLD))
			continue;
		snprintf(path, sizeof path, "%s/%s", find->folder, entry->d_name);
		if (stat(path, &st) != 0)
			continue;
		memset(data, 0, sizeof *data);
		data->dwFileAttributes = S_ISDIR(st.st_mode) ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
		filetime(&data->ftCreationTime, st.st_mtim);
		filetime(&data->ftLastAccessTime, st.st_atim);
		filetime(&data->ftLastWriteTime, st.st_mtim);
		data->nFileSizeHigh = (DWORD)((uint64_t)st.st_size >> 32);
		data->nFileSizeLow = (DWORD)st.st_size;
		to_device_text(entry->d_name, data->cFileName, 260);
		return 1;
	}
	return 0;
}

void *CeFindFirstFile(const WCHAR *fileName, CE_FIND_DATA *data)
{
	FIND *find = calloc(1, sizeof *find);
	char *slash;
	if (!find || !host_path(fileName, find->folder) || !(slash = strrchr(find->folder, '/'))) {
		free(find);
		return INVALID_HANDLE_VALUE;
	}
	strcpy(find->pattern, slash + 1);
	*slash = 0;
	if ((find->dir = opendir(find->folder)) && find_next(find, data))
		return find;
	if (find->dir)
		closedir(find->dir);
	free(find);
	return INVALID_HANDLE_VALUE;
}

BOOL CeFindNextFile(void *handle, CE_FIND_DATA *data)
{
	return find_next(handle, data);
}

BOOL CeFindClose(void *handle)
{
	FIND *find = handle;
	closedir(find->dir);
	free(find);
	return 1;
}
