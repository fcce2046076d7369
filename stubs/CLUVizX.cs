// Stand-in for the CLUVizX ActiveX control (CLUVizXLib), which can't be had here. It keeps its script
// reference and main path, and DoVerb makes it load the script and keep its text. It draws nothing.
namespace CLUVizXLib
{
    using System.IO;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.PowerPoint;

    public interface _DCLUVizX
    {
        string CLUFilename { get; set; }
        void DispSetMainPath(string path);
        string DispGetMainPath();
    }

    [ProgId("CLUVIZX.CLUVizXCtrl.1")]
    public class CLUVizXCtrl : _DCLUVizX, IOleObject
    {
        private string cluFilename = "";

        public string MainPath { get; set; } = "";

        // A file inside the main path is kept as the relative reference ".\folder\file".
        public string CLUFilename
        {
            get { return cluFilename; }
            set
            {
                string file = value.Replace('\\', '/');
                string main = MainPath.Replace('\\', '/').TrimEnd('/') + "/";
                cluFilename = MainPath.Length > 0 && file.StartsWith(main) ? ".\\" + file.Substring(main.Length).Replace('/', '\\') : value;
            }
        }

        // The text of the script it shows; null until a script is loaded.
        public string Script { get; private set; }

        public void DispSetMainPath(string path)
        {
            MainPath = path;
        }

        public string DispGetMainPath()
        {
            return MainPath;
        }

        public void DoVerb(int verb)
        {
            try
            {
                Script = File.ReadAllText(Path.Combine(MainPath, CLUFilename));
            }
            catch (IOException)
            {
                Script = null;
            }
        }
    }
}
