// The start: does PowerPoint's part and no more. It loads the add-in as PowerPoint would and turns
// each command read from standard input into the user's action on the PowerPoint stand-in, so that
// the application's and the ribbon's events reach the add-in.
namespace PowerPointHost
{
    using System;
    using System.ComponentModel.Design;
    using System.Linq;
    using System.Text;
    using CLUVizXLib;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Ribbon;
    using PowerPointAddIn1;

    /// <summary>
    /// Reads one text command at a time and acts on the PowerPoint object model or the add-in's
    /// ribbon, so the add-in sees the same events a user would cause.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// The add-in gets the container in its constructor, so the Application must be registered
        /// first; Load then runs once, before any command is read.
        /// </summary>
        public Host()
        {
            var services = new ServiceContainer();
            services.AddService(typeof(Application), Application);
            AddIn = new ThisAddIn(Factory, services);
            AddIn.Load();
        }

        public Application Application { get; } = new Application();
        public Factory Factory { get; } = new Factory();
        public ThisAddIn AddIn { get; }

        /// <summary>
        /// COM objects and Windows Forms calls expect a single-threaded apartment on the main
        /// thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var host = new Host();
            string line;
            // The loop stops at end of input or at a line that trims to "quit"; Unload runs in
            // both cases.
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                // A failing command is reported and the loop goes on, so one bad line does not end
                // a session.
                try
                {
                    Console.Write(host.Execute(line));
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            host.AddIn.Unload();
        }

        // Runs one command; returns what PowerPoint would show for it.
        public string Execute(string line)
        {
            line = line.Trim();
            // The limit of three pieces keeps spaces inside the third word, e.g. "choose
            // dropDown_InitPaintType Mixed image and topographic" gives the whole label as
            // words[2].
            string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return "";
            // rest is everything after the command word and one space, e.g. "open my deck.pptx"
            // gives "my deck.pptx".
            string rest = line.Length > words[0].Length ? line.Substring(words[0].Length + 1) : "";
            switch (words[0])
            {
                case "new": Application.Presentations.Add(); break;
                case "open": Application.Presentations.Open(rest); break;
                case "save":
                    // With a name, SaveAs uses the default format and does not embed TrueType
                    // fonts.
                    if (rest.Length == 0) Active.Save();
                    else Active.SaveAs(rest, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoFalse);
                    break;
                case "select":
                    // Every word must be an integer, or int.Parse throws; "select 2 1 3" calls
                    // Select(2, [1, 3]).
                    int[] numbers = rest.Split(' ').Select(int.Parse).ToArray();
                    Active.Window.Select(numbers[0], numbers.Skip(1).ToArray());
                    break;
                // Slide and shape numbers are 1-based, as printed by the slides command; "copy 1
                // 2" pastes shape 2 of slide 1.
                case "copy": Active.Window.Paste(Active.Slides[int.Parse(words[1])].Shapes[int.Parse(words[2])]); break;
                // The presentation name is words[1], so it cannot contain spaces.
                case "copyslide": Active.Slides.Paste(Application.Presentations[words[1]].Slides[int.Parse(words[2])]); break;
                // A control of another kind than the cast expects throws InvalidCastException,
                // which Main reports.
                case "click": ((RibbonButton)Control(words[1])).PerformClick(); break;
                case "choose": ((RibbonDropDown)Control(words[1])).PerformSelect(words[2]); break;
                case "type": ((RibbonEditBox)Control(words[1])).PerformTextChange(words.Length > 2 ? words[2] : ""); break;
                case "show": Active.SlideShowSettings.Run(); break;
                case "close": Active.Close(); break;
                // Report commands return at once and skip the DoEvents step.
                case "slides": return Slides(Active);
                case "ribbon": return Ribbon();
                default: throw new ArgumentException("unknown command: " + words[0]);
            }
            // PowerPoint's message loop: lets closed dialogs leave the screen.
            System.Windows.Forms.Application.DoEvents();
            return "";
        }

        private Presentation Active
        {
            get { return Application.ActivePresentation; }
        }

        private RibbonControl Control(string name)
        {
            // Names are matched across all groups in order, so a duplicate name resolves to the
            // first group holding it.
            return Groups().SelectMany(g => g.Items).FirstOrDefault(c => c.Name == name)
                ?? throw new ArgumentException("no ribbon control " + name);
        }

        private System.Collections.Generic.IEnumerable<RibbonGroup> Groups()
        {
            // Flattens every ribbon from the factory into its groups, in tab order.
            return Factory.GetRibbonFactory().Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups);
        }

        private static string Slides(Presentation pres)
        {
            // The header line ends in " (unsaved)" unless Saved is msoTrue.
            var text = new StringBuilder(pres.FullName + (pres.Saved == MsoTriState.msoTrue ? "" : " (unsaved)") + "\n");
            int s = 0;
            foreach (Slide slide in pres.Slides)
            {
                text.AppendLine("slide " + ++s);
                int n = 0;
                foreach (Shape shape in slide.Shapes)
                {
                    // For an OLE object that is not a CLUVizXCtrl, clu is null and the line shows
                    // only the ProgId.
                    var clu = shape.OLEFormat.Object as CLUVizXCtrl;
                    // loaded is "yes" when the control's Script is not null.
                    text.AppendLine("  shape " + ++n + " " + shape.OLEFormat.ProgId + (clu == null ? "" :
                        " CLUFilename=" + clu.CLUFilename + " main path=" + clu.MainPath + " loaded=" + (clu.Script != null ? "yes" : "no")));
                }
            }
            return text.ToString();
        }

        private string Ribbon()
        {
            var text = new StringBuilder();
            foreach (RibbonGroup group in Groups())
            {
                text.AppendLine(group.Name + (group.Visible ? "" : " (hidden)"));
                foreach (RibbonControl control in group.Items)
                {
                    text.Append("  " + control.Name + (control.Enabled ? "" : " (disabled)"));
                    // Each control kind adds the state it holds: checked flag, selected label or
                    // text.
                    if (control is RibbonCheckBox box) text.Append(" checked=" + box.Checked);
                    if (control is RibbonDropDown drop) text.Append(" selected=" + drop.SelectedItem.Label);
                    if (control is RibbonEditBox edit) text.Append(" text=" + edit.Text);
                    text.AppendLine();
                }
            }
            return text.ToString();
        }
    }
}
