using AXControl = Microsoft.Office.Interop.Access.Control;
using AccessApplication = Microsoft.Office.Interop.Access.Application;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Office.Interop.Access;


/// <summary>
/// LMSOAccess is a library designed to manipulate MS Access Files.
/// It's part of LMSOffice, a complete library designed to manipulate
/// MS Office Files through C#.
/// </summary>
namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp
    {

        /// <summary>
        /// Release unmanaged access objects
        /// </summary>
        public void ReleaseComObjects()
        {
            // Any failure during shutdown is swallowed, and the finally block still runs the
            // collection.
            try
            {
                // Close app properly before release
                WaitForExitApplication();

                // Each wrapper is released only when it is set, so a partly built session can
                // still be torn down.
                if (accessDB != null)
                {
                    Marshal.ReleaseComObject(accessDB);
                }
                if (accessCDB != null)
                {
                    Marshal.ReleaseComObject(accessCDB);
                }
                if (access != null)
                {
                    Marshal.ReleaseComObject(access);
                }

                // The fields are cleared after release so later calls see null instead of a
                // released COM wrapper.
                accessDB = null;
                accessCDB = null;
                access = null;
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    // Collecting and then waiting for finalizers lets runtime callable wrappers
                    // that were never released explicitly free their COM references, so the Access
                    // process can end.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception) {}
            }
        }

        /// <summary>
        /// Method to change window's state: Maximize, Minimize, Normal.
        /// </summary>
        /// <param name="WindowState">Window's state.</param>
        public override void LMSO_ChangeWindowState(LMSOEnums.OfficeWindowState WindowState)
        {
            try {
                if (access != null )
                {
                    // Only normal and minimised states are handled; any other value leaves the
                    // window unchanged.
                    switch (WindowState)
                    {
                        case LMSOEnums.OfficeWindowState.wdWindowStateNormal:
                            // hWndAccessApp returns the Access main window handle as an int, which
                            // is widened to IntPtr for the window helper.
                            LMSOManipulateWin.RestoreWindow((IntPtr)access.hWndAccessApp());
                            break;
                        case LMSOEnums.OfficeWindowState.wdWindowStateMinimize:
                            LMSOManipulateWin.MinimizeWindow((IntPtr)access.hWndAccessApp());
                            break;
                    }
                }
            } catch (Exception) {}
        }

        /// <summary>
        /// This method is specific for the class LMSOAccess.
        /// Sets up the files that are currently opened into the
        /// Library.
        /// </summary>        
        /// <param name="files"> List of file status that will be modified. </param>
        public override void GetOpenFiles(List<ExerciseStatus.FileStatus> files)
        {
            // This throws if the application object has not been created, because access is not
            // checked for null here.
            var db = access.CurrentDb();
            // The file is reported only when a database is open and its file still exists on disk.
            if (db != null && File.Exists(db.Name))
            {
                bool edit = true;
                // The current database is always added at index 0, with both edit flags set to
                // true.
                ExerciseStatus.FileStatus.AddFileInfo(this, files, 0
                    , db.Name
                    , ExerciseStatus.FileStatus.CheckDirectoryBase(this, db.Name)
                    , true
                    , edit
                    , edit
                    , true);
            }
        }

        /// <summary>
        /// This method is specific for the class LMSOAccess.
        /// Loads an Exercise Status to use the library as above it was not closed.
        /// </summary>        
        /// <param name="exerciseStatus"> Class containing the status of the current library. </param>
        public override void LoadExerciseStatus(ExerciseStatus.ExerciseInfo exerciseStatus)
        {
            // The base class restores the shared state first, then the Access-specific fields are
            // copied over it.
            base.LoadExerciseStatus(exerciseStatus);

            KeyCount= exerciseStatus.AccessStatus.KeyCount;
            bCorrectAux= exerciseStatus.AccessStatus.bCorrectAux;
            ValuesRow= exerciseStatus.AccessStatus.ValuesRow;
            AuxWidth= exerciseStatus.AccessStatus.AuxWidth;
            auxQuery= exerciseStatus.AccessStatus.auxQuery;
            // The list and array are assigned by reference, so they are shared with the saved
            // status object.
            tablasItems= exerciseStatus.AccessStatus.tablasItems;
            NameControls= exerciseStatus.AccessStatus.NameControls;
            BtnCaption= exerciseStatus.AccessStatus.BtnCaption;
            ReduceContr= exerciseStatus.AccessStatus.ReduceContr;

        }

        /// <summary>
        /// The visible and saved arguments are ignored, and the file is opened in shared mode with
        /// an empty password.
        /// </summary>
        public override void OpenFile(string filePath, bool visible, bool saved)
        {
            // Special access open
            access.OpenCurrentDatabase(filePath, false, "");
        }

    }
}
