namespace PowerPointAddIn1.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CLUVizXLib;
    using Microsoft.Office.Interop.PowerPoint;
    using PowerPointHost;

    // The example host with a folder of its own, as a user runs it; dialogs answered through xdotool.
    public class TestHost : IDisposable
    {
        private volatile bool disposed;

        public TestHost()
        {
            Host = new Host();
            Directory.CreateDirectory(Dir);
        }

        public Host Host { get; }
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "clu" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public Presentation Active { get { return Host.Application.ActivePresentation; } }
        public Ribbon2 Ribbon { get { return Globals.Ribbons.Ribbon2; } }

        public string Run(params string[] commands)
        {
            return string.Concat(commands.Select(c => Host.Execute(c.Replace("DIR", Dir))));
        }

        // Runs commands while the dialogs are answered in turn, each step "TITLE|input|input…" (input:
        // an xdotool key, or "type TEXT"); true when every dialog showed and was answered.
        public bool RunAnswering(string[] steps, params string[] commands)
        {
            Task<bool> answer = Task.Run(() => steps.All(step => Answer(step.Replace("DIR", Dir).Split('|'))));
            Run(commands);
            return answer.Wait(60000) && answer.Result;
        }

        public CLUVizXCtrl Control(int slide, int shape)
        {
            return (CLUVizXCtrl)Active.Slides[slide].Shapes[shape].OLEFormat.Object;
        }

        public string File(string relative)
        {
            return System.IO.File.ReadAllText(Path.Combine(Dir, relative.Replace('\\', '/')));
        }

        // A 3D view of DIR/scan.rx3d on slide 1 of DIR/Demo.pptx (saved first, when new); returns its script reference.
        public string Insert3dView()
        {
            System.IO.File.WriteAllText(Path.Combine(Dir, "scan.rx3d"), "data");
            if (Host.Application.Presentations.Count == 0)
                Run("new", "save DIR/Demo.pptx");
            if (!RunAnswering(new[] { "^Please select a .rx3d or .trix file$|type DIR/scan.rx3d|Return" }, "click button2"))
                throw new Exception("no file dialog");
            return Active.Slides[1].Shapes.Last().OLEFormat.Object is CLUVizXCtrl c ? c.CLUFilename : null;
        }

        // Waits for the dialog, answers it, then waits until it has left the screen.
        private bool Answer(string[] step)
        {
            string search = "search --onlyvisible --name \"" + step[0] + "\"";
            for (int i = 0; i < 150 && !disposed; i++, Thread.Sleep(200))
            {
                string id = Xdotool(search).Split('\n')[0];
                if (id.Length == 0)
                    continue;
                Thread.Sleep(500);
                Xdotool("windowfocus --sync " + id);
                foreach (string input in step.Skip(1))
                    Xdotool(input.StartsWith("type ") ? "type --delay 5 \"" + input.Substring(5) + "\"" : "key " + input);
                for (int j = 0; j < 100 && Xdotool(search).Split('\n').Contains(id); j++)
                    Thread.Sleep(100);
                return true;
            }
            return false;
        }

        private static string Xdotool(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        public void Dispose()
        {
            disposed = true;
            Directory.Delete(Dir, true);
        }
    }
}
