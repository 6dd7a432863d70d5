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

        //Helper method to convert an managed string to a unmanaged C++ type wchar
        unsafe private void ConvertManagedStringToWCHAR(string pString, UInt16* pwsz)
        {
            //Allocate space for the managed to unmanaged string conversion
            IntPtr phGlobUnicode = Marshal.StringToHGlobalUni(pString);
            // Copies into a caller buffer with no length limit, so the buffer must hold the whole
            // string plus its terminator.
            IntPtr phGlobAnsi = phGlobUnicode;
            //Copy the managed string to the unmanged wchar type
            Module.wcscpy(pwsz, (ushort*)phGlobAnsi.ToPointer());
            //Free memory
            Marshal.FreeHGlobal(phGlobAnsi);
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
