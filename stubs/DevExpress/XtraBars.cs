// Stand-in for the DevExpress XtraBars ribbon, which no package registry serves: the ribbon shows
// its toolbar, then a tab for each page, holding a box for each group with a button for each item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class BarItem
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>
    /// An item that shows an editor, made from its repository item, in the ribbon.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;

        public RepositoryItem Edit { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        private readonly BarItem _item;
        public ItemClickEventArgs(BarItem item) { _item = item; }
        public BarItem Item { get { return _item; } }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : XtraForm
    {
        private RibbonControl _ribbon;

        /// <summary>
        /// The form's ribbon: setting it attaches the ribbon to the form.
        /// </summary>
        public RibbonControl Ribbon
        {
            get { return _ribbon; }
            set
            {
                _ribbon = value;
                if (value != null && value.Parent != this) Controls.Add(value);
            }
        }
    }

    public class RibbonPageGroup
    {
        private readonly List<BarItem> _itemLinks = new List<BarItem>();
        public List<BarItem> ItemLinks { get { return _itemLinks; } }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool AllowTextClipping { get; set; }
    }

    public class RibbonPage
    {
        private readonly List<RibbonPageGroup> _groups = new List<RibbonPageGroup>();
        public List<RibbonPageGroup> Groups { get { return _groups; } }
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageCategory
    {
        private readonly List<RibbonPage> _pages = new List<RibbonPage>();
        public List<RibbonPage> Pages { get { return _pages; } }
        public string Name { get; set; }
        public string Text { get; set; }
        public Color Color { get; set; }
    }

    public class RibbonQuickToolbar
    {
        private readonly List<BarItem> _itemLinks = new List<BarItem>();
        public List<BarItem> ItemLinks { get { return _itemLinks; } }
    }

    /// <summary>
    /// The menu of the application button: the items it links and the ribbon it belongs to.
    /// </summary>
    public class ApplicationMenu : Component, ISupportInitialize
    {
        private readonly List<BarItem> _itemLinks = new List<BarItem>();

        public ApplicationMenu(IContainer container)
        {
            container.Add(this);
        }

        public List<BarItem> ItemLinks { get { return _itemLinks; } }
        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public Control BottomPaneControlContainer { get; set; }
        public Control RightPaneControlContainer { get; set; }

        // Settings take effect as they are made, so there is nothing to hold back until EndInit.
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonControl : Panel
    {
        private readonly List<BarItem> _items = new List<BarItem>();
        private readonly List<RibbonPageCategory> _pageCategories = new List<RibbonPageCategory>();
        private readonly List<RepositoryItem> _repositoryItems = new List<RepositoryItem>();
        private readonly RibbonQuickToolbar _toolbar = new RibbonQuickToolbar();
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
        }

        public List<BarItem> Items { get { return _items; } }
        public List<RibbonPageCategory> PageCategories { get { return _pageCategories; } }
        public List<RepositoryItem> RepositoryItems { get { return _repositoryItems; } }
        public RibbonQuickToolbar Toolbar { get { return _toolbar; } }
        /// <summary>
        /// This stub draws no application button, so the menu and the ApplicationIcon below are
        /// only stored, unlike DevExpress, which shows them on the ribbon.
        /// </summary>
        public ApplicationMenu ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        /// <summary>
        /// Read only while the tabs are built; setting it afterwards selects no tab, unlike
        /// DevExpress, where it switches the page shown.
        /// </summary>
        public RibbonPage SelectedPage { get; set; }
        public int MaxItemId { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// The controls are made once the ribbon is shown, after the designer code has set it up.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The controls are built only here, so pages, groups or items added to the lists later
            // never appear, unlike DevExpress, whose ribbon shows such changes at once.
            FlowLayoutPanel toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            foreach (BarItem item in _toolbar.ItemLinks)
            {
                BarEditItem edit = item as BarEditItem;
                // One right-aligned edit item turns the whole toolbar right to left, so every
                // item, earlier ones too, changes side and order; DevExpress aligns only that
                // item.
                if (edit != null && edit.Alignment == BarItemLinkAlignment.Right) toolbar.FlowDirection = FlowDirection.RightToLeft;
                toolbar.Controls.Add(CreateItemControl(item));
            }
            foreach (RibbonPageCategory category in _pageCategories)
                foreach (RibbonPage page in category.Pages)
                {
                    TabPage tab = new TabPage(page.Text) { Name = page.Name };
                    FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        GroupBox box = new GroupBox { Text = group.Text, Name = group.Name, Size = new Size(20 + 115 * group.ItemLinks.Count, 72) };
                        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
                        foreach (BarItem item in group.ItemLinks) buttons.Controls.Add(CreateItemControl(item));
                        box.Controls.Add(buttons);
                        groups.Controls.Add(box);
                    }
                    tab.Controls.Add(groups);
                    tab.BackColor = BackColor;
                    _tabs.TabPages.Add(tab);
                    if (page == SelectedPage) _tabs.SelectedTab = tab;
                }
            Controls.Add(_tabs);
            Controls.Add(toolbar);
            // The height is fixed whatever the content, where the DevExpress ribbon sizes itself.
            Height = 230;
        }

        /// <summary>
        /// The pages take the ribbon's colour, which follows the form's skin.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TabPage tab in _tabs.TabPages) tab.BackColor = BackColor;
        }

        private Control CreateItemControl(BarItem item)
        {
            BarEditItem edit = item as BarEditItem;
            if (edit != null && edit.Edit is RepositoryItemComboBox)
                return new ComboBoxEdit((RepositoryItemComboBox)edit.Edit) { Name = item.Name, Width = 160 };
            Button button = new Button { Text = item.Caption, Name = item.Name, Size = new Size(110, 30) };
            button.Click += delegate { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(item)); };
            return button;
        }
    }
}
