// Stand-in for the DevExpress WinForms navigation bar (commercial, not served here): the members
// the Factory Order forms use, written on plain Windows Forms (a group title and LinkLabels).
namespace DevExpress.XtraNavBar
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink oLink) { Link = oLink; }
        public NavBarItemLink Link { get; private set; }
    }

    /// <summary>Shows each group's caption and, under it, its items as links.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        FlowLayoutPanel oPanel = new FlowLayoutPanel();

        public NavBarControl()
        {
            oPanel.Dock = DockStyle.Fill;
            oPanel.FlowDirection = FlowDirection.TopDown;
            oPanel.WrapContents = false;
            oPanel.AutoScroll = true;
            oPanel.BackColor = SystemColors.Window;
            Controls.Add(oPanel);
        }

        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public ViewInfo.XPExplorerBarViewInfoRegistrator View { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// The links are laid out only here, so groups or items added after EndInit never appear,
        /// and Expanded, GroupStyle and ActiveGroup change nothing; DevExpress redraws on such
        /// changes and hides the items of a collapsed group.
        /// </summary>
        public void EndInit()
        {
            oPanel.Controls.Clear();
            foreach (NavBarGroup oGroup in Groups)
            {
                oPanel.Controls.Add(oGroup.Title);
                foreach (NavBarItemLink oLink in oGroup.ItemLinks) oPanel.Controls.Add(oLink.Item.LinkControl);
            }
        }
    }

    public class OptionsNavPane { public int ExpandedWidth { get; set; } }

    public class NavBarGroup : Component
    {
        public NavBarGroup()
        {
            Title = new Label();
            Title.AutoSize = true;
            Title.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            Title.Margin = new Padding(3, 8, 3, 3);
        }

        internal Label Title { get; private set; }
        public string Name { get; set; }
        public string Caption { get { return Title.Text; } set { Title.Text = value; } }
        public bool Expanded { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem oItem) { Item = oItem; oItem.Link = this; }
        public NavBarItem Item { get; private set; }
    }

    /// <summary>An item shown as a LinkLabel; a click on it (or PerformClick) raises LinkClicked unless disabled.</summary>
    public class NavBarItem : Component
    {
        public NavBarItem()
        {
            LinkControl = new LinkLabel();
            LinkControl.AutoSize = true;
            LinkControl.Margin = new Padding(16, 3, 3, 3);
            LinkControl.LinkClicked += (s, e) => PerformClick();
        }

        public event NavBarLinkEventHandler LinkClicked;

        /// <summary>The link the user clicks.</summary>
        public LinkLabel LinkControl { get; private set; }
        internal NavBarItemLink Link { get; set; }
        public string Name { get; set; }
        public string Caption { get { return LinkControl.Text; } set { LinkControl.Text = value; } }
        public bool Enabled { get { return LinkControl.Enabled; } set { LinkControl.Enabled = value; } }

        /// <summary>Does what a click does: raises LinkClicked, nothing when disabled.</summary>
        public void PerformClick()
        {
            if (Enabled && LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(Link));
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class XPExplorerBarViewInfoRegistrator { }
}
