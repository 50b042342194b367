// Stand-in for DevExpress.XtraBars.Docking (dock panels) and DevExpress.XtraBars.Docking2010 (tabbed
// documents), built on Windows Forms. Docked panels map onto Control.Dock; panels docked as tabbed
// documents are hosted in one fill panel (padding 3) of the container, one of them on top.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>
    /// Nothing in this stub reads these flags. The caption drawn in OnPaint has no close, maximize
    /// or auto-hide buttons, and no docking limits are checked. DevExpress draws those buttons and
    /// honors the Allow flags.
    /// </summary>
    public class DockPanelOptions
    {
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
    }

    /// <summary>
    /// A docked panel. Child dock panels are stacked top to bottom in proportion to their heights; a
    /// leaf panel not docked as a tabbed document shows a caption bar above its ControlContainer.
    /// </summary>
    public class DockPanel : Panel
    {
        const int CaptionHeight = 23, Border = 4;
        DockingStyle dock = DockingStyle.Float;

        public DockPanel()
        {
            Appearance.Changed += () => { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; };
        }

        public new DockingStyle Dock
        {
            get => dock;
            set { dock = value; MapDock(); }
        }
        /// <summary>
        /// Set-only in this stub, and AutoHide hides the panel exactly as Hidden does. In
        /// DevExpress an auto-hidden panel collapses to a tab on the container's edge, and the
        /// property can be read back.
        /// </summary>
        public DockVisibility Visibility { set => Visible = value == DockVisibility.Visible; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public bool AllowBorderColorBlending { get; set; }
        public bool FloatVertical { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool DockedAsTabbedDocument { get; set; }
        public int SavedIndex { get; set; }
        public bool SavedMdiDocument { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        IEnumerable<DockPanel> ChildPanels => Controls.OfType<DockPanel>();
        bool HasCaption => !DockedAsTabbedDocument && !ChildPanels.Any();

        void MapDock()
        {
            if (Parent is DockPanel) { base.Dock = DockStyle.None; return; }
            // Float gives DockStyle.None in this stub and no floating window is made, so
            // FloatLocation and FloatSize are only stored. DevExpress shows a floating panel in
            // its own form at that place and size.
            base.Dock = DockedAsTabbedDocument ? DockStyle.Fill :
                dock == DockingStyle.Top ? DockStyle.Top : dock == DockingStyle.Bottom ? DockStyle.Bottom :
                dock == DockingStyle.Left ? DockStyle.Left : dock == DockingStyle.Right ? DockStyle.Right :
                dock == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
        }

        protected override void OnParentChanged(EventArgs e) { MapDock(); base.OnParentChanged(e); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel dp) dp.MapDock();
            else if (e.Control is ControlContainer) e.Control.Dock = DockStyle.Fill;
            else if (Controls.OfType<ControlContainer>().FirstOrDefault() is ControlContainer cc) cc.Controls.Add(e.Control);   // put straight into the panel: it goes into the panel's container
            else e.Control.BringToFront();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            var pad = HasCaption ? new System.Windows.Forms.Padding(Border, CaptionHeight, Border, Border) : System.Windows.Forms.Padding.Empty;
            if (Padding != pad) Padding = pad;
            var panels = ChildPanels.Where(p => p.Visible).ToList();
            if (panels.Count > 0)
            {
                int total = Math.Max(1, panels.Sum(p => p.Height)), y = 0, h = ClientSize.Height;
                for (int i = 0; i < panels.Count; i++)
                {
                    int ph = i == panels.Count - 1 ? h - y : panels[i].Height * h / total;
                    panels[i].Bounds = new Rectangle(0, y, ClientSize.Width, ph);
                    y += ph;
                }
            }
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HasCaption) return;
            var r = new Rectangle(Border, 2, Width - 2 * Border, CaptionHeight - 4);
            using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    /// <summary>Client area of a DockPanel; fills it below the caption.</summary>
    public class ControlContainer : Panel { }

    public class DockManager : Component, ISupportInitialize
    {
        internal static readonly ConditionalWeakTable<ContainerControl, DockManager> ByForm = new ConditionalWeakTable<ContainerControl, DockManager>();
        ContainerControl form;

        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form
        {
            get => form;
            set { form = value; if (value != null) { ByForm.Remove(value); ByForm.Add(value, this); } }
        }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public List<string> TopZIndexControls { get; } = new List<string>();

        public void BeginInit() { }

        /// <summary>Puts the root panels that are not tabbed documents into the form, then lets the document manager host the rest.</summary>
        public void EndInit()
        {
            if (form == null) return;
            foreach (var p in RootPanels.Where(p => !p.DockedAsTabbedDocument && p.Parent == null)) form.Controls.Add(p);
            Docking2010.DocumentManager.Wire(form);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking2010.Views;

    public class DocumentManager : Component, ISupportInitialize
    {
        static readonly ConditionalWeakTable<ContainerControl, DocumentManager> ByContainer = new ConditionalWeakTable<ContainerControl, DocumentManager>();
        ContainerControl container;
        BaseView view;
        bool waiting;
        internal Panel Host;

        public DocumentManager(IContainer container) { container?.Add(this); }

        public ContainerControl ContainerControl
        {
            get => container;
            set { container = value; if (value != null) { ByContainer.Remove(value); ByContainer.Add(value, this); } }
        }
        public BaseView View
        {
            get => view;
            set { view = value; if (value != null) value.Manager = this; }
        }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public void BeginInit() { }
        public void EndInit() => Wire(container);

        /// <summary>
        /// Once both managers of a container are set up and the container has a parent (the panels'
        /// SizeChanged handlers read it): one host panel fills the container in front, and every panel
        /// named by a document of the view is parented (once) with Dock=Fill into its document group.
        /// </summary>
        internal static void Wire(ContainerControl c)
        {
            if (c == null || !ByContainer.TryGetValue(c, out var dm) || !DockManager.ByForm.TryGetValue(c, out var dock) || dm.View == null) return;
            if (c.Parent == null)
            {
                if (!dm.waiting) { dm.waiting = true; c.ParentChanged += (s, e) => Wire(c); }
                return;
            }
            if (dm.Host == null)
            {
                // the documents host (padding 3) holds the document group, which holds the panels
                var host = new Panel { Dock = DockStyle.Fill, Padding = new System.Windows.Forms.Padding(3) };
                if (!dm.View.Appearance.BackColor.IsEmpty) host.BackColor = dm.View.Appearance.BackColor;
                dm.Host = new Panel { Dock = DockStyle.Fill };
                host.Controls.Add(dm.Host);
                c.Controls.Add(host);
                host.BringToFront();
            }
            bool first = dm.Host.Controls.Count == 0;
            foreach (var d in dm.View.Documents)
            {
                var p = dock.RootPanels.FirstOrDefault(x => x.Name == d.ControlName);
                if (p != null && p.Parent != dm.Host) dm.Host.Controls.Add(p);
            }
            // As in a tab group, only the group's first document is shown at first.
            var active = (dm.View as Views.Tabbed.TabbedView)?.DocumentGroups.FirstOrDefault()?.Items.FirstOrDefault();
            if (first && active != null)
                foreach (Control p in dm.Host.Controls) p.Visible = p.Name == active.ControlName;
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseView : Component, ISupportInitialize
    {
        internal DocumentManager Manager;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public List<BaseDocument> Documents { get; } = new List<BaseDocument>();

        /// <summary>Brings the document hosting control to the front and shows it.</summary>
        public void ActivateDocument(Control control)
        {
            if (Manager?.Host == null) DocumentManager.Wire(Manager?.ContainerControl);
            if (Manager?.Host == null || control.Parent != Manager.Host) return;
            control.Visible = true;
            control.BringToFront();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseDocument : Component, ISupportInitialize
    {
        public string Caption { get; set; }
        public string ControlName { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    using DevExpress.XtraTab;

    /// <summary>
    /// Only stored. This stub draws no tab headers, header buttons or document selector, unlike
    /// DevExpress, where a document group shows a header strip for switching documents.
    /// </summary>
    public class DocumentGroupProperties
    {
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public bool ShowDocumentSelectorButton { get; set; } = true;
        public bool ShowTabHeader { get; set; } = true;
    }

    public class DocumentProperties
    {
        /// <summary>
        /// Only stored, so in this stub a document can never be closed or floated from the view. In
        /// DevExpress, Default lets the user close or float it.
        /// </summary>
        public DefaultBoolean AllowClose { get; set; }
        public DefaultBoolean AllowFloat { get; set; }
        public DefaultBoolean AllowFloatOnDoubleClick { get; set; }
        public int TabWidth { get; set; }
    }

    public class TabbedView : BaseView
    {
        public TabbedView(IContainer container) { container?.Add(this); }
        public DocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();
        public List<DocumentGroup> DocumentGroups { get; } = new List<DocumentGroup>();
        public Orientation Orientation { get; set; }
        public DefaultBoolean UseDocumentSelector { get; set; }
    }

    public class DocumentGroup : Component, ISupportInitialize
    {
        public DocumentGroup(IContainer container) { container?.Add(this); }
        public List<Document> Items { get; } = new List<Document>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Document : BaseDocument
    {
        public Document(IContainer container) { container?.Add(this); }
        public DocumentProperties Properties { get; } = new DocumentProperties();
    }
}
