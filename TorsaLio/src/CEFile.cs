using TorsaLio;
using System;
using System.Runtime.InteropServices;

namespace TorsaLio
{
    /// <summary>
    /// Holds a path split into full path, folder and file name; the three are returned exactly as
    /// stored.
    /// </summary>
    public class CEFile
    {
        private unsafe UCEFileSystem* pCEFileSystem;
        private string pFile;
        private string pFileFolder;
        private string pFilename;

        private const uint GENERIC_READ = 0x80000000;
        private const uint FILE_SHARE_READ = 1;
        private const uint OPEN_EXISTING = 3;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        /// <summary>
        /// Splits a device path at its last backslash: Folder is the part before it, Filename the
        /// part after it.
        /// </summary>
        unsafe public CEFile(string path)
        {
            int iSeparator = path.LastIndexOf('\\');
            pFile = path;
            pFileFolder = path.Substring(0, Math.Max(iSeparator, 0));
            pFilename = path.Substring(iSeparator + 1);
            pCEFileSystem = (UCEFileSystem*)Module.@new(8);
        }

        /// <summary>
        /// ToDesktop reads the device file and writes it to strTarget on this computer, replacing
        /// it; WithinDevice copies it to strTarget on the device.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool CopyTo(CEFileSystemDestination destination, string strTarget)
        {
            if (pCEFileSystem == null)
            {
                return false;
            }

            UInt16* pSource = stackalloc UInt16[pFile.Length + 1];
            ConvertManagedStringToWCHAR(pFile, pSource);
            if (destination == CEFileSystemDestination.WithinDevice)
            {
                UInt16* pTarget = stackalloc UInt16[strTarget.Length + 1];
                ConvertManagedStringToWCHAR(strTarget, pTarget);
                return Module.CopyFile(pCEFileSystem, pSource, pTarget);
            }

            void* hFile = Module.CeCreateFile(pSource, GENERIC_READ, FILE_SHARE_READ, null, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, null);
            if (hFile == (void*)-1)
            {
                return false;
            }

            byte[] data = new byte[Module.CeGetFileSize(hFile, null)];
            uint read = 0;
            bool pRetVal;
            fixed (byte* pData = data)
            {
                pRetVal = Module.CeReadFile(hFile, pData, (uint)data.Length, &read, null) == 1 && read == data.Length;
            }
            if (Module.CeCloseHandle(hFile) != 1 || !pRetVal)
            {
                return false;
            }

            try
            {
                System.IO.File.WriteAllBytes(strTarget, data);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //Helper method to convert an managed string to a unmanaged C++ type wchar
        unsafe private void ConvertManagedStringToWCHAR(string pString, UInt16* pwsz)
        {
            //Allocate space for the managed to unmanaged string conversion
            IntPtr phGlobUnicode = Marshal.StringToHGlobalUni(pString);
            // Copies into a caller buffer with no length limit, so the buffer must hold the whole
            // string plus its terminator.
            //Copy the managed string to the unmanged wchar type
            Module.wcscpy(pwsz, (ushort*)phGlobUnicode.ToPointer());
            //Free memory
            Marshal.FreeHGlobal(phGlobUnicode);
        }

        /// <summary>
        /// Unlike CEFolder, this class does not declare IDisposable, so a using block cannot call
        /// this.
        /// </summary>
        unsafe public void Dispose()
        {
            if (pCEFileSystem != null)
            {
                Module.delete(pCEFileSystem);
                pCEFileSystem = null;
            }
        }

        public string Path
        {
            get
            {
                return pFile;
            }
        }

        public string Folder
        {
            get
            {
                return pFileFolder;
            }
        }

        public string Filename
        {
            get
            {
                return pFilename;
            }
        }
    }
}
