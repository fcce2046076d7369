/*
 * Tests that drive the add-in through TestHost commands on a fresh temporary folder per test and
 * check what happens to presentations, their controls and the script files beside them when a
 * presentation is opened, shown, pasted into or closed. Each test's using block disposes the host,
 * which deletes the folder. Unreferenced plants a script with its folder that no control refers
 * to, and several tests expect open, show or close to remove it while leaving other files alone.
 * Dialog steps passed to RunAnswering are "TITLE|input…" strings, and their true result means
 * every expected dialog appeared and was answered.
 */
namespace PowerPointAddIn1.Tests
{
    using System.IO;
    using System.Linq;
    using Xunit;

    // Jobs on the presentation: open, slide show, pasted slide, close.
    public class PresentationTests
    {
        /// <summary>
        /// Creates, in DIR/folder, a script named like the add-in's own 3d_{…}.clx references,
        /// together with its folder, that no slide points at, and returns the script's full path.
        /// The default folder "Demo" matches the folder of Demo.pptx.
        /// </summary>
        private static string Unreferenced(TestHost t, string folder = "Demo")
        {
            string clx = Path.Combine(t.Dir, folder, "3d_{0123456789ab}.clx");
            // ChangeExtension with null drops ".clx", so the folder has the script's name without
            // extension, the layout the add-in uses per script.
            Directory.CreateDirectory(Path.ChangeExtension(clx, null));
            File.WriteAllText(clx, "unused");
            return clx;
        }

        [Fact]
        public void OpenPointsControlsAtTheFolderAndRemovesUnreferencedScripts()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                string pptx = Path.Combine(t.Dir, "Demo.pptx");
                t.Run("save", "close");
                // Rewriting the temp path in the saved file to "/moved" makes the stored MainPath
                // stale, as if the presentation had been moved; the assertion after open expects
                // it pointed back at t.Dir.
                File.WriteAllText(pptx, File.ReadAllText(pptx).Replace(t.Dir, "/moved"));
                string unused = Unreferenced(t);
                // Neither of these two names has the exact 3d_{…}.clx form, so both must survive;
                // the next file has that form but no folder and must be removed.
                File.WriteAllText(Path.Combine(t.Dir, "Demo/notes.txt"), "kept");
                File.WriteAllText(Path.Combine(t.Dir, "Demo/old_3d_{0123456789ab}.clx.bak"), "kept");
                File.WriteAllText(Path.Combine(t.Dir, "Demo/3d_{00000000f01d}.clx"), "unused, no folder");

                t.Run("open DIR/Demo.pptx");
                Assert.Equal(t.Dir, t.Control(1, 1).MainPath);
                Assert.False(File.Exists(unused) || Directory.Exists(Path.ChangeExtension(unused, null)));
                Assert.Equal("kept", t.File("Demo/notes.txt"));
                Assert.Equal("kept", t.File("Demo/old_3d_{0123456789ab}.clx.bak"));
                Assert.False(File.Exists(Path.Combine(t.Dir, "Demo/3d_{00000000f01d}.clx")));
                // The script the control does refer to is kept, with its content intact.
                Assert.Contains("// Filetype: rx3d", t.File(clu));
            }
        }

        [Fact]
        public void OpenReportsMissingScriptsAndFoldersAndLeavesPresentationsWithoutControlsAlone()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                t.Run("save", "close");
                // Removing only the referenced script should make open report it in an "OK"
                // dialog; removing the whole folder next should bring up a "Warning" instead.
                File.Delete(Path.Combine(t.Dir, clu));
                Assert.True(t.RunAnswering(new[] { "^OK$|Return" }, "open DIR/Demo.pptx"));
                Assert.True(t.RunAnswering(new[] { "^OK$|Return" }, "close"));

                Directory.Delete(Path.Combine(t.Dir, "Demo"), true);
                Assert.True(t.RunAnswering(new[] { "^Warning$|Return" }, "open DIR/Demo.pptx"));

                // Empty.pptx is saved with no controls, and the stray script is planted after
                // saving, so open must leave it in place.
                t.Run("new", "save DIR/Empty.pptx");
                string unused = Unreferenced(t, "Empty");
                t.Run("close", "open DIR/Empty.pptx");
                Assert.True(File.Exists(unused));
            }
        }

        [Fact]
        public void SlideShowChecksTheActivePresentation()
        {
            using (var t = new TestHost())
            {
                t.Insert3dView();
                // Setting MainPath on the live control makes the path stale without any file edit;
                // "show" is expected to correct it and clean the folder.
                t.Control(1, 1).MainPath = "/moved";
                string unused = Unreferenced(t);
                t.Run("show");
                Assert.Equal(t.Dir, t.Control(1, 1).MainPath);
                Assert.False(File.Exists(unused));
            }
        }

        [Fact]
        public void APastedSlideBringsItsScriptAndFolderAlong()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                // The reference ".\Demo\3d_{…}.clx" splits on backslashes into ".", "Demo" and the
                // file name, so index 2 without extension is the id that names the script's data
                // folder.
                string id = Path.GetFileNameWithoutExtension(clu.Split('\\')[2]);
                Directory.CreateDirectory(Path.Combine(t.Dir, "other"));
                t.Run("save", "new", "save DIR/other/Talk.pptx");
                // A folder and an "old" script with the same id already exist in the target; the
                // paste is expected to overwrite the script but keep other files in that folder.
                Directory.CreateDirectory(Path.Combine(t.Dir, "other/Talk/" + id));
                File.WriteAllText(Path.Combine(t.Dir, "other/Talk/" + id + ".clx"), "old");
                File.WriteAllText(Path.Combine(t.Dir, "other/Talk/" + id + "/notes.txt"), "kept");

                // The copied slide becomes slide 2 of Talk, with its reference relative to Talk's
                // folder and its MainPath set to Talk's directory.
                t.Run("copyslide Demo.pptx 1");
                Assert.Equal(@".\Talk\" + id + ".clx", t.Control(2, 1).CLUFilename);
                Assert.Equal(Path.Combine(t.Dir, "other"), t.Control(2, 1).MainPath);
                Assert.Equal(t.File(clu), t.File("other/Talk/" + id + ".clx"));
                Assert.Equal("data", t.File("other/Talk/" + id + "/scan.rx3d"));
                Assert.Equal("kept", t.File("other/Talk/" + id + "/notes.txt"));
                Assert.True(File.Exists(Path.Combine(t.Dir, "other/Talk/_global/Rx3D_Skeleton.clu")));

                // Pasting a Talk slide back into Talk keeps the same reference, since source and
                // target share the folder.
                t.Run("copyslide Talk.pptx 2");
                Assert.Equal(@".\Talk\" + id + ".clx", t.Control(3, 1).CLUFilename);
            }
        }

        [Fact]
        public void CloseAsksToSaveChanges()
        {
            using (var t = new TestHost())
            {
                t.Insert3dView();
                // Tab, Tab, Return takes the third choice of the confirmation, which leaves the
                // presentation open.
                Assert.True(t.RunAnswering(new[] { "^Confirmation$|Tab|Tab|Return" }, "close"));
                Assert.Equal(1, t.Host.Application.Presentations.Count);

                string pptx = File.ReadAllText(Path.Combine(t.Dir, "Demo.pptx"));
                // Tab, Return takes the second choice: the presentation closes and the file on
                // disk stays as it was before.
                Assert.True(t.RunAnswering(new[] { "^Confirmation$|Tab|Return" }, "close"));
                Assert.Equal(0, t.Host.Application.Presentations.Count);
                Assert.Equal(pptx, t.File("Demo.pptx"));

                t.Insert3dView();
                string unused = Unreferenced(t);
                // Return takes the default choice, which saves: the file then holds the control,
                // and the stray script is gone.
                Assert.True(t.RunAnswering(new[] { "^Confirmation$|Return" }, "close"));
                Assert.Contains("CLUVIZX.CLUVizXCtrl.1", t.File("Demo.pptx"));
                Assert.False(File.Exists(unused));
            }
        }

        [Fact]
        public void CloseOfANeverSavedPresentationAsksForAFile()
        {
            using (var t = new TestHost())
            {
                // Two new presentations, then slide 1 of the first is copied into the second, so
                // the active one has a control but no file yet.
                t.Run("new", "new", "copyslide Presentation1 1");
                Assert.True(t.RunAnswering(new[] { "^Confirmation$|Return", "^Please select a location to save the presentation$|ctrl+a|type DIR/Saved.pptx|Return" }, "close"));
                // ctrl+a in the save dialog replaces the suggested name before typing; the
                // expected file text has two slide lines.
                Assert.Equal("slide\nslide\n", t.File("Saved.pptx").Replace("\r", ""));

                t.Run("new", "copyslide Presentation1 1");
                // Escaping the save dialog still closes the unsaved presentation, so only the
                // first one remains.
                Assert.True(t.RunAnswering(new[] { "^Confirmation$|Return", "^Please select a location to save the presentation$|Escape" }, "close"));
                Assert.Equal(new[] { "Presentation1" }, t.Host.Application.Presentations.Select(p => p.Name));
            }
        }
    }
}
