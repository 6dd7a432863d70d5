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
        private unsafe UCEFileSystem* pCEFileSystem;
        private long lngTotalFileCount;
        private long lngTotalSubFolderCount;
        private ArrayList pFolderList;
        private ArrayList pFileList;

        private unsafe void ConvertManagedStringToWCHAR(string pString, UInt16* pwsz)
        {
            //Allocate space for the managed to unmanaged string conversion
            IntPtr phGlobUnicode = Marshal.StringToHGlobalUni(pString);
            IntPtr phGlobAnsi = phGlobUnicode;
            //Copy the managed string to the unmanged wchar type
            Module.wcscpy(pwsz, (ushort*)phGlobAnsi.ToPointer());
            //Free memory
            Marshal.FreeHGlobal(phGlobAnsi);
        }

        unsafe public virtual void Dispose()
        {
            if (pCEFileSystem != null)
            {
                Module.delete(pCEFileSystem);
            }
        }

        /// <summary>
        /// Marshalled as a one-byte bool for unmanaged callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool MoveFileFromDesktop(string strDesktopSourcePath)
        {
            // Holds true, so the check below succeeds only when the desktop file no longer exists.
            bool pRetVal = true;

            // With no file system handle nothing is copied or deleted.
            if (pCEFileSystem == null)
            {
                return false;
            }

            //Copy file
            if (!CopyFileFromDesktop(strDesktopSourcePath))
            {
                // A failed copy returns before the delete, so the desktop file is kept.
                return false;
            }

            //Delete the Desktop file
            File.Delete(strDesktopSourcePath);


            //Verify that the file is now gone from the desktop
            if (File.Exists(strDesktopSourcePath) != pRetVal)
                return true;

            // The copy already succeeded here, so false means the file now exists on both sides.
            return false;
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

        /// <summary>
        /// Builds a fresh array each read; callers may change it without touching the stored list.
        /// </summary>
        public string[] Files
        {
            get
            {
                string[] strRetVal = new string[pFileList.Count];
                for (int i = 0; i < pFileList.Count; i++)
                {
                    strRetVal[i] = pFileList[i].ToString();
                }
                return strRetVal;
            }
        }

        /// <summary>
        /// Entries come from ToString on each list item, so the list may hold any object type.
        /// </summary>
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
