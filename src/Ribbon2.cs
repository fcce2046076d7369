/*
 * Adds a CluViz ActiveX control to the current slide and edits the CLUScript file behind a
 * selected control from a PowerPoint ribbon. Both insert commands follow the same steps. They make
 * sure the presentation has been saved, copy a skeleton folder into a folder named after it, and
 * add the control. Then they point the control at a script copied into that folder: either a
 * generated script that references a chosen .rx3d or .trix file, or the user's own .clu file with
 * its companion folder. Each option handler finds the first selected CluViz shape and rebuilds its
 * script path. It rewrites one assignment in the script with a regular expression and runs the
 * control's verb 1 so the control reloads the file. The options are held only in the script file
 * on disk, which each change reads and writes back whole.
 */
namespace PowerPointAddIn1
{
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Tools.Ribbon;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class Ribbon2 : RibbonBase
    {
        /// <summary>
        /// Released by Dispose when disposing; it may be null, which Dispose checks before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ribbon groups and controls the handlers below work with; the four crop edit boxes are
        /// read by name in editBox_Crop_TextChanged rather than through the sender.
        /// </summary>
        internal RibbonGroup group_Insert;
        internal RibbonGroup group_Options;
        internal RibbonCheckBox checkBox_Rotate;
        internal RibbonCheckBox checkBox_CluLogo;
        internal RibbonDropDown dropDown_RotationSpeed;
        internal RibbonDropDown dropDown_RotationAxis;
        internal RibbonDropDown dropDown_DegMaxRot;
        internal RibbonDropDown dropDown_CamViewAngle;
        internal RibbonDropDown dropDown_Brightness;
        internal RibbonDropDown dropDown_FlipZ;
        internal RibbonDropDown dropDown_ViewSelection;
        internal RibbonDropDown dropDown_InitPaintType;
        internal RibbonDropDown dropDown_MixOffset;
        internal RibbonButton button4;
        internal RibbonButton button2;
        internal RibbonGroup group_ImageProperties;
        internal RibbonGroup group_ShownElements;
        internal RibbonCheckBox checkBox_PaintType;
        internal RibbonCheckBox checkBox_ShowAnimBut;
        internal RibbonDropDown dropDown_ScaleXY;
        internal RibbonDropDown dropDown_ScaleZ;
        internal RibbonDropDown dropDown_CropBG;
        internal RibbonDropDown dropDown_CropFG;
        internal RibbonEditBox editBox_CropTop;
        internal RibbonEditBox editBox_CropRight;
        internal RibbonEditBox editBox_CropBottom;
        internal RibbonEditBox editBox_CropLeft;
        internal RibbonButton button1;
        internal RibbonCheckBox checkBox_VidAutostart;
        internal RibbonDropDown dropDown_InitRotX;
        internal RibbonDropDown dropDown_InitRotY;
        internal RibbonCheckBox checkBox_ShowSlider;
        internal RibbonGroup group_DepthViewProperties;
        internal RibbonGroup group_DepthViewRotations;

        /// <summary>
        /// The base ribbon needs the factory from Globals, and InitializeComponent must run before
        /// any handler fires because the handlers use the controls it creates.
        /// </summary>
        public Ribbon2()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the ribbon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Ribbon menu button event handler
        // Add empty rx3d OLE object to presentation
        public void OnAddCluCtrl(object sender, RibbonControlEventArgs e)
        {
            // The try covers every step, so any failure, including the unsupported-type exception
            // thrown below, ends as a message box showing the exception text.
            try
            {
                // First, check whether the presentation has been saved. If not, prompt the
                // user to save, etc.
                if (!EnforceSavedPpt())
                    return;

                // Now, copy the skeleton folder to a folder named after the presentation
                string outputFolder = CopySkeletonToSubFolder();

                // Now, add an active x CluViz object
                Microsoft.Office.Interop.PowerPoint.Shape olobj = AddCluCtrl();
                CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)olobj.OLEFormat.Object; // Must be explicitly declared as a CLUVizXCtrl object

                // Now, prompt user for a .rx3d or .trix filename and load that to the new object
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Rx3D or Trix|*.trix;*.rx3d";
                ofd.Multiselect = false;
                ofd.Title = "Please select a .rx3d or .trix file";
                // If the dialog is cancelled, the method ends with the control already on the
                // slide and no script file set for it.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // These five paths are all recomputed on each pass of the loop below, so after
                    // the loop they all belong to the same unused name.
                    string outputSubFile;
                    string outputSubFolder;
                    string destinationFile;
                    string destGuid;
                    string cluFile;

                    // Find an output folder that doesn't already exist. We'll use a GUID to create uniqueness here
                    do
                    {
                        // Get a guid
                        Guid guid = Guid.NewGuid();
                        // The default Guid text has five groups joined by hyphens, and the last
                        // group has 12 hex digits; "…-0123456789ab" gives "0123456789ab".
                        destGuid = guid.ToString();
                        // Pull last item after "-"
                        destGuid = destGuid.Substring(destGuid.LastIndexOf("-") + 1);

                        // Generate a name, then check if the .clx exists. If so retry
                        // Set name of clx to 3d_{guid} to support Trix/Rx3D skeleton
                        outputSubFile = "3d_{" + destGuid + "}.clx";
                        // remove extension of do clx
                        outputSubFolder = System.IO.Path.Combine(outputFolder, System.IO.Path.GetFileNameWithoutExtension(outputSubFile));
                        // With outputFolder C:\talks\Demo and a chosen scan.trix, this gives
                        // cluFile C:\talks\Demo\3d_{0123456789ab}.clx, subfolder
                        // C:\talks\Demo\3d_{0123456789ab} and destinationFile in that subfolder;
                        // only the .clx is checked for a clash.
                        cluFile = System.IO.Path.Combine(outputFolder, outputSubFile);
                        // rebase onto new folder so we can use a guid for this particular skeleton, too
                        destinationFile = System.IO.Path.Combine(outputSubFolder, System.IO.Path.GetFileName(ofd.FileName));
                    } while (System.IO.File.Exists(cluFile));
                    // Create destination subfolder needed for *.rx3d or *.trix
                    if (!System.IO.Directory.Exists(outputSubFolder))
                        System.IO.Directory.CreateDirectory(outputSubFolder);

                    // Copy it over
                    System.IO.File.Copy(ofd.FileName, destinationFile, true);

                    // The skeleton script is chosen by the data file's extension, compared without
                    // regard to case so ".TRIX" also counts. It is taken from the _global folder
                    // that CopySkeletonToSubFolder placed in the output folder.
                    string skelClu;
                    // Copy local clu file so same guid in every file
                    if (System.IO.Path.GetExtension(ofd.FileName).Equals(".trix", StringComparison.OrdinalIgnoreCase))
                        // trix
                        skelClu = System.IO.Path.Combine(outputFolder, @"_global\Trix_Skeleton.clu");
                    else
                        if (System.IO.Path.GetExtension(ofd.FileName).Equals(".rx3d", StringComparison.OrdinalIgnoreCase))
                        // rx3d
                        skelClu = System.IO.Path.Combine(outputFolder, @"_global\Rx3D_Skeleton.clu");
                    else
                    {
                        MessageBox.Show("File must be of rx3d or trix type");
                        // The throw happens after the data file is copied but before any .clx is
                        // written, and the catch at the end of the method reports it.
                        throw new Exception("File must be of rx3d or trix type");
                    }
                    // Overwrite is requested, but the loop above already picked a .clx name that
                    // did not exist.
                    System.IO.File.Copy(skelClu, cluFile, true);

                    // Make sure R/W
                    System.IO.FileInfo fileinfo = new System.IO.FileInfo(cluFile);
                    // The copy keeps the skeleton's read-only attribute, so it is cleared here so
                    // that the WriteAllText below can rewrite the file.
                    fileinfo.IsReadOnly = false;

                    // Now update the clu file to point to the right subfolder
                    string data = System.IO.File.ReadAllText(cluFile);
                    // Four groups: the name, spacing, the equals sign, and the rest of the line;
                    // ".*" stops at a line break, so each matching line is replaced from the name
                    // to its end.
                    string sFilePattern = @"(sFilename)(\s*)(=)(.*)";
                    // Builds a path relative to the output folder, naming the subfolder and then
                    // the file, e.g. sFilename = @"3d_{0123456789ab}\scan.trix"; with the closing
                    // semicolon included.
                    string fullPath = "sFilename = @\"" +
                        System.IO.Path.GetFileNameWithoutExtension(outputSubFile) +
                        @"\" + System.IO.Path.GetFileName(destinationFile) +
                        "\";";
                    // In a .NET replacement string only "$" is special, so the backslash in
                    // fullPath is written as is; every occurrence of sFilename in the script is
                    // replaced.
                    string result = System.Text.RegularExpressions.Regex.Replace(data, sFilePattern, fullPath);
                    // The script must be fully rewritten before CLUFilename is set and the verb
                    // runs, so the control loads the new text rather than the skeleton's.
                    System.IO.File.WriteAllText(cluFile, result);

                    // Set object filename
                    cluObj.CLUFilename = cluFile;
                    // So it can initialize and wipe out any popupCalibratePoints() manipulation
                    olobj.OLEFormat.DoVerb(1);
                }
            }
            catch (Exception exc)
            {
                // Errors are shown to the user and not rethrown, so the ribbon click always
                // returns normally.
                MessageBox.Show(exc.ToString());
            }
        }

        // Ribbon menu button event handler
        // Add CLUScript to presentation
        public void OnAddCustomClu(object sender, RibbonControlEventArgs e)
        {
            // First, check whether the presentation has been saved. If not, prompt the
            // user to save, etc.
            if (!EnforceSavedPpt())
                return;

            // Now, copy the skeleton folder to a folder named after the presentation
            string outputFolder = CopySkeletonToSubFolder();

            // Now, add an active x CluViz object
            Microsoft.Office.Interop.PowerPoint.Shape olobj = AddCluCtrl();
            CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)olobj.OLEFormat.Object; // Must be explicitly declared as a CLUVizXCtrl object

            // Now, prompt user for a CLUScript filename and load that to the new object
            OpenFileDialog dialog = new OpenFileDialog();
            // The second entry allows any file, so the script need not end in .clu; its extension
            // is kept in the copy.
            dialog.Filter = "CLUScript file|*.clu|All files|*.*";
            dialog.Multiselect = false;
            // As in OnAddCluCtrl, cancelling the dialog ends the method after the control has been
            // added.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only the copy and load steps are inside this try; failures in EnforceSavedPpt,
                // CopySkeletonToSubFolder or AddCluCtrl above are not caught here.
                try
                {
                    string sExistingPath = dialog.FileName;
                    // Separate path and folder of user CLUScript file e.g.
                    // user C:\a\b\c.py --> C:\a\b + c
                    string existingFileName = System.IO.Path.GetFileName(sExistingPath);
                    string existingFileNameBase = System.IO.Path.GetFileNameWithoutExtension(existingFileName);
                    string existingFileExt = System.IO.Path.GetExtension(existingFileName);
                    string existingFileFolder = System.IO.Path.GetDirectoryName(sExistingPath);
                    // For C:\scripts\demo.clu this gives base name "demo" and companion folder
                    // C:\scripts\demo, which is copied only if it exists.
                    string existingFileSubFolder = System.IO.Path.Combine(existingFileFolder, existingFileNameBase);

                    // Update these with values associated with destination
                    string sFileName = existingFileName;
                    string sFileSubFolderName = existingFileNameBase;
                    // The destination keeps the source names, so C:\scripts\demo.clu becomes
                    // outputFolder\demo.clu with companion folder outputFolder\demo.
                    string destPath = System.IO.Path.Combine(outputFolder, sFileName);
                    string destSubFolder = System.IO.Path.Combine(outputFolder, sFileSubFolderName);

                    // The destination subfolder is created even when the source has no companion
                    // folder.
                    if (!System.IO.Directory.Exists(destSubFolder))
                        System.IO.Directory.CreateDirectory(destSubFolder);

                    // Now, do don't copy if already the dest
                    if (destPath != sExistingPath)
                    {
                        // Copy over template clx file
                        System.IO.File.Copy(sExistingPath, destPath, true);

                        // Now copy over files
                        if (System.IO.Directory.Exists(existingFileSubFolder))
                            CopyDirectory(existingFileSubFolder, destSubFolder, true);
                    }

                    // Set value
                    cluObj.CLUFilename = destPath;
                    // Verb 1 is run after CLUFilename is set so the control loads the copied
                    // script.
                    olobj.OLEFormat.DoVerb(1);
                }
                catch (Exception exc)
                {
                    // The exception text is shown before the new control is removed.
                    MessageBox.Show(String.Format("Error creating CluViz object:\n\n{0}", exc.ToString()));
                    // The shape is deleted so a failed load does not leave an unconfigured control
                    // on the slide.
                    olobj.Delete();
                }
            }
        }

        // Create ole object and set path to current active presentation
        public Microsoft.Office.Interop.PowerPoint.Shape AddCluCtrl()
        {
            // Add a CluViz activeX Object
            Microsoft.Office.Interop.PowerPoint.Shape olobj = Globals.ThisAddIn.Application.ActivePresentation.Application.ActiveWindow.Selection.SlideRange.Shapes.AddOLEObject(50, 50, 800, 400, "CLUVIZX.CLUVizXCtrl.1");

            // The control must be cast to the CLUViz interface before DispSetMainPath can be
            // called on it.
            CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)olobj.OLEFormat.Object; // Must be explicitly declared as a CLUVizXCtrl object

            // Set path to folder where clx file is, plus associated folder with same name
            cluObj.DispSetMainPath(Globals.ThisAddIn.Application.ActivePresentation.Path);

            // The caller receives the shape itself, whose OLEFormat gives access to the control.
            return olobj;
        }

        /// <summary>
        /// Applies the check to the active presentation.
        /// </summary>
        public static bool EnforceSavedPpt()
        {
            return EnforceSavedPpt(Globals.ThisAddIn.Application.ActivePresentation);
        }

        /// <summary>
        /// A presentation that has never been saved has an empty Path. Returns false when the user
        /// declines either prompt, and callers then abort without adding anything.
        /// </summary>
        public static bool EnforceSavedPpt(Microsoft.Office.Interop.PowerPoint.Presentation ppt)
        {
            // First, check whether the presentation has been saved. If not, prompt the
            // user to save, etc.
            if (ppt.Path.Length == 0)
            {
                // The user is asked only when the presentation has no path yet.
                if (MessageBox.Show("You need to save the presentation before adding a CluViz object.\nDo you want to save the presentation now?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Default to ppt extension
                    SaveFileDialog sfd = new SaveFileDialog();
                    // Suggests a .pptx name; the filter also accepts .ppt or any file.
                    sfd.FileName = "CluSlide.pptx";
                    sfd.Filter = "Powerpoint|*.ppt;*.pptx|All files|*.*";
                    sfd.OverwritePrompt = true;
                    sfd.Title = "Please select a location to save the presentation";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Saves in the default format. The third argument, msoTrue, embeds
                        // TrueType fonts, and after saving the presentation's Path is that file's
                        // folder.
                        ppt.SaveAs(sfd.FileName, PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTrue);
                    }
                    else
                    {
                        // Cancelling the file dialog counts the same as answering No.
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Reached at once when the presentation already has a path, or after a successful
            // SaveAs.
            return true;
        }

        // Copies the skeleton folder to a folder next to the presentation, named after it, and
        // returns the full path to the output folder.
        public static string CopySkeletonToSubFolder()
        {
            // Uses the active presentation, which the callers have already checked with
            // EnforceSavedPpt.
            return CopySkeletonToSubFolder(Globals.ThisAddIn.Application.ActivePresentation);
        }

        /// <summary>
        /// Copies a folder tree without replacing any file that already exists at the target.
        /// Repeated calls therefore keep earlier edits, such as the option changes made to a
        /// script.
        /// </summary>
        public static void CopyDirectory(string sSrcDirName, string sTrgDirName, bool bCopySubDirs)
        {
            // Get the subdirectories for the specified directory.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sSrcDirName);

            // A missing source is reported twice, once in a message box and once as an exception
            // the caller must handle.
            if (!dir.Exists)
            {
                MessageBox.Show("Source: CluSkeleton path was not found: " + sSrcDirName);
                throw new System.IO.DirectoryNotFoundException(
                    "CLUViz directory could not be found: "
                    + sSrcDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!System.IO.Directory.Exists(sTrgDirName))
            {
                // The target is created first so the file copies below have a folder to land in.
                System.IO.Directory.CreateDirectory(sTrgDirName);
            }

            // Get the files in the directory and copy them to the new location.
            System.IO.FileInfo[] files = dir.GetFiles();
            foreach (System.IO.FileInfo fileInfo in files)
            {
                // Each file keeps its name and is placed directly in the target folder.
                string temppath = System.IO.Path.Combine(sTrgDirName, fileInfo.Name);
                // Don't overwrite main clu template
                if (!System.IO.File.Exists(temppath))
                    fileInfo.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (bCopySubDirs)
            {
                // Subfolders are handled only when bCopySubDirs is true, and the flag is passed
                // down so the whole tree is copied.
                System.IO.DirectoryInfo[] dirs = dir.GetDirectories();
                foreach (System.IO.DirectoryInfo dirInfo in dirs)
                {
                    string temppath = System.IO.Path.Combine(sTrgDirName, dirInfo.Name);
                    // Each subfolder is copied into a same-named folder under the target; the
                    // recursion ends at folders that have no subfolders.
                    CopyDirectory(dirInfo.FullName, temppath, bCopySubDirs);
                }
            }
        }

        /// <summary>
        /// Returns the output folder path even when every skeleton file was already present.
        /// </summary>
        public static string CopySkeletonToSubFolder(Microsoft.Office.Interop.PowerPoint.Presentation ppt)
        {
            string sSkelPath = Globals.ThisAddIn.GetCluSkelPath();
            // Place output folder in same directory as pptx, with the same base file name
            string outputFolder = ppt.Path;
            // For a presentation C:\talks\Demo.pptx, Path is C:\talks and the output folder is
            // C:\talks\Demo.
            outputFolder += "\\" + System.IO.Path.GetFileNameWithoutExtension(ppt.FullName);

            // Subfolders are included, so the _global folder with the skeleton scripts is copied
            // as well.
            CopyDirectory(sSkelPath, outputFolder, true);

            return outputFolder;
        }

        private void but_addTrix_Click(object sender, RibbonControlEventArgs e)
        {
        }

        /// <summary>
        /// Unlike the other option handlers, this one rewrites and reloads every selected CluViz
        /// shape, not just the first one.
        /// </summary>
        private void checkBox_Rotate_Click(object sender, RibbonControlEventArgs e)
        {
            // The check state is read from the sender, so this handler belongs to a ribbon check
            // box.
            RibbonCheckBox c = (RibbonCheckBox)sender;

            // First, get the current slide
            Slide currentSlide = (Slide)Globals.ThisAddIn.Application.ActiveWindow.View.Slide;
            if (currentSlide != null)
            {
                // Next, the current selection
                Selection currentSelection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
                if (currentSelection.ShapeRange != null)
                {
                    // Iterate selected shapes
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shapeToCheck in currentSelection.ShapeRange)
                    {
                        // Determine whether or not it is a CLUViz object
                        if (shapeToCheck.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                        {
                            CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)shapeToCheck.OLEFormat.Object;

                            string mainPath = cluObj.DispGetMainPath();
                            string cluFilename = cluObj.CLUFilename;
                            // Path.Combine returns the second path unchanged when it is absolute,
                            // so a CLUFilename holding a full path, as set by both insert
                            // commands, is used as is.
                            string activeFile = Path.Combine(mainPath, cluFilename);

                            // Append to main CLU without checks to make sure it doesn't already exist -- last should win.
                            
                            File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bAnimRot\s*=\s*)(\w+)(\s*;.*)", @"${1}" + (c.Checked).ToString().ToLower() + @"$3"));
                            
                            // Each shape is reloaded right after its own file is written, so it
                            // shows the new value.
                            shapeToCheck.OLEFormat.DoVerb(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true with the script path of the first CluViz shape in the selection, or false
        /// with an empty path, in which case the handlers do nothing.
        /// </summary>
        private bool GetSelectedCluPath(out string sPath)
        {
            // The out value is set first so it is defined on every return path.
            sPath = "";
            // First, get the current slide
            Slide currentSlide = (Slide)Globals.ThisAddIn.Application.ActiveWindow.View.Slide;
            if (currentSlide != null)
            {
                // Next, the current selection
                Selection currentSelection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
                if (currentSelection.ShapeRange != null)
                {
                    // Iterate selected shapes
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shapeToCheck in currentSelection.ShapeRange)
                    {
                        // Determine whether or not it is a CLUViz object
                        if (shapeToCheck.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                        {
                            CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)shapeToCheck.OLEFormat.Object;

                            string mainPath = cluObj.DispGetMainPath();
                            string cluFilename = cluObj.CLUFilename;
                            // Combined the same way as in checkBox_Rotate: an absolute CLUFilename
                            // replaces the main path.
                            sPath = Path.Combine(mainPath, cluFilename);
                            // Any later CluViz shapes in the selection are ignored.
                            return true;
                        }
                    }
                }
            }

            // Reached when there is no slide, no shape range, or no CluViz object among the
            // selected shapes.
            return false;
        }

        // Activates the first CluViz object in the current selection
        private void ActivateSelectedCluObj()
        {
            // First, get the current slide
            Slide currentSlide = (Slide)Globals.ThisAddIn.Application.ActiveWindow.View.Slide;
            if (currentSlide != null)
            {
                // Next, the current selection
                Selection currentSelection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
                if (currentSelection.ShapeRange != null)
                {
                    // Iterate selected shapes
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shapeToCheck in currentSelection.ShapeRange)
                    {
                        // Determine whether or not it is a CLUViz object
                        if (shapeToCheck.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                        {
                            // Verb 1 makes the control reload its script, so changes just written
                            // to the file take effect.
                            shapeToCheck.OLEFormat.DoVerb(1);
                            // Only the first CluViz shape is reactivated, which is the same shape
                            // GetSelectedCluPath chose.
                            break;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Sets the two script flags that pick which views are shown.
        /// </summary>
        private void dropDown_ViewSelection_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                string depthVal;
                string imageVal;
                depthVal = "true";
                imageVal = "true"; // default

                // The labels are matched exactly; any other label keeps both flags true, the same
                // as "Image and depth".
                if (dropDown.SelectedItem.Label == "Image and depth")
                {
                    depthVal = "true";
                    imageVal = "true";
                }
                else if (dropDown.SelectedItem.Label == "Depth")
                {
                    depthVal = "true";
                    imageVal = "false";
                }
                else if (dropDown.SelectedItem.Label == "Image")
                {
                    depthVal = "false";
                    imageVal = "true";
                }

                // The replacement keeps group 1 (name, equals sign) and group 3 (semicolon and the
                // rest of the line), and drops only the old value in group 2. "${1}" is braced so
                // the digits of a new value cannot be read as part of the group number.
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bShowView_Depth\s*=\s*)(\w+)(\s*;.*)", @"${1}" + depthVal + @"$3"));
                // The file is read again here, so this edit starts from the text the line above
                // wrote.
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bShowView_Image\s*=\s*)(\w+)(\s*;.*)", @"${1}" + imageVal + @"$3"));

                // Reloading after both writes shows both flags at once.
                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Bool.ToString gives "True" or "False", so ToLower makes the lowercase literal that the
        /// pattern's \w+ matched before.
        /// </summary>
        private void checkBox_VidAutostart_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            if (checkBox == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bAnimPlay\s*=\s*)(\w+)(\s*;.*)", @"${1}" + checkBox.Checked.ToString().ToLower() + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Same single-flag pattern as checkBox_VidAutostart_Click, applied to bEnableLogo.
        /// </summary>
        private void checkBox_CluLogo_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            if (checkBox == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bEnableLogo\s*=\s*)(\w+)(\s*;.*)", @"${1}" + checkBox.Checked.ToString().ToLower() + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        
        /// <summary>
        /// Same single-flag pattern, applied to bShowBut_Paint.
        /// </summary>
        private void checkBox_PaintType_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            if (checkBox == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bShowBut_Paint\s*=\s*)(\w+)(\s*;.*)", @"${1}" + checkBox.Checked.ToString().ToLower() + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Same single-flag pattern, applied to bShowBut_EnableAnim.
        /// </summary>
        private void checkBox_ShowAnimBut_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            if (checkBox == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bShowBut_EnableAnim\s*=\s*)(\w+)(\s*;.*)", @"${1}" + checkBox.Checked.ToString().ToLower() + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Same single-flag pattern, applied to bShowSlider_DefocusGrad.
        /// </summary>
        private void checkBox_ShowSlider_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            if (checkBox == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(bShowSlider_DefocusGrad\s*=\s*)(\w+)(\s*;.*)", @"${1}" + checkBox.Checked.ToString().ToLower() + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// All four borders are rewritten whichever box changed, and boxes that do not parse keep
        /// their current value through the "$2" that CropValue returns.
        /// </summary>
        private void editBox_Crop_TextChanged(object sender, RibbonControlEventArgs e)
        {
            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                // The number patterns need a decimal point, such as "0.0", so each border is
                // written in that form by CropValue and later edits still match it.
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dBorderTop\s*=\s*)(\d+\.\d+)(\s*;.*)", @"${1}" + CropValue(Globals.Ribbons.Ribbon2.editBox_CropTop.Text) + @"$3"));
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dBorderRight\s*=\s*)(\d+\.\d+)(\s*;.*)", @"${1}" + CropValue(Globals.Ribbons.Ribbon2.editBox_CropRight.Text) + @"$3"));
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dBorderBottom\s*=\s*)(\d+\.\d+)(\s*;.*)", @"${1}" + CropValue(Globals.Ribbons.Ribbon2.editBox_CropBottom.Text) + @"$3"));
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dBorderLeft\s*=\s*)(\d+\.\d+)(\s*;.*)", @"${1}" + CropValue(Globals.Ribbons.Ribbon2.editBox_CropLeft.Text) + @"$3"));

                ActivateSelectedCluObj();
            }

        }

        /// <summary>
        /// A crop border as the script holds it: "5" gives "5.0" and ".25" gives "0.25". Text that
        /// is no plain decimal number, such as an empty box, gives "$2", which keeps the number
        /// already in the script.
        /// </summary>
        private static string CropValue(string text)
        {
            double value;
            // AllowDecimalPoint alone rejects signs, spaces and thousands separators. So "-1" or "
            // 5" keep the old value, while "12.125" is written as "12.125".
            return double.TryParse(text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value) ? value.ToString("0.0##############", System.Globalization.CultureInfo.InvariantCulture) : "$2";
        }

        /// <summary>
        /// The label is written verbatim, and the pattern matches only digits, a point, then
        /// digits, so labels need that form, such as "1.0", for later changes to match again.
        /// </summary>
        private void dropDown_Brightness_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dBrightness\s*=\s*)(\d+\.\d+)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// The degree sign is stripped, so "180°" writes 180; the pattern matches whole numbers
        /// only.
        /// </summary>
        private void dropDown_FlipZ_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dImgRotDeg\s*=\s*)(\d+)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label.Replace(@"°", "") + @"$3"));

                ActivateSelectedCluObj();
            }

        }

        /// <summary>
        /// Same as dropDown_FlipZ_SelectionChanged, but it writes dViewAngle, so "45°" becomes 45.
        /// </summary>
        private void dropDown_CamViewAngle_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dViewAngle\s*=\s*)(\d+)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label.Replace(@"°", "") + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Maps each label to a quoted script word; any other label returns before the file is
        /// touched or the control reloaded.
        /// </summary>
        private void dropDown_InitPaintType_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                string paintStr;
                if (dropDown.SelectedItem.Label == "Image")
                    paintStr = "\"image\"";
                else if (dropDown.SelectedItem.Label == "Topographic")
                    paintStr = "\"topo\"";
                else if (dropDown.SelectedItem.Label == "Mixed image and topographic")
                    paintStr = "\"mix\"";
                else if (dropDown.SelectedItem.Label == "Texture with topography")
                    paintStr = "\"topotex\"";
                else
                    return;

                // The value group includes its quotes, and the doubled quotes in the verbatim
                // pattern match a single '"', so "\"mix\"" replaces e.g. "image" together with its
                // quotes.
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(sPaintType\s*=\s*)(""\w+"")(\s*;.*)", @"${1}" + paintStr + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// The pattern takes an optional minus sign but needs a decimal point, so labels such as
        /// "-0.5" keep later changes matching.
        /// </summary>
        private void dropDown_MixOffset_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dPaintSplitAlign\s*=\s*)(-?\d+\.\d+)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Integer or decimal values, with an optional sign, both match, so a label "2" or "0.5"
        /// replaces dObjectScale and stays matchable.
        /// </summary>
        private void dropDown_ScaleZ_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dObjectScale\s*=\s*)(-?\d+\.?\d*)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Same value pattern as dropDown_ScaleZ_SelectionChanged, applied to dObjectWidth.
        /// </summary>
        private void dropDown_ScaleXY_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dObjectWidth\s*=\s*)(-?\d+\.?\d*)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label + @"$3"));

                ActivateSelectedCluObj();
            }

        }

        /// <summary>
        /// Same value pattern, applied to dDepthMax.
        /// </summary>
        private void dropDown_CropFG_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dDepthMax\s*=\s*)(-?\d+\.?\d*)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Same value pattern, applied to dDepthMin.
        /// </summary>
        private void dropDown_CropBG_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dDepthMin\s*=\s*)(-?\d+\.?\d*)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Rewrites only the fourth number on the "[dX2, dY2, dZ2, dA2] = [...]" line; the first
        /// three must be single digits for the line to match.
        /// </summary>
        private void dropDown_InitRotX_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                // For "[dX2, dY2, dZ2, dA2] = [1, 0, 0, 30];" and label "45°", group 1 ends at "0,
                // " and the line becomes "[1, 0, 0, 45];".
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(\[\s*dX2\s*,\s*dY2\s*,\s*dZ2\s*,\s*dA2\s*\]\s*=\s*\[\d\s*,\s*\d\s*,\s*\d\s*,\s*)(-?\d+)(\s*\]\s*;.*)", @"${1}" + dropDown.SelectedItem.Label.Replace(@"°", "") + @"$3"));

                ActivateSelectedCluObj();
            }

        }

        /// <summary>
        /// Same as dropDown_InitRotX_SelectionChanged, but it edits the dX1…dA1 line.
        /// </summary>
        private void dropDown_InitRotY_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(\[\s*dX1\s*,\s*dY1\s*,\s*dZ1\s*,\s*dA1\s*\]\s*=\s*\[\d\s*,\s*\d\s*,\s*\d\s*,\s*)(-?\d+)(\s*\]\s*;.*)", @"${1}" + dropDown.SelectedItem.Label.Replace(@"°", "") + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Writes 1 for the chosen axis and 0 for the other two; a label other than X, Y or Z
        /// writes all zeros.
        /// </summary>
        private void dropDown_RotationAxis_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                string xVal;
                string yVal;
                string zVal;
                xVal = "0";
                yVal = "0";
                zVal = "0";

                if (dropDown.SelectedItem.Label == "X")
                    xVal = "1";
                else if (dropDown.SelectedItem.Label == "Y")
                    yVal = "1";
                else if (dropDown.SelectedItem.Label == "Z")
                    zVal = "1";

                // Groups 2, 4 and 6 hold the three axis values, each 1, 0 or empty, and group 7
                // keeps the fourth value. For "Y" the line becomes "[0, 1, 0, a];", and a space
                // before "]" stops the match.
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(\[\s*dAX1\s*,\s*dAY1\s*,\s*dAZ1\s*,\s*dAA1\s*\]\s*=\s*\[)([10]?)(\s*,\s*)([10]?)(\s*,\s*)([10]?)(\s*,\s*[10]?\];.*)", @"${1}" + xVal + @"${3}" + yVal + @"${5}" + zVal + @"${7}"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// The degree sign is stripped, and integer or decimal values with an optional sign match.
        /// </summary>
        private void dropDown_RotationSpeed_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dDegPerSec\s*=\s*)(-?\d+\.?\d*)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label.Replace(@"°", "") + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Same as dropDown_RotationSpeed_SelectionChanged, applied to dMaxDeg.
        /// </summary>
        private void dropDown_DegMaxRot_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonDropDown dropDown = (RibbonDropDown)sender;
            if (dropDown == null)
                return;

            string activeFile;
            if (GetSelectedCluPath(out activeFile))
            {
                File.WriteAllText(activeFile, Regex.Replace(File.ReadAllText(activeFile), @"(dMaxDeg\s*=\s*)(-?\d+\.?\d*)(\s*;.*)", @"${1}" + dropDown.SelectedItem.Label.Replace(@"°", "") + @"$3"));

                ActivateSelectedCluObj();
            }
        }

        /// <summary>
        /// Reloads the first selected CluViz control without changing its script.
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            ActivateSelectedCluObj();
        }


    }
}
