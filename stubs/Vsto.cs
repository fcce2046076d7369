// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon,
// Microsoft.VisualStudio.Tools.Applications.Runtime), which can't be had here. It runs an add-in's
// life cycle when the host loads it and keeps the ribbon controls as plain objects. Setting a
// property from code raises no event, as in Office; the Perform... methods are the user's actions.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }
}

namespace Microsoft.Office.Tools
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Microsoft.Office.Tools.Ribbon;

    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    // An add-in has no task panes of its own here; the collection only takes part in the life cycle.
    public sealed class CustomTaskPaneCollection : ISupportInitialize, IDisposable
    {
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(object hostContext, object hostItemProvider, string primaryCookie, string identifier, object containerComponent)
        {
            // Ignores all its arguments and returns an empty collection here, unlike VSTO, whose
            // collection manages the add-in's task panes.
            return new CustomTaskPaneCollection();
        }
    }

    public abstract class AddInBase : ISupportInitialize
    {
        private readonly Factory factory;
        private readonly IServiceProvider serviceProvider;

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.factory = factory;
            this.serviceProvider = serviceProvider;
        }

        // An add-in has no cached data.
        protected object DataHost { get { return null; } }

        // What the host does when it loads the add-in.
        public void Load()
        {
            // Load never calls OnStartup, so Startup is not raised here, unlike VSTO, which raises
            // it once the add-in is loaded.
            Initialize();
            foreach (Type type in GetType().Assembly.GetTypes().Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract))
            {
                Activator.CreateInstance(type);
            }
            FinishInitialization();
            InitializeDataBindings();
        }

        // What the host does when it unloads the add-in.
        public void Unload()
        {
            OnShutdown();
        }

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void InitializeDataBindings() { }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            return (T)serviceProvider.GetService(type);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        // Every ribbon made with this factory, in the order the host created them.
        public List<RibbonBase> Ribbons { get; } = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }
        public RibbonDropDown CreateRibbonDropDown() { return new RibbonDropDown(); }
        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }
        public RibbonEditBox CreateRibbonEditBox() { return new RibbonEditBox(); }
    }

    public abstract class RibbonBase : Component
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;

        public virtual void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonCheckBox : RibbonButton
    {
        public bool Checked { get; set; }

        // A click toggles the box before its handler runs.
        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonDropDownItem : RibbonComponent
    {
    }

    public class RibbonDropDown : RibbonControl
    {
        private RibbonDropDownItem selectedItem;

        public event RibbonControlEventHandler SelectionChanged;

        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        public RibbonDropDownItem SelectedItem
        {
            get { return selectedItem ?? Items.FirstOrDefault(); }
            set { selectedItem = value; }
        }

        public void PerformSelect(string label)
        {
            SelectedItem = Items.First(item => item.Label == label);
            SelectionChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonEditBox : RibbonControl
    {
        public event RibbonControlEventHandler TextChanged;

        public string Text { get; set; } = "";

        public void PerformTextChange(string text)
        {
            Text = text;
            TextChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }
}
