/*
 * Imports winmm's PlaySound together with flag values that callers combine bitwise, e.g.
 * SND_FILENAME | SND_ASYNC to play a named file without waiting.
 */
using System;
using System.Runtime.InteropServices;


namespace SybeLix
{	
    public class WSounds
    {
        /// <summary>
        /// SetLastError lets callers read the Win32 error through Marshal.GetLastWin32Error after a
        /// false return.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winmm.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        public static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);

        [System.Flags]
        public enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }
    }
}
