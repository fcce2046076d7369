// Stand-in for PowerPoint's object model (Microsoft.Office.Interop.PowerPoint, Microsoft.Office.Core),
// which can't be had here. It keeps presentations, slides, shapes, windows and the selection, raises
// the application events the add-in handles, and has the host's actions (new, open, save, select,
// paste, slide show, close). A plain text file stands in for .pptx: each slide's shapes, and for a
// control its ProgId and its public read/write string properties.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
    }

    public enum MsoShapeType
    {
        msoOLEControlObject = 12,
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;

    public enum PpSelectionType
    {
        ppSelectionNone = 0,
        ppSelectionShapes = 2,
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11,
    }

    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationNewSlideEventHandler(Slide Sld);
    public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);
    public delegate void EApplication_SlideShowBeginEventHandler(SlideShowWindow Wn);
    public delegate void EApplication_PresentationBeforeCloseEventHandler(Presentation Pres, ref bool Cancel);

    // What OLEFormat.DoVerb asks of an embedded control.
    public interface IOleObject
    {
        void DoVerb(int verb);
    }

    public class Application
    {
        private int presentationCount;

        public Application()
        {
            Presentations = new Presentations(this);
        }

        public event EApplication_PresentationOpenEventHandler PresentationOpen;
        public event EApplication_PresentationNewSlideEventHandler PresentationNewSlide;
        public event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
        public event EApplication_SlideShowBeginEventHandler SlideShowBegin;
        public event EApplication_PresentationBeforeCloseEventHandler PresentationBeforeClose;

        public Presentations Presentations { get; }

        public Presentation ActivePresentation
        {
            get { return Presentations.LastOrDefault() ?? throw new COMException("No presentation is open."); }
        }

        public DocumentWindow ActiveWindow
        {
            get { return ActivePresentation.Window; }
        }

        internal string NextName()
        {
            return "Presentation" + ++presentationCount;
        }

        internal void OnPresentationOpen(Presentation pres) { PresentationOpen?.Invoke(pres); }
        internal void OnPresentationNewSlide(Slide slide) { PresentationNewSlide?.Invoke(slide); }
        internal void OnWindowSelectionChange(Selection sel) { WindowSelectionChange?.Invoke(sel); }
        internal void OnSlideShowBegin(SlideShowWindow wnd) { SlideShowBegin?.Invoke(wnd); }

        internal bool OnPresentationBeforeClose(Presentation pres)
        {
            bool cancel = false;
            PresentationBeforeClose?.Invoke(pres, ref cancel);
            return cancel;
        }
    }

    // The last presentation in the list is the active one.
    public class Presentations : IEnumerable<Presentation>
    {
        private readonly Application application;
        private readonly List<Presentation> list = new List<Presentation>();

        internal Presentations(Application application)
        {
            this.application = application;
        }

        public int Count { get { return list.Count; } }

        public Presentation this[string name]
        {
            // An unknown name makes First throw InvalidOperationException here, unlike PowerPoint,
            // which raises a COMException; PowerPoint's Item also takes an index, while this
            // indexer takes only a name.
            get { return list.First(p => p.Name == name); }
        }

        // A new presentation with one empty slide.
        public Presentation Add()
        {
            // The new presentation starts with one slide and no NewPresentation event is raised
            // here, unlike PowerPoint's Presentations.Add, which gives a presentation with no
            // slides and raises that event.
            var pres = new Presentation(application, application.NextName());
            pres.Slides.Add();
            list.Add(pres);
            return pres;
        }

        public Presentation Open(string fileName)
        {
            string full = System.IO.Path.GetFullPath(fileName);
            var pres = new Presentation(application, System.IO.Path.GetFileName(full)) { Path = System.IO.Path.GetDirectoryName(full) };
            Shapes shapes = null;
            foreach (string line in File.ReadAllLines(full))
            {
                if (line == "slide")
                    shapes = pres.Slides.Add().Shapes;
                else if (line.StartsWith("shape "))
                    shapes.Add(line.Substring(6));
                else if (line.StartsWith("  "))
                    OLEFormat.SetProperty(shapes.Last().OLEFormat.Object, line.Substring(2));
            }
            pres.Saved = MsoTriState.msoTrue;
            list.Add(pres);
            application.OnPresentationOpen(pres);
            return pres;
        }

        internal void Remove(Presentation pres)
        {
            list.Remove(pres);
        }

        public IEnumerator<Presentation> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Presentation
    {
        internal Presentation(Application application, string name)
        {
            Application = application;
            Name = name;
            Slides = new Slides(this);
            Window = new DocumentWindow(this);
        }

        public Application Application { get; }
        public Slides Slides { get; }
        public DocumentWindow Window { get; }
        public string Name { get; private set; }
        public string Path { get; internal set; } = "";
        public MsoTriState Saved { get; set; } = MsoTriState.msoTrue;
        public SlideShowSettings SlideShowSettings { get { return new SlideShowSettings(this); } }

        public string FullName
        {
            get { return Path.Length == 0 ? Name : System.IO.Path.Combine(Path, Name); }
        }

        public void Save()
        {
            if (Path.Length == 0)
                throw new COMException("The presentation has never been saved: give it a file name.");
            using (var writer = new StreamWriter(FullName))
            {
                foreach (Slide slide in Slides)
                {
                    writer.WriteLine("slide");
                    foreach (Shape shape in slide.Shapes)
                    {
                        writer.WriteLine("shape " + shape.OLEFormat.ProgId);
                        foreach (string property in OLEFormat.GetProperties(shape.OLEFormat.Object))
                            writer.WriteLine("  " + property);
                    }
                }
            }
            Saved = MsoTriState.msoTrue;
        }

        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            // FileFormat and EmbedTrueTypeFonts are ignored here, unlike PowerPoint, which uses
            // them; the file is always written in the text form that Save writes.
            string full = System.IO.Path.GetFullPath(FileName);
            Path = System.IO.Path.GetDirectoryName(full);
            Name = System.IO.Path.GetFileName(full);
            Save();
        }

        // Asks the add-ins first; a cancel keeps the presentation open.
        public void Close()
        {
            if (!Application.OnPresentationBeforeClose(this))
                Application.Presentations.Remove(this);
        }
    }

    public class SlideShowSettings
    {
        private readonly Presentation presentation;

        internal SlideShowSettings(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public SlideShowWindow Run()
        {
            var wnd = new SlideShowWindow();
            presentation.Application.OnSlideShowBegin(wnd);
            return wnd;
        }
    }

    /// <summary>
    /// Has no members here, unlike PowerPoint's SlideShowWindow, which gives the running show's
    /// view and presentation.
    /// </summary>
    public class SlideShowWindow
    {
    }

    public class Slides : IEnumerable<Slide>
    {
        private readonly Presentation presentation;
        private readonly List<Slide> list = new List<Slide>();

        internal Slides(Presentation presentation)
        {
            this.presentation = presentation;
        }

        // 1-based, as in PowerPoint.
        public Slide this[int index]
        {
            get { return list[index - 1]; }
        }

        internal Slide Add()
        {
            var slide = new Slide(presentation);
            list.Add(slide);
            return slide;
        }

        // Pastes a copy of a slide (of any open presentation) at the end.
        public Slide Paste(Slide source)
        {
            // Takes the slide to copy and returns a Slide here, unlike PowerPoint's Slides.Paste,
            // which takes an insertion index, pastes from the clipboard and returns a SlideRange.
            Slide slide = Add();
            foreach (Shape shape in source.Shapes)
                slide.Shapes.Paste(shape);
            presentation.Saved = MsoTriState.msoFalse;
            presentation.Application.OnPresentationNewSlide(slide);
            return slide;
        }

        public IEnumerator<Slide> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Slide
    {
        internal Slide(Presentation presentation)
        {
            Parent = presentation;
            Shapes = new Shapes(this);
        }

        public object Parent { get; }
        public Shapes Shapes { get; }
    }

    public class Shapes : IEnumerable<Shape>
    {
        private readonly Slide slide;
        private readonly List<Shape> list = new List<Shape>();

        internal Shapes(Slide slide)
        {
            this.slide = slide;
        }

        private Presentation Presentation { get { return (Presentation)slide.Parent; } }

        // 1-based, as in PowerPoint.
        public Shape this[int index]
        {
            get { return list[index - 1]; }
        }

        // Creates the class that carries [ProgId(ClassName)], as COM would.
        public Shape AddOLEObject(float Left, float Top, float Width, float Height, string ClassName)
        {
            Shape shape = Add(ClassName);
            Presentation.Saved = MsoTriState.msoFalse;
            return shape;
        }

        // Pastes a copy of a shape: a new control of the same class with the same properties.
        public Shape Paste(Shape source)
        {
            // Takes the shape to copy and returns a Shape here, unlike PowerPoint's Shapes.Paste,
            // which takes no argument, pastes from the clipboard and returns a ShapeRange.
            Shape shape = Add(source.OLEFormat.ProgId);
            foreach (string property in OLEFormat.GetProperties(source.OLEFormat.Object))
                OLEFormat.SetProperty(shape.OLEFormat.Object, property);
            Presentation.Saved = MsoTriState.msoFalse;
            return shape;
        }

        internal Shape Add(string progId)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.IsDynamic ? Type.EmptyTypes : a.GetExportedTypes())
                .FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
            if (type == null)
                throw new COMException("Class not registered: " + progId);
            var shape = new Shape(this, Activator.CreateInstance(type));
            list.Add(shape);
            return shape;
        }

        internal void Remove(Shape shape)
        {
            list.Remove(shape);
            Presentation.Window.Deselect(shape);
            Presentation.Saved = MsoTriState.msoFalse;
        }

        public IEnumerator<Shape> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Shape
    {
        private readonly Shapes parent;

        internal Shape(Shapes parent, object control)
        {
            this.parent = parent;
            OLEFormat = new OLEFormat(control);
        }

        /// <summary>
        /// A fixed value here, unlike PowerPoint, which reports each shape's own type.
        /// </summary>
        public MsoShapeType Type { get { return MsoShapeType.msoOLEControlObject; } }
        public OLEFormat OLEFormat { get; }

        public void Delete()
        {
            parent.Remove(this);
        }
    }

    public class OLEFormat
    {
        internal OLEFormat(object control)
        {
            Object = control;
        }

        public object Object { get; }
        public string ProgId { get { return Object.GetType().GetCustomAttribute<ProgIdAttribute>().Value; } }

        public void DoVerb(int Index)
        {
            (Object as IOleObject)?.DoVerb(Index);
        }

        private static IEnumerable<PropertyInfo> Persisted(object control)
        {
            return control.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetSetMethod() != null);
        }

        // The control's persisted state as "Name=value" lines.
        internal static IEnumerable<string> GetProperties(object control)
        {
            return Persisted(control).Select(p => p.Name + "=" + p.GetValue(control));
        }

        internal static void SetProperty(object control, string nameValue)
        {
            int eq = nameValue.IndexOf('=');
            Persisted(control).First(p => p.Name == nameValue.Substring(0, eq)).SetValue(control, nameValue.Substring(eq + 1));
        }
    }

    public class DocumentWindow
    {
        private readonly Presentation presentation;

        internal DocumentWindow(Presentation presentation)
        {
            this.presentation = presentation;
            View = new View(presentation);
            Selection = new Selection(View);
        }

        public View View { get; }
        public Selection Selection { get; }

        // The user goes to a slide and selects some of its shapes (none: nothing is selected).
        public void Select(int slideIndex, params int[] shapeIndexes)
        {
            View.Slide = presentation.Slides[slideIndex];
            Selection.Shapes = shapeIndexes.Select(i => View.Slide.Shapes[i]).ToList();
            presentation.Application.OnWindowSelectionChange(Selection);
        }

        // The user pastes a copy of a shape on the current slide; the copy becomes the selection.
        public Shape Paste(Shape source)
        {
            Shape shape = View.Slide.Shapes.Paste(source);
            Selection.Shapes = new List<Shape> { shape };
            presentation.Application.OnWindowSelectionChange(Selection);
            return shape;
        }

        internal void Deselect(Shape shape)
        {
            Selection.Shapes.Remove(shape);
        }
    }

    public class View
    {
        private readonly Presentation presentation;
        private Slide slide;

        internal View(Presentation presentation)
        {
            this.presentation = presentation;
        }

        // The first slide until the user goes to another.
        public Slide Slide
        {
            get { return slide ?? presentation.Slides.FirstOrDefault(); }
            internal set { slide = value; }
        }
    }

    public class Selection
    {
        private readonly View view;

        internal Selection(View view)
        {
            this.view = view;
        }

        internal List<Shape> Shapes { get; set; } = new List<Shape>();

        public PpSelectionType Type
        {
            get { return Shapes.Count > 0 ? PpSelectionType.ppSelectionShapes : PpSelectionType.ppSelectionNone; }
        }

        // Null when no shape is selected.
        public ShapeRange ShapeRange
        {
            // Reading ShapeRange with no shape selected gives null here, unlike PowerPoint, which
            // raises a COMException.
            get { return Shapes.Count > 0 ? new ShapeRange(Shapes) : null; }
        }

        public SlideRange SlideRange
        {
            get { return new SlideRange(view.Slide); }
        }
    }

    public class ShapeRange : IEnumerable<Shape>
    {
        private readonly List<Shape> shapes;

        internal ShapeRange(List<Shape> shapes)
        {
            this.shapes = shapes.ToList();
        }

        public IEnumerator<Shape> GetEnumerator() { return shapes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SlideRange
    {
        private readonly Slide slide;

        internal SlideRange(Slide slide)
        {
            this.slide = slide;
        }

        public Shapes Shapes { get { return slide.Shapes; } }
    }
}
