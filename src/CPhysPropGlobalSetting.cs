using System;

namespace CLApplib
{
    /// <summary>
    /// Process-wide settings that every property calculation reads.
    /// </summary>
    public class CPhysPropGlobalSetting
    {
        public void SetPhysPropWorkingFolder(string sWorkingFolder)
        {
            // Changes the current directory for the whole process, not just this object, so
            // relative paths elsewhere resolve against this folder afterwards.
            Environment.CurrentDirectory = sWorkingFolder;
        }

        public void SetPhysPropWorkingDrive(string sWorkingDrive)
        {
            // The drive twin of SetPhysPropWorkingFolder: on Windows "D:" selects that drive,
            // elsewhere the value is a root or mount point.
            Environment.CurrentDirectory = sWorkingDrive;
        }

        /// <summary>
        /// Stores the fluid code and concentration for one side, indexed by shSIDE; the float
        /// concentration is widened to double on store.
        /// </summary>
        public void SetPhysPropFluid(Int16 shSIDE, int iFluidCode, float flConcentration)
        {
            // An out-of-range side index or unallocated arrays lands in the catch, so no exception
            // reaches the caller.
            try
            {
                CAPPLIB_Decl.pintFluid[shSIDE] = iFluidCode;
                CAPPLIB_Decl.pdblConc[shSIDE] = flConcentration;
            }
            catch
            { 
                // Reports through the shared error message; the fluid for that side is left as it
                // was.
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, ""); 
            }
        }
        

        
        
    }
}
