/*
 * Reads a device folder's listing once, in the constructor, through CeFindFirstFile and
 * CeFindNextFile, and sorts each entry's name into a file list or a subfolder list by its
 * directory bit. CopyFileFromDesktop reads a desktop file into memory and writes it into the
 * folder through CeCreateFile and CeWriteFile. MoveFileFromDesktop runs that copy and then deletes
 * the desktop file. Both copy methods check the native block allocated in the constructor, so
 * after Dispose they return false. Path is used as a plain string prefix for both the search
 * pattern and each destination.
 */
using TorsaLio;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;

namespace TorsaLio
{
    public partial class CEFolder : IDisposable
    {
        private string strRootFolder;
        /// <summary>
        /// Eight-byte native block from Module.@new; a null value here is what makes the copy
        /// methods refuse to run.
        /// </summary>
        private unsafe UCEFileSystem* pCEFileSystem;
        private long lngTotalFileCount;
        private long lngTotalSubFolderCount;
        private ArrayList pFolderList;
        private ArrayList pFileList;

        private const uint GENERIC_WRITE = 0x40000000;
        private const uint CREATE_ALWAYS = 2;
        private const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        /// <summary>
        /// Lists the device folder: bare file names go to Files and directories to SubFolders. The
        /// path is kept as given, so a trailing backslash lets Path + name form a device path.
        /// </summary>
        unsafe public CEFolder(string path)
        {
            strRootFolder = path;
            pCEFileSystem = (UCEFileSystem*)Module.@new(8);
            pFileList = new ArrayList();
            pFolderList = new ArrayList();

            // "\\Temp\\" gives "\\Temp\\*", the folder's contents; "\\Temp" gives "\\Temp*", which
            // matches root entries whose names begin with Temp.
            string strSearch = path + "*";
            // One extra UInt16 for the terminator that wcscpy writes; the buffer is released when
            // the constructor returns.
            UInt16* pSearch = stackalloc UInt16[strSearch.Length + 1];
            ConvertManagedStringToWCHAR(strSearch, pSearch);
            _CE_FIND_DATA findData;
            void* hFind = Module.CeFindFirstFile(pSearch, &findData);
            // INVALID_HANDLE_VALUE: nothing matched, or the folder does not exist.
            if (hFind != (void*)-1)
            {
                // A do/while loop is needed because CeFindFirstFile has already put the first
                // match in findData, and that entry must be recorded before CeFindNextFile
                // overwrites it.
                do
                {
                    string strName = new string((char*)findData.cFileName);
                    // Only the directory bit is tested, so a hidden or read-only directory still
                    // goes to the subfolder list.
                    if ((findData.dwFileAttributes & FILE_ATTRIBUTE_DIRECTORY) == FILE_ATTRIBUTE_DIRECTORY)
                    {
                        pFolderList.Add(strName);
                    }
                    else
                    {
                        pFileList.Add(strName);
                    }
                } while (Module.CeFindNextFile(hFind, &findData) == 1);
                // The search handle is closed only on the path where it was opened.
                Module.CeFindClose(hFind);
            }
            // The counts are fixed here from the finished lists, so they equal Files.Length and
            // SubFolders.Length as listed at construction.
            lngTotalFileCount = pFileList.Count;
            lngTotalSubFolderCount = pFolderList.Count;
        }

        /// <summary>
        /// Callers pass stackalloc buffers of Length + 1 UInt16s, the exact size needed for the
        /// text and its terminator.
        /// </summary>
        private unsafe void ConvertManagedStringToWCHAR(string pString, UInt16* pwsz)
        {
            //Allocate space for the managed to unmanaged string conversion
            IntPtr phGlobUnicode = Marshal.StringToHGlobalUni(pString);
            //Copy the managed string to the unmanged wchar type
            Module.wcscpy(pwsz, (ushort*)phGlobUnicode.ToPointer());
            //Free memory
            Marshal.FreeHGlobal(phGlobUnicode);
        }

        /// <summary>
        /// The pointer is cleared after it is freed, so calling Dispose again does nothing.
        /// </summary>
        unsafe public virtual void Dispose()
        {
            if (pCEFileSystem != null)
            {
                Module.delete(pCEFileSystem);
                pCEFileSystem = null;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool MoveFileFromDesktop(string strDesktopSourcePath)
        {
            // This value is only compared with File.Exists below: the method returns true when the
            // desktop file no longer exists.
            bool pRetVal = true;

            if (pCEFileSystem == null)
            {
                return false;
            }

            //Copy file
            if (!CopyFileFromDesktop(strDesktopSourcePath))
            {
                return false;
            }

            //Delete the Desktop file
            File.Delete(strDesktopSourcePath);


            //Verify that the file is now gone from the desktop
            if (File.Exists(strDesktopSourcePath) != pRetVal)
                return true;

            // The desktop file is still present after the delete; the device copy stays written.
            return false;
        }

        /// <summary>
        /// Writes the desktop file into this folder under its own file name, replacing a device
        /// file of that name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool CopyFileFromDesktop(string strDesktopSourcePath)
        {
            if (pCEFileSystem == null)
            {
                return false;
            }

            byte[] data;
            try
            {
                // The whole file is loaded before the device is touched, so a missing or
                // unreadable source returns false with no device file created.
                data = File.ReadAllBytes(strDesktopSourcePath);
            }
            catch (Exception)
            {
                return false;
            }

            // A root of "\\Temp\\" and a source of "C:\\data\\a.txt" give "\\Temp\\a.txt".
            string strDestination = strRootFolder + System.IO.Path.GetFileName(strDesktopSourcePath);
            UInt16* pDestination = stackalloc UInt16[strDestination.Length + 1];
            ConvertManagedStringToWCHAR(strDestination, pDestination);
            // CREATE_ALWAYS replaces a device file that already exists, and share mode 0 keeps it
            // exclusive while the data is written.
            void* hFile = Module.CeCreateFile(pDestination, GENERIC_WRITE, 0, null, CREATE_ALWAYS, FILE_ATTRIBUTE_NORMAL, null);
            if (hFile == (void*)-1)
            {
                return false;
            }

            uint written = 0;
            bool pRetVal;
            fixed (byte* pData = data)
            {
                // Success requires both a return of 1 and every byte written, so a short write
                // counts as failure.
                pRetVal = Module.CeWriteFile(hFile, pData, (uint)data.Length, &written, null) == 1 && written == data.Length;
            }
            // CeCloseHandle is evaluated first, so the handle is closed even when the write
            // failed; a failed close also makes the result false.
            return Module.CeCloseHandle(hFile) == 1 && pRetVal;
        }

        public string Path
        {
            get
            {
                return strRootFolder;
            }
        }

        public long TotalFileCount
        {
            get
            {
                return lngTotalFileCount;
            }
        }

        public long TotalSubFolderCount
        {
            get
            {
                return lngTotalSubFolderCount;
            }
        }

        public string[] Files
        {
            get
            {
                // Each call builds a new array, so changes to it do not reach the stored list.
                string[] strRetVal = new string[pFileList.Count];
                for (int i = 0; i < pFileList.Count; i++)
                {
                    strRetVal[i] = pFileList[i].ToString();
                }
                return strRetVal;
            }
        }

        public string[] SubFolders
        {
            get
            {
                string[] strRetVal = new string[pFolderList.Count];
                for (int i = 0; i < pFolderList.Count; i++)
                {
                    strRetVal[i] = pFolderList[i].ToString();
                }
                return strRetVal;
            }
        }
    }
}
