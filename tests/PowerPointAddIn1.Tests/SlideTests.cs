/*
 * Tests of the slide-level ribbon actions, driven through TestHost: inserting a 3D view (button2,
 * which asks for a .rx3d or .trix file) or a CLUScript (button4), selecting shapes, copying a
 * shape, changing settings and reloading (button1). The 3D view tests expect the add-in to copy
 * the skeleton into the presentation folder's _global, copy the data file into a folder named
 * after a new 3d_{…} id, and write a script that points at it. The settings tests check that
 * ribbon groups follow the selection, that controls whose variable is absent from the script are
 * disabled, and that each setting written to the script reads back the same after reselecting.
 */
namespace PowerPointAddIn1.Tests
{
    using System.IO;
    using System.Linq;
    using Microsoft.Office.Tools.Ribbon;
    using Xunit;

    // Jobs on the slide: insert a 3D view or a CLUScript, select, duplicate fix, settings, reload.
    public class SlideTests
    {
        /// <summary>
        /// Title regex of the data file dialog, anchored so it matches only that window.
        /// </summary>
        private const string FileDialog = "^Please select a .rx3d or .trix file$";

        [Fact]
        public void InsertA3dViewCopiesTheSkeletonAndWritesAScriptForThePickedFile()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                // The reference is relative, under a folder named after the presentation, with
                // twelve lowercase hex digits in braces.
                Assert.Matches(@"^\.\\Demo\\3d_\{[0-9a-f]{12}\}\.clx$", clu);
                string id = Path.GetFileNameWithoutExtension(clu.Split('\\')[2]);
                Assert.Contains("// Filetype: rx3d", t.File("Demo/_global/Rx3D_Skeleton.clu"));
                Assert.Equal("data", t.File("Demo/" + id + "/scan.rx3d"));
                string script = t.File("Demo/" + id + ".clx");
                // The script names the data file relative to the presentation folder, through the
                // id's folder, in a verbatim C# string.
                Assert.Contains("sFilename = @\"" + id + "\\scan.rx3d\";", script);
                Assert.Equal(t.Dir, t.Control(1, 1).MainPath);
                // The control holds exactly the file's text, so the script is loaded into it at
                // insert.
                Assert.Equal(script, t.Control(1, 1).Script);
            }
        }

        [Fact]
        public void InsertOnAnUnsavedPresentationAsksToSaveFirst()
        {
            using (var t = new TestHost())
            {
                t.Run("new");
                // Tab, Return declines the save question, so nothing is inserted.
                Assert.True(t.RunAnswering(new[] { "^Question$|Tab|Return" }, "click button2"));
                Assert.Empty(t.Active.Slides[1].Shapes);

                // Accepting the question but escaping the save dialog inserts nothing either, for
                // button4 as well as button2.
                Assert.True(t.RunAnswering(new[] { "^Question$|Return", "^Please select a location to save the presentation$|Escape" }, "click button4"));
                Assert.Empty(t.Active.Slides[1].Shapes);

                File.WriteAllText(Path.Combine(t.Dir, "scan.trix"), "data");
                // Accepting, saving as Talk.pptx and then picking a .trix file saves the
                // presentation first and writes a script marked as trix.
                Assert.True(t.RunAnswering(new[] { "^Question$|Return", "^Please select a location to save the presentation$|ctrl+a|type DIR/Talk.pptx|Return",
                    FileDialog + "|type DIR/scan.trix|Return" }, "click button2"));
                Assert.Equal(Path.Combine(t.Dir, "Talk.pptx"), t.Active.FullName);
                Assert.Contains("// Filetype: trix", t.Control(1, 1).Script);
            }
        }

        [Fact]
        public void InsertOfAnotherFileTypeIsRefused()
        {
            using (var t = new TestHost())
            {
                t.Insert3dView();
                File.WriteAllText(Path.Combine(t.Dir, "scan.txt"), "data");
                // A .txt pick brings up two "OK" dialogs; Demo still holds only the one script
                // from the first insert, and the second shape's control has no script.
                Assert.True(t.RunAnswering(new[] { FileDialog + "|type DIR/scan.txt|Return", "^OK$|Return", "^OK$|Return" }, "click button2"));
                Assert.Single(Directory.GetFiles(Path.Combine(t.Dir, "Demo"), "*.clx"));
                Assert.Null(t.Control(1, 2).Script);
            }
        }

        [Fact]
        public void InsertACluScriptCopiesItAndItsFolder()
        {
            using (var t = new TestHost())
            {
                Directory.CreateDirectory(Path.Combine(t.Dir, "src/anim"));
                File.WriteAllText(Path.Combine(t.Dir, "src/anim.clu"), "// Filetype: clu");
                File.WriteAllText(Path.Combine(t.Dir, "src/anim/tex.png"), "png");
                t.Run("new", "save DIR/Demo.pptx");
                // The copied script keeps its own name rather than a 3d_ id, and its same-named
                // folder is copied beside it.
                Assert.True(t.RunAnswering(new[] { "^Open$|type DIR/src/anim.clu|Return" }, "click button4"));
                Assert.Equal(@".\Demo\anim.clu", t.Control(1, 1).CLUFilename);
                Assert.Equal("// Filetype: clu", t.Control(1, 1).Script);
                Assert.Equal("png", t.File("Demo/anim/tex.png"));

                // Options is made visible first so the assertion shows that selecting the
                // CLUScript control hid it.
                t.Ribbon.group_Options.Visible = true;
                t.Run("select 1 1");
                Assert.False(t.Ribbon.group_Options.Visible);
            }
        }

        [Fact]
        public void SelectShowsTheScriptSettingsAndDisablesThoseItLacks()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                string file = Path.Combine(t.Dir, clu.Substring(2).Replace('\\', '/'));
                // Removing the view angle and top crop lines and changing the maximum rotation
                // lets the test check disabling and reading back separately.
                File.WriteAllText(file, File.ReadAllText(file).Replace("dViewAngle = 45;", "").Replace("dBorderTop = 0.0;", "").Replace("dMaxDeg = 45", "dMaxDeg = 90"));
                t.Run("select 1 1");
                Ribbon2 r = t.Ribbon;
                Assert.True(r.group_Options.Visible && r.group_ShownElements.Visible && r.group_DepthViewProperties.Visible && r.group_DepthViewRotations.Visible && r.group_ImageProperties.Visible);
                Assert.False(r.dropDown_CamViewAngle.Enabled);
                // With dBorderTop gone the left crop box is disabled too.
                Assert.False(r.editBox_CropLeft.Enabled);
                Assert.True(r.dropDown_DegMaxRot.Enabled);
                Assert.Equal("90°", r.dropDown_DegMaxRot.SelectedItem.Label);
                Assert.Equal("Y", r.dropDown_RotationAxis.SelectedItem.Label);
                Assert.True(r.checkBox_CluLogo.Checked);

                // With only the slide selected, no control is, and the rotation group is hidden.
                t.Run("select 1");
                Assert.False(r.group_DepthViewRotations.Visible);

                File.Delete(file);
                // A missing script file on select is reported in an "OK" dialog.
                Assert.True(t.RunAnswering(new[] { "^OK$|Return" }, "select 1 1"));
            }
        }

        [Fact]
        public void EveryRibbonSettingIsWrittenToTheScriptAndReadBack()
        {
            using (var t = new TestHost())
            {
                string file = Path.Combine(t.Dir, t.Insert3dView().Substring(2).Replace('\\', '/'));
                t.Run("select 1 1");
                // Every control in all groups after the first of the tab, taken from the ribbon
                // factory so each is visited by name.
                RibbonControl[] controls = t.Host.Factory.GetRibbonFactory().Ribbons[0].Tabs[0].Groups.Skip(1).SelectMany(g => g.Items).ToArray();
                foreach (RibbonDropDown drop in controls.OfType<RibbonDropDown>())
                {
                    foreach (RibbonDropDownItem item in drop.Items)
                    {
                        t.Run("choose " + drop.Name + " " + item.Label);
                        // Clearing the selection before reselecting proves the label was read back
                        // from the script, not left over from the choice.
                        drop.SelectedItem = null;
                        t.Run("select 1 1");
                        // The name is prefixed on both sides so a failure shows which dropdown and
                        // item failed.
                        Assert.Equal(drop.Name + " " + item.Label, drop.Name + " " + drop.SelectedItem.Label);
                    }
                }
                foreach (RibbonCheckBox box in controls.OfType<RibbonCheckBox>())
                {
                    bool was = box.Checked;
                    t.Run("click " + box.Name, "select 1 1");
                    Assert.Equal(box.Name + !was, box.Name + box.Checked);
                }
                t.Run("type editBox_CropTop 0.25", "type editBox_CropLeft 0.5", "select 1 1");
                // The untouched right crop reads as 0.0, and values read back in decimal form such
                // as 0.5.
                Assert.Equal("0.25 0.0 0.5", t.Ribbon.editBox_CropTop.Text + " " + t.Ribbon.editBox_CropRight.Text + " " + t.Ribbon.editBox_CropLeft.Text);
                Assert.Contains("dBorderLeft = 0.5;", File.ReadAllText(file));
                // CropBottom ends at .75, shown as 0.75; typing nothing into CropRight gives 0.0
                // back.
                t.Run("type editBox_CropBottom 5", "type editBox_CropRight", "type editBox_CropBottom .75", "select 1 1");
                Assert.Equal("0.0 0.75", t.Ribbon.editBox_CropRight.Text + " " + t.Ribbon.editBox_CropBottom.Text);
                // Each change also reaches the control, whose script equals the file.
                Assert.Equal(File.ReadAllText(file), t.Control(1, 1).Script);

                string before = File.ReadAllText(file);
                // With only the slide selected, changing settings must not write the script.
                t.Run("select 1", "choose dropDown_Brightness 2.0", "click checkBox_Rotate");
                Assert.Equal(before, File.ReadAllText(file));
            }
        }

        [Fact]
        public void RotationIsSetOnEverySelectedControl()
        {
            using (var t = new TestHost())
            {
                string first = t.Insert3dView(), second = t.Insert3dView();
                // Selecting both shapes writes the rotation to both scripts and reloads the second
                // control too.
                t.Run("select 1 1 2", "click checkBox_Rotate");
                Assert.Contains("bAnimRot = true;", t.File(first));
                Assert.Contains("bAnimRot = true;", t.File(second));
                Assert.Equal(t.File(second), t.Control(1, 2).Script);
            }
        }

        [Fact]
        public void APastedCopyGetsItsOwnScriptAndFolder()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                string oldId = Path.GetFileNameWithoutExtension(clu.Split('\\')[2]);
                // Copying the shape keeps the original's reference and gives the copy a new id.
                t.Run("copy 1 1");
                Assert.Equal(2, t.Active.Slides[1].Shapes.Count());
                Assert.Equal(clu, t.Control(1, 1).CLUFilename);
                string copy = t.Control(1, 2).CLUFilename;
                Assert.Matches(@"^\.\\Demo\\3d_\{[0-9a-f]{12}\}\.clx$", copy);
                string newId = Path.GetFileNameWithoutExtension(copy.Split('\\')[2]);
                Assert.NotEqual(oldId, newId);
                // The copy's script equals the original with every occurrence of the old id
                // replaced by the new one.
                Assert.Equal(t.File(clu).Replace(oldId, newId), t.File(copy));
                Assert.Equal("data", t.File("Demo/" + newId + "/scan.rx3d"));
            }
        }

        [Fact]
        public void ReloadLoadsTheScriptAgain()
        {
            using (var t = new TestHost())
            {
                string clu = t.Insert3dView();
                File.AppendAllText(Path.Combine(t.Dir, clu.Substring(2).Replace('\\', '/')), "// edited");
                // button1 rereads the edited file into the selected control.
                t.Run("select 1 1", "click button1");
                Assert.EndsWith("// edited", t.Control(1, 1).Script);
            }
        }
    }
}
