/*
 * Ties PowerPoint events to the _DCLUVizX ActiveX controls on slides, keeping each control's
 * script (.clx) file and its same-named companion folder inside a resource folder named after the
 * presentation. InternalStartup registers ThisAddIn_Startup, which subscribes five application
 * handlers. Opening a presentation or starting a slide show sets every control's main path to the
 * presentation folder and then runs DoConsistencyCheck. Adding a slide copies each control's
 * script and folder into this presentation's resource folder, and closing offers a save before the
 * same check. Changing the selection gives a control a fresh id if that id is already used, then
 * copies settings parsed from its script into Ribbon2, reached through Globals.
 */
namespace PowerPointAddIn1
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using Microsoft.Office.Core;
    using Microsoft.Office.Tools;

    using Microsoft.Office.Interop.PowerPoint;
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;


    public partial class ThisAddIn
    {

        /// <summary>
        /// Appends "\CluSkel" to the path from GetRuntimeScriptPath with no trailing separator, so
        /// a caller must add one before joining a file name to it.
        /// </summary>
        public string GetCluSkelPath()
        {
            return Rx.Net.Path.GetRuntimeScriptPath() + "\\CluSkel";
        }
        /// <summary>
        /// Check whether all .clx files in the presentation's resource folder are referenced by slides.
        /// Warns about referenced files that are missing and deletes unreferenced files together with their folders.
        /// </summary>
        /// <param name="pptPrs"></param>
        public void DoConsistencyCheck(Presentation pptPrs)
        {

		    // The resource folder is "<presentation folder>\<presentation name without
		    // extension>\". For C:\Talks\Demo.pptx this gives C:\Talks\Demo\. The trailing
		    // backslash lets both plain concatenation and Path.Combine append file names further
		    // down.
		    string sSkelFolder     =  pptPrs.Path+"\\" + System.IO.Path.GetFileNameWithoutExtension(pptPrs.Name)+"\\";

            // With no resource folder there is nothing to compare or delete, so the method returns
            // here in every case. The warning appears only when a CluScript folder is also absent
            // beside the presentation.
            if (!System.IO.Directory.Exists(sSkelFolder))
            {
                if (!System.IO.Directory.Exists(pptPrs.Path + "\\CluScript\\")) // display warning in the case when no CluScript dir rsp. files are included 
                {
                     System.Windows.Forms.MessageBox.Show("CluViz PowerPoint resource directory not found which is needed for CluViz visualizations. Are you missing the directory \""+ sSkelFolder +"\" containing dependencies? The folder must have the same name as the presentation and has to be moved together with the presentation into the same folder as the presentation.","Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                 return;
            }

            System.IO.DirectoryInfo sSkelFolderDir = new System.IO.DirectoryInfo(sSkelFolder);

            // Names are compared ignoring case, the same way Windows resolves file names, so a
            // control's reference still matches a file whose name differs only in case.
            HashSet<string> sFileListComp = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // GetFiles lists only the folder's top-level files. Companion subfolders are not
            // scanned here and are handled only through their script's name.
            foreach (System.IO.FileInfo fFileTemp in sSkelFolderDir.GetFiles())
            {
                // Only files whose whole names fit the 3d_{…}.clx pattern are candidates for
                // deletion; other files in the folder, such as backup copies, are never touched.
                if (System.Text.RegularExpressions.Regex.IsMatch(fFileTemp.Name, @"^3d_{[\w-]+}\.clx$"))
                {
                    // File names within one folder are unique, so each Add stores a new entry.
                    // After the slide scan, the set holds exactly the candidates no control
                    // referenced.
                    sFileListComp.Add(fFileTemp.Name);
                }
            }

            // Every shape on every slide is visited. Each referenced name found in the set is
            // removed, so whatever remains after both loops counts as unreferenced.
            foreach ( PowerPoint.Slide slide in pptPrs.Slides)
            {
                foreach( Shape shape in slide.Shapes)
                {

                    // The && chain short-circuits, so OLEFormat.Object is read only when the shape
                    // is an OLE control with a format. The is test guarantees that the cast below
                    // cannot throw.
                    if (shape.Type == MsoShapeType.msoOLEControlObject && shape.OLEFormat != null && shape.OLEFormat.Object != null && shape.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                    {
                        CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)shape.OLEFormat.Object;

                        // String comparison
                        string sFileName = System.IO.Path.GetFileName(cluObj.CLUFilename);                    
                        
                        // This is a substring test rather than an extension check. Only the bare
                        // file name taken from CLUFilename is compared against the set; its folder
                        // part is ignored.
                        if (sFileName.Contains(".clx"))
                        {
                            // A match is removed from the set, which keeps that file from being
                            // deleted in the final loop.
                            if (sFileListComp.Contains(sFileName))
                            {	
							     sFileListComp.Remove(sFileName);
							}
							else
                            {
							    // One message box appears for each control whose referenced name
							    // is not in the set, either because the file is missing or because
							    // its name does not fit the 3d_{…}.clx pattern.
							    System.Windows.Forms.MessageBox.Show("Error - found referenced 3D Object in slide with missing .clx configuration file. CluViz visualization may not work.");
							}
						}
                    }
                }
            }
			// Delete unused files in skelfolder
            foreach (string sFileTemp in sFileListComp)
            {
                // Each unreferenced script is deleted together with its same-named folder,
                // recursively, where that folder exists.
                System.IO.File.Delete(System.IO.Path.Combine(sSkelFolder, sFileTemp));
			    // The companion folder carries the script's name without ".clx". For example,
			    // 3d_{abc}.clx maps to <resource folder>\3d_{abc}, and the true flag below deletes
			    // its contents too.
			    string sFolderName    =  System.IO.Path.Combine(sSkelFolder, System.IO.Path.GetFileNameWithoutExtension(sFileTemp));

                // Directory.Delete throws DirectoryNotFoundException for a missing path, so the
                // existence check keeps scripts that have no folder from aborting the loop partway
                // through.
                if (System.IO.Directory.Exists(sFolderName))
                    System.IO.Directory.Delete(sFolderName, true);
            }
        }

        /// <summary>
        /// When we first open a presentation, if SetMainPath has not been executed anywhere on script,
        /// the mainpath is by default the folder from where the script was executed. We change it here 
        /// for the presentation's path.
        /// 
        /// This is used in the open and slide show event handlers.
        /// </summary>
        /// <param name="pptPrs"></param>
        public void SetMainPathToAllCluObjects(PowerPoint.Presentation pptPrs)
        {

            //==============================================================
            // Check skeleton dependencies (optionally useful)
            //==============================================================

            bool bIncludesSkel = false; // Set when a slide holds a CluViz control, which needs the skeleton
            foreach (PowerPoint.Slide slide in pptPrs.Slides)
            {
                foreach (Shape shape in slide.Shapes)
                {

                    // OLEFormat.Object is not null-checked separately here. The is test yields
                    // false for null, so such shapes are skipped the same way.
                    if (shape.Type == MsoShapeType.msoOLEControlObject && shape.OLEFormat != null && shape.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                    {
                        bIncludesSkel = true;
                        CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)shape.OLEFormat.Object;
                        // This runs for every matching control, including several on one slide,
                        // before any consistency check.
                        cluObj.DispSetMainPath(pptPrs.Path);
                    }
                }
            }
			// The check and its possible deletions run only when at least one control was found,
			// so plain presentations never see the missing-folder warning.
			if (bIncludesSkel)
			{
                DoConsistencyCheck(pptPrs);
			}
        }



        // NEW SLIDE

        private void Application_PresentationNewSlide(Microsoft.Office.Interop.PowerPoint.Slide Sld)
        {
            // Only the shapes of the newly added slide are examined. Each matching control has its
            // script and companion folder brought into this presentation's resource folder.
            foreach (Shape shape in Sld.Shapes)
            {
                // Only OLE control shapes can host the control. Other shapes are skipped before
                // OLEFormat is touched.
                if (shape.Type == MsoShapeType.msoOLEControlObject)
                {
                    if (shape.OLEFormat != null && shape.OLEFormat.Object != null && shape.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                    {
                        CLUVizXLib._DCLUVizX cluObj = (CLUVizXLib._DCLUVizX)shape.OLEFormat.Object;

                        string sCluFileSrc = cluObj.CLUFilename;
                        string[] paths = sCluFileSrc.Split(new string[] { "\\" }, StringSplitOptions.None);
                        string sCluFileName = paths[2];

                        // A slide's Parent is the presentation that holds it, which here is the
                        // target of the copy.
                        PowerPoint.Presentation pptPrs = (PowerPoint.Presentation)Sld.Parent;
                        // EnforceSavedPpt runs before FullName and Path are read below, so those
                        // reads see whatever state it leaves the presentation in.
                        Ribbon2.EnforceSavedPpt(pptPrs);

                        // FullName includes the file name. Dropping the extension gives the
                        // resource folder name, for example "Talk" for Talk.pptx.
                        string sPptFileName = System.IO.Path.GetFileNameWithoutExtension(pptPrs.FullName);
                        string sPptPath = pptPrs.Path;
                        // When no file name can be taken, the source folder name is reused. This
                        // makes the comparison below equal, so nothing is copied and only
                        // CLUFilename is rewritten.
                        if (sPptFileName.Equals(""))
                        {
                            sPptFileName = paths[1];
                        }

                        // The control is pointed at the same script name inside this
                        // presentation's resource folder. For example, ".\Demo\3d_{abc}.clx"
                        // becomes ".\Talk\3d_{abc}.clx".
                        cluObj.CLUFilename = ".\\" + sPptFileName + "\\" + sCluFileName;

                        // Copying is needed only when the slide came from another presentation's
                        // folder. If the names are equal, the files are already in place.
                        if (!paths[1].Equals(sPptFileName))
                        {
                            // Presentation folder differs from the source folder, copy the skeleton and the script files
                            Ribbon2.CopySkeletonToSubFolder(pptPrs);

                            // The old main path must be read before DispSetMainPath overwrites it,
                            // because it is the base for locating the source script and folder
                            // below.
                            string sMainPath = cluObj.DispGetMainPath();
                            cluObj.DispSetMainPath(sPptPath);

                            // Combining with a path that starts with ".\" keeps the dot segment.
                            // For example, "C:\Src" + "..\Demo\…" is not produced; the result is
                            // "C:\Src\.\Demo\3d_{abc}.clx", which Windows resolves normally.
                            string sCluScriptSrc = System.IO.Path.Combine(sMainPath, sCluFileSrc);
                            string sCluScriptTrg = System.IO.Path.Combine(sPptPath, cluObj.CLUFilename);
                            // The true flag overwrites a script already present in the target
                            // folder, so the target always ends up matching the source.
                            System.IO.File.Copy(sCluScriptSrc, sCluScriptTrg, true);

                            // Both companion folders are named after the script without ".clx":
                            // "<old main path>\<source folder>\3d_{abc}" and "<presentation
                            // folder>\<presentation name>\3d_{abc}".
                            string sSrcDir = sMainPath + "\\" + paths[1] + "\\" + System.IO.Path.GetFileNameWithoutExtension(sCluFileName);
                            string sTargetDir = sPptPath + "\\" + sPptFileName + "\\" + System.IO.Path.GetFileNameWithoutExtension(sCluFileName);

                            DirectoryInfo myDirInf = new DirectoryInfo(sSrcDir);
                            // A missing source folder throws DirectoryNotFoundException. By then
                            // the script has already been copied and CLUFilename already changed.
                            if (!myDirInf.Exists)
                                throw new DirectoryNotFoundException("CLUViz directory could not be found: " + sSrcDir);
                            // CreateDirectory also creates any missing parent folders, so the
                            // resource folder itself appears here if it did not exist yet.
                            if (!System.IO.Directory.Exists(sTargetDir))
                                System.IO.Directory.CreateDirectory(sTargetDir);

                            // Only the top-level files of the source folder are copied. Subfolders
                            // are not recursed into.
                            FileInfo[] rgFileInfo = myDirInf.GetFiles();
                            foreach (FileInfo myFile in rgFileInfo)
                            {
                                string temppath = System.IO.Path.Combine(sTargetDir, myFile.Name);
                                // Files already in the target are kept as they are. Without this
                                // check, CopyTo with overwrite false would throw IOException on
                                // them.
                                if (!System.IO.File.Exists(temppath))
                                    myFile.CopyTo(temppath, false);
                            }
                        }
                    }
                }
            }
        }

        // OPEN PRESENTATION


        private void Application_PresentationOpen(PowerPoint.Presentation pptPrs)
        {
            // Opening a presentation re-bases all of its controls and may prune unreferenced
            // scripts from its resource folder.
            SetMainPathToAllCluObjects(pptPrs);
        }



        private void Application_SlideShowBegin(PowerPoint.SlideShowWindow Wnd)
        {
            // The handler does not read the window's presentation. It uses the application's
            // ActivePresentation instead, which is then re-based and checked just like on open.
            SetMainPathToAllCluObjects(Application.ActivePresentation);
        }






        // SAVE
        private void Application_PresentationBeforeClose(PowerPoint.Presentation pptPrs, ref bool bCancel)
        {
            // Cleared first so that every early return lets the close go ahead unless a branch
            // below sets it to true.
            bCancel = false;

            // The prompt appears only when there are unsaved changes. A presentation that is
            // already saved goes straight to the control scan.
            if (pptPrs.Saved == Microsoft.Office.Core.MsoTriState.msoFalse)
            {
                // Create the MessageBox
                DialogResult result = MessageBox.Show("Do you want to save changes?", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Marking the presentation saved makes PowerPoint close it without asking again
                // and discards the changes. Returning here also skips the consistency check.
                if (result == DialogResult.No)
                {
                    // No saving
                    pptPrs.Saved = MsoTriState.msoTrue;
                    return;
                }
                else if (result != DialogResult.Yes)
                {
                    // Stop action
                    bCancel = true;
                    // Any answer other than Yes or No, such as Cancel or closing the box, sets
                    // bCancel so the presentation stays open.
                    return;
                }

                //
                // Otherwise save, the try and force saving if unsaved
                //
                if (pptPrs.Path.Length == 0)
                {
                    // A presentation that was never saved has an empty Path, so the user picks a
                    // location, with "CluSlide.pptx" offered as the default name.
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.FileName = "CluSlide.pptx";
                    dlg.Filter = "Powerpoint|*.ppt;*.pptx|All files|*.*";
                    dlg.OverwritePrompt = true;
                    dlg.Title = "Please select a location to save the presentation";

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The third SaveAs argument is EmbedTrueTypeFonts, so fonts are embedded
                        // in the chosen file.
                        pptPrs.SaveAs(dlg.FileName, PowerPoint.PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTrue);
                    }
                    else
                    {
                        // Cancelling the dialog closes the presentation without saving, as if No
                        // had been chosen, and skips the check.
                        pptPrs.Saved = MsoTriState.msoTrue;
                        return;
                    }

                }
                else
                {
                    // An already-saved presentation is written back to its existing file.
                    pptPrs.Save();
                }
            }


            // Check CluViz files
            bool bIncludesSkel = false;
            // This scan runs after a save, or at once when nothing was unsaved. It only detects
            // controls and, unlike SetMainPathToAllCluObjects, does not change their main paths.
            foreach (PowerPoint.Slide slide in pptPrs.Slides)
            {
                foreach (Shape shape in slide.Shapes)
                {

                    if (shape.Type == MsoShapeType.msoOLEControlObject 
                        && shape.OLEFormat != null 
                        && shape.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                    {
                        bIncludesSkel = true;
                    }
                }
            }
            if (bIncludesSkel)
            {
                // Unreferenced scripts and their folders can therefore be deleted as the
                // presentation closes.
                DoConsistencyCheck(pptPrs);
            }
        }

        /// <summary>
        /// Both parameters are ref because, when a duplicate id is found, the selected shape is
        /// deleted and replaced. The caller then continues with the new control and shape.
        /// </summary>
        private void FixCluObjDuplication(ref CLUVizXLib._DCLUVizX  cluObj, ref Microsoft.Office.Interop.PowerPoint.Shape cluShape)
        {
            string cluFilepath = cluObj.CLUFilename;

            // The extension test is case-sensitive, so only names ending exactly in ".clx" are
            // checked for duplicate ids.
            if (System.IO.Path.GetExtension(cluFilepath) != ".clx")
            {
                return;
            }

			// Check if there exists an object with same uuid
			// Get invalid file name chars and escape them
            string invalid = new string(System.IO.Path.GetInvalidFileNameChars()) + "\\";
            // The escaped characters are placed inside a character class in the pattern below.
            invalid = System.Text.RegularExpressions.Regex.Escape(invalid);
            // Path separators are among the invalid file name characters (the backslash is added
            // where the system's list lacks it, as on Mono), so group 1 cannot cross a folder
            // boundary. For ".\Demo\3d_{abc}.clx", group 0 is the bare name
            // "3d_{abc}.clx", group 1 is "3d_", group 2 is "{abc}" and group 3 is ".clx".
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"([^" + invalid + @"]+)(\{[\w-]+\})(\.clx)");
            // Group 2 is the braced id of the selected control, for example "{abc}". Every other
            // control's id is compared against it.
            string slideCluUUID = reg.Match(cluObj.CLUFilename).Groups[2].ToString();

			bool hasDuplicate = false;
            // Every open presentation is searched, so a control pasted from another open
            // presentation with the same id also counts as a duplicate.
            foreach (PowerPoint.Presentation pptPrs in Globals.ThisAddIn.Application.Presentations)
            {
                foreach (PowerPoint.Slide slide in pptPrs.Slides)
                {
					foreach (Shape shape in slide.Shapes)
					{
                        if (shape.Type == MsoShapeType.msoOLEControlObject && shape.OLEFormat != null)
                        {
						    // Reading OLEFormat.Object can throw for some OLE controls. Such a
						    // shape is skipped instead of aborting the whole scan.
						    try
						    {
							    var objFormat = shape.OLEFormat.Object;
						    }
						    catch (Exception)
						    {
							    continue;
						    }

                            if (shape.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                            {
							    CLUVizXLib._DCLUVizX slideCluObj = (CLUVizXLib._DCLUVizX)shape.OLEFormat.Object;
							    string sObjUUID = reg.Match(slideCluObj.CLUFilename).Groups[2].ToString();
							    // The selected shape is excluded by reference comparison so that
							    // it does not count as its own duplicate.
							    if (sObjUUID == slideCluUUID && shape != cluShape)
							    {
								    hasDuplicate = true;
								    // This break ends only the scan of the current slide's shapes.
								    // The outer loops continue, but hasDuplicate stays true.
								    break;
							    }
						    }
                        }
					}
				}
			}

			// Create a new CluFile(and Uuid)
			if (hasDuplicate)
            {

			
                // Obtain new CluFile
                System.Text.RegularExpressions.Match oldCluMatch = reg.Match(cluObj.CLUFilename);
                // Group 0 is the bare file name, for example "3d_{abc}.clx". It names the script
                // being copied and, without ".clx", the folder being copied.
                string oldCluMatchString = oldCluMatch.Groups[0].ToString();

                // The new files are placed in the active presentation's resource folder. The
                // trailing backslash lets names be appended directly.
                string sPrpPath =  Globals.ThisAddIn.Application.ActivePresentation.Path +  "\\" + System.IO.Path.GetFileNameWithoutExtension(Globals.ThisAddIn.Application.ActivePresentation.Name)+"\\";
			
                string newCluUUID = null;
                string newCluFileName = null;
                do
                {
                    // The new id is the last hyphen-separated block of a fresh GUID, wrapped in
                    // braces. For example, a GUID ending in "-1a2b3c4d5e6f" gives "{1a2b3c4d5e6f}"
                    // and the name "3d_{1a2b3c4d5e6f}.clx". The loop repeats until that file name
                    // is free.
                    newCluUUID = Guid.NewGuid().ToString();
                    newCluUUID = newCluUUID.Substring(newCluUUID.LastIndexOf("-") + 1);
                    newCluUUID = "{" + newCluUUID + "}";
                    newCluFileName = oldCluMatch.Groups[1].ToString() + newCluUUID + oldCluMatch.Groups[3].ToString();
                } while (System.IO.File.Exists(System.IO.Path.Combine(sPrpPath, newCluFileName)));

                string sCluScriptSrc = sPrpPath + oldCluMatchString;
                string sCluScriptTrg = sPrpPath + newCluFileName;

                // The old script is copied under the new name. The true flag overwrites any
                // existing file.
                System.IO.File.Copy(sCluScriptSrc, sCluScriptTrg, true);

                System.IO.FileInfo fInf = new System.IO.FileInfo(sCluScriptTrg);
                // The read-only flag is cleared so that WriteAllText below can rewrite the copy
                // even if the source was read-only.
                fInf.IsReadOnly = false;

                string sCluScriptText = System.IO.File.ReadAllText(sCluScriptTrg);
                // Every occurrence of the old id in the script text is replaced, for example
                // "{abc}" with "{1a2b3c4d5e6f}", so the copied script refers to its own data.
                sCluScriptText = sCluScriptText.Replace(slideCluUUID, newCluUUID);
                System.IO.File.WriteAllText(sCluScriptTrg, sCluScriptText);

                //========================================================================
                // Copy directory to new UUID
                //========================================================================
                DirectoryInfo sDirSrcInf = new DirectoryInfo(sPrpPath + System.IO.Path.GetFileNameWithoutExtension(oldCluMatchString));
                // Folder names follow the script names without ".clx", for example 3d_{abc}
                // becomes 3d_{1a2b3c4d5e6f}.
                DirectoryInfo sDirTrgInf = new DirectoryInfo(sPrpPath + System.IO.Path.GetFileNameWithoutExtension(newCluFileName));

                // A missing source folder throws after the new script has already been written.
                // The target folder is created when it is absent.
                if (sDirSrcInf.Exists == false)
                    throw new Exception("Src dir does not exist in auto copy for uuid unicity ;-)");
                if (sDirTrgInf.Exists == false)
                    sDirTrgInf.Create();

                // Only top-level files are copied. Names that contain the old id get the new one,
                // and the true flag overwrites existing targets.
                FileInfo[] rgFileInfo = sDirSrcInf.GetFiles();

                foreach (FileInfo myFile in rgFileInfo)
                {
                    string sname = myFile.Name;
                    if (sname.Contains(slideCluUUID))
                        sname = System.Text.RegularExpressions.Regex.Replace(sname, slideCluUUID, newCluUUID);

                    string temppath = System.IO.Path.Combine(sDirTrgInf.FullName, sname);
                    myFile.CopyTo(temppath, true);
                }



                //==============================================
                // Create new Ole object, change filename, and
                // place shape to top of old one
                //==============================================

                cluShape.Delete();
                // The old shape is deleted before AddCluCtrl creates the replacement.
                Microsoft.Office.Interop.PowerPoint.Shape sNewOleShape = Globals.Ribbons.Ribbon2.AddCluCtrl();
                CLUVizXLib._DCLUVizX sOleObj = (CLUVizXLib._DCLUVizX)sNewOleShape.OLEFormat.Object;

                // Set new file
                sOleObj.CLUFilename = sCluScriptTrg;
                // The caller's references are switched to the new shape and control. The old ones
                // refer to the deleted shape.
                cluShape = sNewOleShape;
                cluObj = sOleObj;
            }
        }

        private void Application_WindowSelectionChange(PowerPoint.Selection parSelection)
        {
            CLUVizXLib._DCLUVizX cluObj = null;
            Microsoft.Office.Interop.PowerPoint.Shape cluShape = null;

            // We use the whole selection, not just the current pick
            if (parSelection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                // Only the first control found among the selected shapes is handled. The rest of
                // the selection is ignored.
                foreach (PowerPoint.Shape shape in parSelection.ShapeRange)
                {
                    if (shape.Type == MsoShapeType.msoOLEControlObject && shape.OLEFormat.Object is CLUVizXLib._DCLUVizX)
                    {
                        cluObj = (CLUVizXLib._DCLUVizX)shape.OLEFormat.Object;
                        cluShape = shape;
                        break;
                    }
                }
            }

			// The duplicate fix runs first, so the main path and ribbon update apply to the
			// control that remains, which may be a replacement.
			if (cluObj != null)
            {
                // If same UUID has been copy and pasted
                FixCluObjDuplication(ref cluObj, ref cluShape);

                // Silently set open wp to mainpath
                string sOpnWpPath = Globals.ThisAddIn.Application.ActivePresentation.Path;
                // The control's main path is set to the active presentation's folder, so its
                // relative script path resolves there.
                cluObj.DispSetMainPath(sOpnWpPath);
                
                // The return keeps the ribbon groups visible, as set by UpdateRibbonFromCluObj.
                UpdateRibbonFromCluObj (cluObj);

				return;
            }

            // When no control is selected, all five setting groups are hidden.
            Globals.Ribbons.Ribbon2.group_Options.Visible = false;
            Globals.Ribbons.Ribbon2.group_ShownElements.Visible = false;
            Globals.Ribbons.Ribbon2.group_DepthViewProperties.Visible = false;
            Globals.Ribbons.Ribbon2.group_DepthViewRotations.Visible = false;
            Globals.Ribbons.Ribbon2.group_ImageProperties.Visible = false;
        }

        private void UpdateRibbonFromCluObj(CLUVizXLib._DCLUVizX cluObj)
        {
            string sPptPath = Globals.ThisAddIn.Application.ActivePresentation.Path;
            string sCluPath = cluObj.CLUFilename;
            // Path.Combine returns the second argument unchanged when it is rooted. The absolute
            // name set by FixCluObjDuplication is therefore read as is, while ".\Demo\…" is
            // resolved against the presentation folder.
            string sCluIndexPath = System.IO.Path.Combine(sPptPath, sCluPath);

            string sAllText ="";
            try
            {
               // Any read failure shows the path and the full exception, then returns, leaving the
               // ribbon groups as they were.
               sAllText = System.IO.File.ReadAllText(sCluIndexPath);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Error reading CluScript at '{0}'.\n\n{1}", sCluIndexPath, e.ToString()));
                return;
            }


            // Read file type from file
            string typ = "";
            // This picks up the first "// Filetype: name" marker. For example, "// Filetype :
            // trix" gives "trix", and only the word characters after the colon are captured.
            System.Text.RegularExpressions.Match typeMatch = System.Text.RegularExpressions.Regex.Match(sAllText, @"//\s*Filetype\s*:\s*(\w*)");
            if (typeMatch.Groups.Count > 0)
            {
                typ = typeMatch.Groups[1].ToString();
            }

            // select group
            if (String.Equals(typ, "trix", StringComparison.OrdinalIgnoreCase)
                || String.Equals(typ, "rx3d", StringComparison.OrdinalIgnoreCase))
            {
                    // Only the two 3D file types show and fill the groups. The match ignores case,
                    // so "TRIX" qualifies too.
                    UpdateRibbon_3d(sAllText);
            }
            else
			{
				// Any other or missing file type hides all five groups.
				Globals.Ribbons.Ribbon2.group_Options.Visible = false;
				Globals.Ribbons.Ribbon2.group_ShownElements.Visible = false;
				Globals.Ribbons.Ribbon2.group_DepthViewProperties.Visible = false;
				Globals.Ribbons.Ribbon2.group_DepthViewRotations.Visible = false;
				Globals.Ribbons.Ribbon2.group_ImageProperties.Visible = false;
	
            }
        }

        private void UpdateRibbon_3d(string sAllText)
        {

            // All five groups are shown first. Each block below then enables its own control only
            // when its setting is found in the script.
            Globals.Ribbons.Ribbon2.group_Options.Visible = true;
            Globals.Ribbons.Ribbon2.group_ShownElements.Visible = true;
            Globals.Ribbons.Ribbon2.group_DepthViewProperties.Visible = true;
            Globals.Ribbons.Ribbon2.group_DepthViewRotations.Visible = true;
            Globals.Ribbons.Ribbon2.group_ImageProperties.Visible = true;

            // Regexp structure needed for updated parameters
            bool bCluLogo = System.Text.RegularExpressions.Regex.IsMatch(sAllText, @"(bEnableLogo)(\s*)(=)(.*true.*)");
            // Both patterns are tested because each looks for "true" or "false" anywhere after "="
            // on the same line. If neither appears, the checkbox is disabled. Otherwise, Checked
            // follows the "true" match; for example, "bEnableLogo = true;" checks it.
            bool bCluLogoOff = System.Text.RegularExpressions.Regex.IsMatch(sAllText, @"(bEnableLogo)(\s*)(=)(.*false.*)");

            if (!bCluLogo && !bCluLogoOff)
            {
                // A disabled checkbox keeps whatever Checked state it had before.
                Globals.Ribbons.Ribbon2.checkBox_CluLogo.Enabled = false;
	
            }
            else
            {
                Globals.Ribbons.Ribbon2.checkBox_CluLogo.Enabled = true;
                Globals.Ribbons.Ribbon2.checkBox_CluLogo.Checked = bCluLogo;
            }
            
            bool bAnimRot = System.Text.RegularExpressions.Regex.IsMatch(sAllText, @"(bAnimRot)(\s*)(=)(.*true.*)");
            bool bAnimRotOff = System.Text.RegularExpressions.Regex.IsMatch(sAllText, @"(bAnimRot)(\s*)(=)(.*false.*)");
		
            // Same two-pattern scheme as the logo: no setting disables Rotate, and a "true" match
            // checks it.
            if (!bAnimRot && !bAnimRotOff)
            {
			    Globals.Ribbons.Ribbon2.checkBox_Rotate.Enabled = false;

            }
            else
            {
                Globals.Ribbons.Ribbon2.checkBox_Rotate.Enabled = true;
                Globals.Ribbons.Ribbon2.checkBox_Rotate.Checked = bAnimRot;
            }
            

            System.Text.RegularExpressions.Match m;
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dDegPerSec\s*=\s*([\d\.]+)");
            bool bAnimRotSpeed =  System.Text.RegularExpressions.Regex.IsMatch(sAllText, @"dDegPerSec\s*=.*");
            if (!bAnimRotSpeed)
            {
                Globals.Ribbons.Ribbon2.dropDown_RotationSpeed.Enabled = false;
		    }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_RotationSpeed.Enabled = true;
                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_RotationSpeed.Items)
                {
                    // The label must equal the captured number exactly. For example, "dDegPerSec =
                    // 30;" selects an item labelled "30". With no equal label, the previous
                    // selection stays.
                    if (item.Label == m.Groups[1].ToString())
                    {
                        Globals.Ribbons.Ribbon2.dropDown_RotationSpeed.SelectedItem = item;
                        break;
                    }
                }
            }

            // Each of the four flags is an optional single 1 or 0. The first flag equal to "1",
            // tested in X, Y, Z order, chooses the axis item; for example, [0,1,0,0] selects "Y".
            // The fourth flag is not used.
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"\[\s*dAX1\s*,\s*dAY1\s*,\s*dAZ1\s*,\s*dAA1\s*\]\s*=\s*\[([10]?)\s*,\s*([10]?)\s*,\s*([10]?)\s*,\s*([10]?)\];.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_RotationAxis.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_RotationAxis.Enabled = true;
		        string sX = m.Groups[1].ToString();
                string sY = m.Groups[2].ToString();
                string sZ = m.Groups[3].ToString();

                // If none of the three flags is "1", the control is enabled but its selection is
                // left unchanged.
                if (sX == "1")
                {
                    foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_RotationAxis.Items)
                    {
                        if (item.Label == "X")
                        {
                            Globals.Ribbons.Ribbon2.dropDown_RotationAxis.SelectedItem = item;
                            break;
                        }
                    }
                }
                else if (sY == "1")
                {
                    foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_RotationAxis.Items)
                    {
                        if (item.Label == "Y")
                        {
                            Globals.Ribbons.Ribbon2.dropDown_RotationAxis.SelectedItem = item;
                            break;
                        }
                    }
                }
                else if (sZ == "1")
                {
                    foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_RotationAxis.Items)
                    {
                        if (item.Label == "Z")
                        {
                            Globals.Ribbons.Ribbon2.dropDown_RotationAxis.SelectedItem = item;
                            break;
                        }
                    }
                }

            }
            

            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dMaxDeg\s*=\s*(\d+);.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_DegMaxRot.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_DegMaxRot.Enabled = true;

                string sDegMaxRot = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_DegMaxRot.Items)
                {
                    // Contains matching lets a label carry extra text such as a unit. The first
                    // item whose label contains the digits, for example "90" in "90°", is
                    // selected.
                    if (item.Label.Contains(sDegMaxRot))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_DegMaxRot.SelectedItem = item;
                        break;
                    }
                }
            }
            
            
            
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dViewAngle\s*=\s*(\d+);.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_CamViewAngle.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_CamViewAngle.Enabled = true;
                string sDepthMainViewAngle = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_CamViewAngle.Items)
                {
                    // Same Contains matching as the maximum-degree list, using the whole-number
                    // view angle.
                    if (item.Label.Contains(sDepthMainViewAngle))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_CamViewAngle.SelectedItem = item;
                        break;
                    }
                }
                
            }
            

            // VISUAL OPTIONS
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dBrightness\s*=\s*(\d+\.\d+);.*");
            // The brightness value must contain a decimal point. "dBrightness = 1;" does not match
            // and disables the list.
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_Brightness.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_Brightness.Enabled = true;
                string sBrightness = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_Brightness.Items)
                {
                    if (item.Label.Contains(sBrightness))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_Brightness.SelectedItem = item;
                        break;
                    }
                }
            }

            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dImgRotDeg\s*=\s*(\d+);.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_FlipZ.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_FlipZ.Enabled = true;
                string sImgRotDeg = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_FlipZ.Items)
                {
                    // The whole-number image rotation is matched by Contains against the item
                    // labels, as above.
                    if (item.Label.Contains(sImgRotDeg))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_FlipZ.SelectedItem = item;
                        break;
                    }
                }
            }

            // init PaintType
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"sPaintType\s*=\s*""(image|topo|mix|topotex)"";.*");
            // Only the four quoted paint types match. Each maps to one fixed item label in the
            // loop below.
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_InitPaintType.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_InitPaintType.Enabled = true;
                string sInitPaintType = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_InitPaintType.Items)
                {
                    if ((sInitPaintType == "image") && (item.Label == "Image"))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_InitPaintType.SelectedItem = item;
                        break;
                    }
                    else if ((sInitPaintType == "topo") && (item.Label == "Topographic"))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_InitPaintType.SelectedItem = item;
                        break;
                    }
                    else if ((sInitPaintType == "mix") && (item.Label == "Mixed image and topographic"))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_InitPaintType.SelectedItem = item;
                        break;
                    }
                    else if ((sInitPaintType == "topotex") && (item.Label == "Texture with topography"))
                    {
						Globals.Ribbons.Ribbon2.dropDown_InitPaintType.SelectedItem = item;
                        break;
                    }
                }
            }
								
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"bShowView_Depth\s*=\s*(true|false)\s*;.*");
            System.Text.RegularExpressions.Match m2 = System.Text.RegularExpressions.Regex.Match(sAllText, @"bShowView_Image\s*=\s*(true|false)\s*;.*");
            // Both flags must be present, or the view list is disabled. The two captured values
            // together choose between "Image and depth", "Depth" and "Image".
            if (!m.Success || !m2.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_ViewSelection.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_ViewSelection.Enabled = true;
                string sBShowViewDepth = m.Groups[1].ToString();
                string sBShowViewImage = m2.Groups[1].ToString();

				foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_ViewSelection.Items)
                {
                    if ((sBShowViewDepth == "true") && (sBShowViewImage == "true") && (item.Label == "Image and depth"))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_ViewSelection.SelectedItem = item;
                        break;
                    }
                    else if ((sBShowViewDepth == "true") && (item.Label == "Depth"))
                    {
						Globals.Ribbons.Ribbon2.dropDown_ViewSelection.SelectedItem = item;
                        break;
                    }
                    else if ((sBShowViewImage == "true") && (item.Label == "Image"))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_ViewSelection.SelectedItem = item;
                        break;
                    }
                }


            }


            // This value may be negative, for example "-0.5", but it must contain a decimal point.
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dPaintSplitAlign\s*=\s*(-?\d+\.\d+)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_MixOffset.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_MixOffset.Enabled = true;
                string sPaintSplitAlign = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_MixOffset.Items)
                {
                    if (item.Label.Contains(sPaintSplitAlign))
                    {
                        Globals.Ribbons.Ribbon2.dropDown_MixOffset.SelectedItem = item;
                        break;
                    }
                }
            }
            

            m   = System.Text.RegularExpressions.Regex.Match(sAllText, @"bShowBut_Paint\s*=\s*(true|false)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.checkBox_PaintType.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.checkBox_PaintType.Enabled = true;
                string sBShowButPaint = m.Groups[1].ToString();


                // The pattern allows only "true" or "false", so one of these branches always runs.
                if (sBShowButPaint == "true")
                {
                    Globals.Ribbons.Ribbon2.checkBox_PaintType.Checked = true;
                }
                else if (sBShowButPaint == "false")
                {
                    Globals.Ribbons.Ribbon2.checkBox_PaintType.Checked = false;
                }
                
            }
            

            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dObjectWidth\s*=\s*(\d+\.\d+)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_ScaleXY.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_ScaleXY.Enabled = true;
                string sObjectWidth = m.Groups[1].ToString();

                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_ScaleXY.Items)
                {
                    // Unlike the Contains-based lists above, this one requires the label to equal
                    // the captured text exactly, for example "1.5".
                    if (item.Label == sObjectWidth)
                    {
                        Globals.Ribbons.Ribbon2.dropDown_ScaleXY.SelectedItem = item;
                        break;
                    }
                }
            }
            

            // The depth scale accepts "2", "2." or "2.5". The captured text must still equal an
            // item label exactly.
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dObjectScale\s*=\s*(\d+\.?\d*)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_ScaleZ.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_ScaleZ.Enabled = true;
                string sDepthScale = m.Groups[1].ToString();
                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_ScaleZ.Items)
                {
                    if (item.Label == sDepthScale)
                    {
                        Globals.Ribbons.Ribbon2.dropDown_ScaleZ.SelectedItem = item;
                        break;
                    }
                }
            }
           

            // DEPTH VIEW
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dDepthMin\s*=\s*(\d+\.\d+)\s*;.*");
            // The minimum depth drives the background crop list, matched by exact label.
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_CropBG.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_CropBG.Enabled = true;
                string sDepthMin = m.Groups[1].ToString();
                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_CropBG.Items)
                {
                    if (item.Label == sDepthMin)
                    {
                        Globals.Ribbons.Ribbon2.dropDown_CropBG.SelectedItem = item;
                        break;
                    }
                }
            }
            
            
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"dDepthMax\s*=\s*(\d+\.\d+)\s*;.*");
            // The maximum depth drives the foreground crop list, matched by exact label.
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_CropFG.Enabled = false; 
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_CropFG.Enabled = true;
                string sDepthMax = m.Groups[1].ToString();
                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_CropFG.Items)
                {
                    if (item.Label == sDepthMax)
                    {
                        Globals.Ribbons.Ribbon2.dropDown_CropFG.SelectedItem = item;
                        break;
                    }
                }
            }
            

            // BORDER
            System.Text.RegularExpressions.Match
                m_top = System.Text.RegularExpressions.Regex.Match(sAllText, @"dBorderTop\s*=\s*(\d+\.\d+)\s*;.*"),
                m_right = System.Text.RegularExpressions.Regex.Match(sAllText, @"dBorderRight\s*=\s*(\d+\.\d+)\s*;.*"),
                m_bottom = System.Text.RegularExpressions.Regex.Match(sAllText, @"dBorderBottom\s*=\s*(\d+\.\d+)\s*;.*"),
                m_left = System.Text.RegularExpressions.Regex.Match(sAllText, @"dBorderLeft\s*=\s*(\d+\.\d+)\s*;.*");
            // All four borders must be present. If any one is missing, all four edit boxes are
            // disabled and keep their previous text.
            if (!m_top.Success || !m_right.Success || !m_bottom.Success || !m_left.Success)
            {
                Globals.Ribbons.Ribbon2.editBox_CropTop.Enabled = false;
                Globals.Ribbons.Ribbon2.editBox_CropRight.Enabled = false;
                Globals.Ribbons.Ribbon2.editBox_CropBottom.Enabled = false;
                Globals.Ribbons.Ribbon2.editBox_CropLeft.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.editBox_CropTop.Enabled = true;
                Globals.Ribbons.Ribbon2.editBox_CropRight.Enabled = true;
                Globals.Ribbons.Ribbon2.editBox_CropBottom.Enabled = true;
                Globals.Ribbons.Ribbon2.editBox_CropLeft.Enabled = true;

                // Each edit box receives the captured decimal text unchanged, for example "0.05".
                Globals.Ribbons.Ribbon2.editBox_CropTop.Text = m_top.Groups[1].ToString();
                Globals.Ribbons.Ribbon2.editBox_CropRight.Text = m_right.Groups[1].ToString();
                Globals.Ribbons.Ribbon2.editBox_CropBottom.Text = m_bottom.Groups[1].ToString();
                Globals.Ribbons.Ribbon2.editBox_CropLeft.Text = m_left.Groups[1].ToString();
            }

            
            // Animation bar
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"bShowBut_EnableAnim\s*=\s*(true|false)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.checkBox_ShowAnimBut.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.checkBox_ShowAnimBut.Enabled = true;

                string sBShowButAnim = m.Groups[1].ToString();

                // The pattern admits only "true" or "false", so the else branch covers "false".
                if (sBShowButAnim == "true")
                {
                    Globals.Ribbons.Ribbon2.checkBox_ShowAnimBut.Checked = true;
                }
                else
                {
                    Globals.Ribbons.Ribbon2.checkBox_ShowAnimBut.Checked = false;
                }
            }
            
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"bShowSlider_DefocusGrad\s*=\s*(true|false)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.checkBox_ShowSlider.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.checkBox_ShowSlider.Enabled = true;

                string sBShowSliderDefGrad = m.Groups[1].ToString();

                // As above, a "false" value clears the checkbox.
                if (sBShowSliderDefGrad == "true")
                {
                    Globals.Ribbons.Ribbon2.checkBox_ShowSlider.Checked = true;
                }
                else
                {
                    Globals.Ribbons.Ribbon2.checkBox_ShowSlider.Checked = false;
                }
            }
            
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"bAnimPlay\s*=\s*(true|false)\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.checkBox_VidAutostart.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.checkBox_VidAutostart.Enabled = true;

                string sBAnimPlay = m.Groups[1].ToString();

                // A "true" value checks the autostart box, and "false" clears it.
                if (sBAnimPlay == "true")
                {
                    Globals.Ribbons.Ribbon2.checkBox_VidAutostart.Checked = true;
				}
                else
                {
                    Globals.Ribbons.Ribbon2.checkBox_VidAutostart.Checked = false;
                }
            }
            

            // In the first rotation, only the angle in group 4 is used, and it may be negative.
            // Labels have "°" removed before comparison, so "-30°" matches "dA1 = -30".
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"\[\s*dX1\s*,\s*dY1\s*,\s*dZ1\s*,\s*dA1\s*\]\s*=\s*\[(\d)\s*,\s*(\d)\s*,\s*(\d)\s*,\s*(-?\d+)\s*\]\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_InitRotY.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon2.dropDown_InitRotY.Enabled = true;
                string sAng = m.Groups[4].ToString();



                foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_InitRotY.Items)
                {
                    string sItemClean = item.Label.Replace("°", string.Empty);
                    if (sItemClean == sAng)
                    {
                        Globals.Ribbons.Ribbon2.dropDown_InitRotY.SelectedItem = item;
                        break;
                    }
                }
            }
            
            
            m = System.Text.RegularExpressions.Regex.Match(sAllText, @"\[\s*dX2\s*,\s*dY2\s*,\s*dZ2\s*,\s*dA2\s*\]\s*=\s*\[(\d)\s*,\s*(\d)\s*,\s*(\d)\s*,\s*(-?\d+)\s*\]\s*;.*");
            if (!m.Success)
            {
                Globals.Ribbons.Ribbon2.dropDown_InitRotX.Enabled = false;
                // Returning here skips only the second rotation block, which is the last one in
                // the method.
                return;
            }
            Globals.Ribbons.Ribbon2.dropDown_InitRotX.Enabled = true;

            string sAng2 = m.Groups[4].ToString();

            foreach (Microsoft.Office.Tools.Ribbon.RibbonDropDownItem item in Globals.Ribbons.Ribbon2.dropDown_InitRotX.Items)
            {
                // The second rotation angle uses the same degree-stripped label comparison as the
                // first.
                string sItemClean = item.Label.Replace("°", string.Empty);
                if (sItemClean == sAng2)
                {
                    Globals.Ribbons.Ribbon2.dropDown_InitRotX.SelectedItem = item;
                    break;
                }
            }

        }


        #region VSTO generated code
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // The handlers are subscribed once, when the add-in starts, and remain attached until
            // PowerPoint unloads it.
            this.Application.PresentationNewSlide += Application_PresentationNewSlide;
            this.Application.PresentationOpen += Application_PresentationOpen;
            this.Application.SlideShowBegin += Application_SlideShowBegin;
            this.Application.PresentationBeforeClose += Application_PresentationBeforeClose;
            this.Application.WindowSelectionChange += Application_WindowSelectionChange;
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// FinishInitialization calls this before OnStartup, so ThisAddIn_Startup is attached by
        /// the time the Startup event is raised.
        /// </summary>
        void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
        #endregion
    }
}
