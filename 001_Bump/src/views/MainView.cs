/*
 * Runs the main window. A tree on the left lists groups with their profiles beneath them, and a
 * tab control on the right hosts a profiles list page plus editor pages for groups and profiles.
 * Toolbar buttons, menu items and context-menu items share click handlers. These handlers read the
 * selected tree node's tag ("G" or "P" followed by an ID) and forward the request to an
 * IMainController. The controller calls back into the IMainView methods here to rebuild the tree,
 * open editor tabs and enable or disable commands. On load the form prepares a per-user data
 * folder and database copy, checks for updates, then asks the controller for the profiles list and
 * the group data.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

using Bump.controllers;
using Bump.models;
using Szotar.WindowsForms;

namespace Bump.views
{
    /// <summary>
    /// main application form
    /// </summary>
    public class MainView : Form, IMainView
    {
        #region class delceration

        internal MenuStrip MainviewMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem exitToolStripMenuItem;
        internal ToolStrip MainViewtoolStrip;
        private StatusStrip MainViewStatusStrip;
        private ToolStripStatusLabel StatusStatusStripLabel;
        private IContainer components;
        private SplitContainer MainSplitContainer;
        private Panel ProfilesPanel;
        private Panel HeaderProfilesPanel;
        private Label label1;
        private ImageList ProfilesTreeViewImageList;
        private ToolStripMenuItem groupsToolStripMenuItem;
        private ToolStripMenuItem profilesToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        internal ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton AddGroupToolStripButton;
        internal Panel ContentPanel;
        internal TabControl MainTabControl;
        internal Button CloseTabButton;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem closeActiveTabToolStripMenuItem;
        internal ContextMenuStrip GroupsContextMenuStrip;
        private ToolStripMenuItem AddGroupContextToolStripMenuItem;
        internal TreeView ProfilesTreeView;
        internal ToolStripMenuItem addNewGroupToolStripMenuItem;
        internal ToolStripButton EditGroupStripButton;
        internal ToolStripMenuItem editGroupToolStripMenuItem;
        internal ToolStripMenuItem deleteGroupToolStripMenuItem;
        internal ToolStripButton DelGroupStripButton;
        internal ToolStripMenuItem addProfileToolStripMenuItem;
        internal ToolStripButton addProfileToolStripButton;
        internal ToolStripButton editProfileToolStripButton;
        internal ToolStripMenuItem editProfileToolStripMenuItem;
        internal ToolStripMenuItem deleteProfileToolStripMenuItem;
        internal ToolStripButton removeProfileToolStripButton;
        internal ToolStripMenuItem applyThisProfileToolStripMenuItem;
        internal ToolStripButton applyProfileToolStripButton;
        internal ContextMenuStrip ProfilesContextMenuStrip;
        private ToolStripMenuItem DeleteProfileContextToolStripMenuItem;
        private ToolStripMenuItem ApplyProfileContextToolStripMenuItem;
        internal ToolStripMenuItem ProfileDetailContextToolStripMenuItem;
        internal ToolStripMenuItem EditGroupContexttoolStripMenuItem;
        internal ToolStripMenuItem DeleteGroupContextToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        internal ToolStripMenuItem AddProfileContexttoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem italianoToolStripMenuItem;
        private ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Win32 uxtheme call, used on load to give the profiles tree the explorer visual style;
        /// the P/Invoke signature takes the window handle and two theme strings.
        /// </summary>
        [DllImport("uxtheme", CharSet = CharSet.Unicode)]
        public extern static Int32 SetWindowTheme(IntPtr hWnd, String textSubAppName, String textSubIdList);

        #endregion 

        #region main controller
       
        /// <summary>
        /// Controller that receives every user action from this form; it is assigned once in a
        /// constructor and used by all handlers, so it must never be left null.
        /// </summary>
        IMainController _mainController = null;
        
        /// <summary>
        /// main form constructor
        /// </summary>
        public MainView()
        {
            // Controls are built before the controller exists, so the form is complete by the time
            // the controller holds a reference to it.
            InitializeComponent();
            // Passes this form to the new MainController, so the controller and the view refer to
            // each other.
            _mainController = new MainController(this);
        }

        /// <summary>
        /// main form constructor
        /// </summary>
        /// <param name="mainController"></param>
        public MainView(IMainController mainController)
        {
            // Uses a controller supplied by the caller instead of creating one, so the caller
            // decides what drives this view.
            InitializeComponent();
            // Unlike the parameterless constructor, this one does not check the argument; a null
            // here fails only later, at the first handler that calls the controller.
            _mainController = mainController;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list and both context menus, because they were created
            // with this container; they are released only on the managed disposal path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal releases the form's own controls whether or not components was set.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ProfilesPanel = new System.Windows.Forms.Panel();
            this.ProfilesTreeView = new System.Windows.Forms.TreeView();
            this.ProfilesTreeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.HeaderProfilesPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.MainviewMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyThisProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.addProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeActiveTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainViewtoolStrip = new System.Windows.Forms.ToolStrip();
            this.AddGroupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EditGroupStripButton = new System.Windows.Forms.ToolStripButton();
            this.DelGroupStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.applyProfileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.addProfileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editProfileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeProfileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.MainViewStatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusStatusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.CloseTabButton = new System.Windows.Forms.Button();
            this.GroupsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddGroupContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGroupContexttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteGroupContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.AddProfileContexttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProfilesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ApplyProfileContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ProfileDetailContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteProfileContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.ProfilesPanel.SuspendLayout();
            this.HeaderProfilesPanel.SuspendLayout();
            this.ContentPanel.SuspendLayout();
            this.MainviewMenuStrip.SuspendLayout();
            this.MainViewtoolStrip.SuspendLayout();
            this.MainViewStatusStrip.SuspendLayout();
            this.GroupsContextMenuStrip.SuspendLayout();
            this.ProfilesContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplitContainer
            // 
            resources.ApplyResources(this.MainSplitContainer, "MainSplitContainer");
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            resources.ApplyResources(this.MainSplitContainer.Panel1, "MainSplitContainer.Panel1");
            this.MainSplitContainer.Panel1.Controls.Add(this.ProfilesPanel);
            // 
            // MainSplitContainer.Panel2
            // 
            resources.ApplyResources(this.MainSplitContainer.Panel2, "MainSplitContainer.Panel2");
            this.MainSplitContainer.Panel2.Controls.Add(this.ContentPanel);
            // 
            // ProfilesPanel
            // 
            resources.ApplyResources(this.ProfilesPanel, "ProfilesPanel");
            this.ProfilesPanel.Controls.Add(this.ProfilesTreeView);
            this.ProfilesPanel.Controls.Add(this.HeaderProfilesPanel);
            this.ProfilesPanel.Name = "ProfilesPanel";
            // 
            // ProfilesTreeView
            // 
            resources.ApplyResources(this.ProfilesTreeView, "ProfilesTreeView");
            this.ProfilesTreeView.HideSelection = false;
            this.ProfilesTreeView.ImageList = this.ProfilesTreeViewImageList;
            this.ProfilesTreeView.Name = "ProfilesTreeView";
            this.ProfilesTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ProfilesTreeView.Nodes")))});
            this.ProfilesTreeView.DoubleClick += new System.EventHandler(this.ProfilesTreeView_DoubleClick);
            this.ProfilesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProfilesTreeView_AfterSelect);
            // 
            // ProfilesTreeViewImageList
            // 
            this.ProfilesTreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ProfilesTreeViewImageList.ImageStream")));
            this.ProfilesTreeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ProfilesTreeViewImageList.Images.SetKeyName(0, "view_tree.png");
            this.ProfilesTreeViewImageList.Images.SetKeyName(1, "hardware.png");
            // 
            // HeaderProfilesPanel
            // 
            resources.ApplyResources(this.HeaderProfilesPanel, "HeaderProfilesPanel");
            this.HeaderProfilesPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            this.HeaderProfilesPanel.Controls.Add(this.label1);
            this.HeaderProfilesPanel.Name = "HeaderProfilesPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ContentPanel.Controls.Add(this.MainTabControl);
            this.ContentPanel.Name = "ContentPanel";
            // 
            // MainTabControl
            // 
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            // 
            // MainviewMenuStrip
            // 
            resources.ApplyResources(this.MainviewMenuStrip, "MainviewMenuStrip");
            this.MainviewMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.groupsToolStripMenuItem,
            this.profilesToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.MainviewMenuStrip.Name = "MainviewMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // groupsToolStripMenuItem
            // 
            resources.ApplyResources(this.groupsToolStripMenuItem, "groupsToolStripMenuItem");
            this.groupsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewGroupToolStripMenuItem,
            this.editGroupToolStripMenuItem,
            this.deleteGroupToolStripMenuItem});
            this.groupsToolStripMenuItem.Name = "groupsToolStripMenuItem";
            // 
            // addNewGroupToolStripMenuItem
            // 
            resources.ApplyResources(this.addNewGroupToolStripMenuItem, "addNewGroupToolStripMenuItem");
            this.addNewGroupToolStripMenuItem.Image = global::Bump.Properties.Resources.AddGroup;
            this.addNewGroupToolStripMenuItem.Name = "addNewGroupToolStripMenuItem";
            this.addNewGroupToolStripMenuItem.Click += new System.EventHandler(this.AddGroupToolStripButton_Click);
            // 
            // editGroupToolStripMenuItem
            // 
            resources.ApplyResources(this.editGroupToolStripMenuItem, "editGroupToolStripMenuItem");
            this.editGroupToolStripMenuItem.Image = global::Bump.Properties.Resources.EditGroup;
            this.editGroupToolStripMenuItem.Name = "editGroupToolStripMenuItem";
            this.editGroupToolStripMenuItem.Click += new System.EventHandler(this.EditGroupStripButton_Click);
            // 
            // deleteGroupToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteGroupToolStripMenuItem, "deleteGroupToolStripMenuItem");
            this.deleteGroupToolStripMenuItem.Image = global::Bump.Properties.Resources.DelGroup;
            this.deleteGroupToolStripMenuItem.Name = "deleteGroupToolStripMenuItem";
            this.deleteGroupToolStripMenuItem.Click += new System.EventHandler(this.DelGroupStripButton_Click);
            // 
            // profilesToolStripMenuItem
            // 
            resources.ApplyResources(this.profilesToolStripMenuItem, "profilesToolStripMenuItem");
            this.profilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyThisProfileToolStripMenuItem,
            this.toolStripMenuItem3,
            this.addProfileToolStripMenuItem,
            this.editProfileToolStripMenuItem,
            this.deleteProfileToolStripMenuItem});
            this.profilesToolStripMenuItem.Name = "profilesToolStripMenuItem";
            // 
            // applyThisProfileToolStripMenuItem
            // 
            resources.ApplyResources(this.applyThisProfileToolStripMenuItem, "applyThisProfileToolStripMenuItem");
            this.applyThisProfileToolStripMenuItem.Image = global::Bump.Properties.Resources.Apply;
            this.applyThisProfileToolStripMenuItem.Name = "applyThisProfileToolStripMenuItem";
            this.applyThisProfileToolStripMenuItem.Click += new System.EventHandler(this.applyProfileToolStripButton_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // addProfileToolStripMenuItem
            // 
            resources.ApplyResources(this.addProfileToolStripMenuItem, "addProfileToolStripMenuItem");
            this.addProfileToolStripMenuItem.Image = global::Bump.Properties.Resources.AddProfile;
            this.addProfileToolStripMenuItem.Name = "addProfileToolStripMenuItem";
            this.addProfileToolStripMenuItem.Click += new System.EventHandler(this.addProfileToolStripButton_Click);
            // 
            // editProfileToolStripMenuItem
            // 
            resources.ApplyResources(this.editProfileToolStripMenuItem, "editProfileToolStripMenuItem");
            this.editProfileToolStripMenuItem.Image = global::Bump.Properties.Resources.EditProfile;
            this.editProfileToolStripMenuItem.Name = "editProfileToolStripMenuItem";
            this.editProfileToolStripMenuItem.Click += new System.EventHandler(this.editProfileToolStripButton_Click);
            // 
            // deleteProfileToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteProfileToolStripMenuItem, "deleteProfileToolStripMenuItem");
            this.deleteProfileToolStripMenuItem.Image = global::Bump.Properties.Resources.DelProfile;
            this.deleteProfileToolStripMenuItem.Name = "deleteProfileToolStripMenuItem";
            this.deleteProfileToolStripMenuItem.Click += new System.EventHandler(this.removeProfileToolStripButton_Click);
            // 
            // toolsToolStripMenuItem
            // 
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            // 
            // languageToolStripMenuItem
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.italianoToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // italianoToolStripMenuItem
            // 
            resources.ApplyResources(this.italianoToolStripMenuItem, "italianoToolStripMenuItem");
            this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            this.italianoToolStripMenuItem.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            resources.ApplyResources(this.windowToolStripMenuItem, "windowToolStripMenuItem");
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeActiveTabToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            // 
            // closeActiveTabToolStripMenuItem
            // 
            resources.ApplyResources(this.closeActiveTabToolStripMenuItem, "closeActiveTabToolStripMenuItem");
            this.closeActiveTabToolStripMenuItem.Name = "closeActiveTabToolStripMenuItem";
            this.closeActiveTabToolStripMenuItem.Click += new System.EventHandler(this.CloseTabButton_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdatesToolStripMenuItem,
            this.toolStripSeparator4,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // checkUpdatesToolStripMenuItem
            // 
            resources.ApplyResources(this.checkUpdatesToolStripMenuItem, "checkUpdatesToolStripMenuItem");
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainViewtoolStrip
            // 
            resources.ApplyResources(this.MainViewtoolStrip, "MainViewtoolStrip");
            this.MainViewtoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddGroupToolStripButton,
            this.EditGroupStripButton,
            this.DelGroupStripButton,
            this.toolStripSeparator2,
            this.applyProfileToolStripButton,
            this.addProfileToolStripButton,
            this.editProfileToolStripButton,
            this.removeProfileToolStripButton});
            this.MainViewtoolStrip.Name = "MainViewtoolStrip";
            this.MainViewtoolStrip.Stretch = true;
            // 
            // AddGroupToolStripButton
            // 
            resources.ApplyResources(this.AddGroupToolStripButton, "AddGroupToolStripButton");
            this.AddGroupToolStripButton.Image = global::Bump.Properties.Resources.AddGroup;
            this.AddGroupToolStripButton.Name = "AddGroupToolStripButton";
            this.AddGroupToolStripButton.Click += new System.EventHandler(this.AddGroupToolStripButton_Click);
            // 
            // EditGroupStripButton
            // 
            resources.ApplyResources(this.EditGroupStripButton, "EditGroupStripButton");
            this.EditGroupStripButton.Image = global::Bump.Properties.Resources.EditGroup;
            this.EditGroupStripButton.Name = "EditGroupStripButton";
            this.EditGroupStripButton.Click += new System.EventHandler(this.EditGroupStripButton_Click);
            // 
            // DelGroupStripButton
            // 
            resources.ApplyResources(this.DelGroupStripButton, "DelGroupStripButton");
            this.DelGroupStripButton.Image = global::Bump.Properties.Resources.DelGroup;
            this.DelGroupStripButton.Name = "DelGroupStripButton";
            this.DelGroupStripButton.Click += new System.EventHandler(this.DelGroupStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // applyProfileToolStripButton
            // 
            resources.ApplyResources(this.applyProfileToolStripButton, "applyProfileToolStripButton");
            this.applyProfileToolStripButton.Image = global::Bump.Properties.Resources.Apply;
            this.applyProfileToolStripButton.Name = "applyProfileToolStripButton";
            this.applyProfileToolStripButton.Click += new System.EventHandler(this.applyProfileToolStripButton_Click);
            // 
            // addProfileToolStripButton
            // 
            resources.ApplyResources(this.addProfileToolStripButton, "addProfileToolStripButton");
            this.addProfileToolStripButton.Image = global::Bump.Properties.Resources.AddProfile;
            this.addProfileToolStripButton.Name = "addProfileToolStripButton";
            this.addProfileToolStripButton.Click += new System.EventHandler(this.addProfileToolStripButton_Click);
            // 
            // editProfileToolStripButton
            // 
            resources.ApplyResources(this.editProfileToolStripButton, "editProfileToolStripButton");
            this.editProfileToolStripButton.Image = global::Bump.Properties.Resources.EditProfile;
            this.editProfileToolStripButton.Name = "editProfileToolStripButton";
            this.editProfileToolStripButton.Click += new System.EventHandler(this.editProfileToolStripButton_Click);
            // 
            // removeProfileToolStripButton
            // 
            resources.ApplyResources(this.removeProfileToolStripButton, "removeProfileToolStripButton");
            this.removeProfileToolStripButton.Image = global::Bump.Properties.Resources.DelProfile;
            this.removeProfileToolStripButton.Name = "removeProfileToolStripButton";
            this.removeProfileToolStripButton.Click += new System.EventHandler(this.removeProfileToolStripButton_Click);
            // 
            // MainViewStatusStrip
            // 
            resources.ApplyResources(this.MainViewStatusStrip, "MainViewStatusStrip");
            this.MainViewStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusStatusStripLabel});
            this.MainViewStatusStrip.Name = "MainViewStatusStrip";
            // 
            // StatusStatusStripLabel
            // 
            resources.ApplyResources(this.StatusStatusStripLabel, "StatusStatusStripLabel");
            this.StatusStatusStripLabel.Name = "StatusStatusStripLabel";
            this.StatusStatusStripLabel.Spring = true;
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Bump.Properties.Resources.reload;
            this.toolStripButton1.Name = "toolStripButton1";

            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Checked = true;
            this.toolStripButton2.CheckOnClick = true;
            this.toolStripButton2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Bump.Properties.Resources.view_tree;
            this.toolStripButton2.Name = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Image = global::Bump.Properties.Resources.Groups;
            this.toolStripButton3.Name = "toolStripButton3";

            // 
            // toolStripButton4
            // 
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Image = global::Bump.Properties.Resources.AddGroup;
            this.toolStripButton4.Name = "toolStripButton4";

            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Image = global::Bump.Properties.Resources.EditGroup;
            this.toolStripButton5.Name = "toolStripButton5";
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Image = global::Bump.Properties.Resources.DelGroup;
            this.toolStripButton6.Name = "toolStripButton6";

            // 
            // CloseTabButton
            // 
            resources.ApplyResources(this.CloseTabButton, "CloseTabButton");
            this.CloseTabButton.Name = "CloseTabButton";
            this.CloseTabButton.UseVisualStyleBackColor = true;
            this.CloseTabButton.Click += new System.EventHandler(this.CloseTabButton_Click);
            // 
            // GroupsContextMenuStrip
            // 
            resources.ApplyResources(this.GroupsContextMenuStrip, "GroupsContextMenuStrip");
            this.GroupsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddGroupContextToolStripMenuItem,
            this.EditGroupContexttoolStripMenuItem,
            this.DeleteGroupContextToolStripMenuItem,
            this.toolStripSeparator3,
            this.AddProfileContexttoolStripMenuItem});
            this.GroupsContextMenuStrip.Name = "GroupsContextMenuStrip";
            // 
            // AddGroupContextToolStripMenuItem
            // 
            resources.ApplyResources(this.AddGroupContextToolStripMenuItem, "AddGroupContextToolStripMenuItem");
            this.AddGroupContextToolStripMenuItem.Image = global::Bump.Properties.Resources.AddGroup;
            this.AddGroupContextToolStripMenuItem.Name = "AddGroupContextToolStripMenuItem";
            this.AddGroupContextToolStripMenuItem.Click += new System.EventHandler(this.AddGroupToolStripButton_Click);
            // 
            // EditGroupContexttoolStripMenuItem
            // 
            resources.ApplyResources(this.EditGroupContexttoolStripMenuItem, "EditGroupContexttoolStripMenuItem");
            this.EditGroupContexttoolStripMenuItem.Image = global::Bump.Properties.Resources.EditGroup;
            this.EditGroupContexttoolStripMenuItem.Name = "EditGroupContexttoolStripMenuItem";
            this.EditGroupContexttoolStripMenuItem.Click += new System.EventHandler(this.EditGroupStripButton_Click);
            // 
            // DeleteGroupContextToolStripMenuItem
            // 
            resources.ApplyResources(this.DeleteGroupContextToolStripMenuItem, "DeleteGroupContextToolStripMenuItem");
            this.DeleteGroupContextToolStripMenuItem.Image = global::Bump.Properties.Resources.DelGroup;
            this.DeleteGroupContextToolStripMenuItem.Name = "DeleteGroupContextToolStripMenuItem";
            this.DeleteGroupContextToolStripMenuItem.Click += new System.EventHandler(this.DelGroupStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // AddProfileContexttoolStripMenuItem
            // 
            resources.ApplyResources(this.AddProfileContexttoolStripMenuItem, "AddProfileContexttoolStripMenuItem");
            this.AddProfileContexttoolStripMenuItem.Image = global::Bump.Properties.Resources.AddProfile;
            this.AddProfileContexttoolStripMenuItem.Name = "AddProfileContexttoolStripMenuItem";
            this.AddProfileContexttoolStripMenuItem.Click += new System.EventHandler(this.addProfileToolStripButton_Click);
            // 
            // ProfilesContextMenuStrip
            // 
            resources.ApplyResources(this.ProfilesContextMenuStrip, "ProfilesContextMenuStrip");
            this.ProfilesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ApplyProfileContextToolStripMenuItem,
            this.toolStripSeparator1,
            this.ProfileDetailContextToolStripMenuItem,
            this.DeleteProfileContextToolStripMenuItem});
            this.ProfilesContextMenuStrip.Name = "GroupsContextMenuStrip";
            // 
            // ApplyProfileContextToolStripMenuItem
            // 
            resources.ApplyResources(this.ApplyProfileContextToolStripMenuItem, "ApplyProfileContextToolStripMenuItem");
            this.ApplyProfileContextToolStripMenuItem.Image = global::Bump.Properties.Resources.Apply;
            this.ApplyProfileContextToolStripMenuItem.Name = "ApplyProfileContextToolStripMenuItem";
            this.ApplyProfileContextToolStripMenuItem.Click += new System.EventHandler(this.applyProfileToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // ProfileDetailContextToolStripMenuItem
            // 
            resources.ApplyResources(this.ProfileDetailContextToolStripMenuItem, "ProfileDetailContextToolStripMenuItem");
            this.ProfileDetailContextToolStripMenuItem.Image = global::Bump.Properties.Resources.EditProfile;
            this.ProfileDetailContextToolStripMenuItem.Name = "ProfileDetailContextToolStripMenuItem";
            this.ProfileDetailContextToolStripMenuItem.Click += new System.EventHandler(this.editProfileToolStripButton_Click);
            // 
            // DeleteProfileContextToolStripMenuItem
            // 
            resources.ApplyResources(this.DeleteProfileContextToolStripMenuItem, "DeleteProfileContextToolStripMenuItem");
            this.DeleteProfileContextToolStripMenuItem.Image = global::Bump.Properties.Resources.DelGroup;
            this.DeleteProfileContextToolStripMenuItem.Name = "DeleteProfileContextToolStripMenuItem";
            this.DeleteProfileContextToolStripMenuItem.Click += new System.EventHandler(this.removeProfileToolStripButton_Click);
            // 
            // MainView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CloseTabButton);
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.MainViewStatusStrip);
            this.Controls.Add(this.MainViewtoolStrip);
            this.Controls.Add(this.MainviewMenuStrip);
            this.MainMenuStrip = this.MainviewMenuStrip;
            this.Name = "MainView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainView_Load);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            this.ProfilesPanel.ResumeLayout(false);
            this.HeaderProfilesPanel.ResumeLayout(false);
            this.HeaderProfilesPanel.PerformLayout();
            this.ContentPanel.ResumeLayout(false);
            this.MainviewMenuStrip.ResumeLayout(false);
            this.MainviewMenuStrip.PerformLayout();
            this.MainViewtoolStrip.ResumeLayout(false);
            this.MainViewtoolStrip.PerformLayout();
            this.MainViewStatusStrip.ResumeLayout(false);
            this.MainViewStatusStrip.PerformLayout();
            this.GroupsContextMenuStrip.ResumeLayout(false);
            this.ProfilesContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Startup sequence: styling, status message, data folder and database copy, update check,
        /// then the controller's initial loads, all run in that order on the UI thread.
        /// </summary>
        private void MainView_Load(object sender, EventArgs e)
        {
            // seter il rendering dell formand controllers grafici
            // per ottenre un design php carino con windows 7
            // controllo update

            this.MainviewMenuStrip.Renderer = new ToolStripAeroRenderer(ToolbarTheme.Toolbar);
            // Menu, toolbar, status bar and both context menus each get their own renderer
            // instance with the same toolbar theme, so they all look alike.
            this.MainViewtoolStrip.Renderer = new ToolStripAeroRenderer(ToolbarTheme.Toolbar);
            this.MainViewStatusStrip.Renderer = new ToolStripAeroRenderer(ToolbarTheme.Toolbar);
            this.GroupsContextMenuStrip.Renderer = new ToolStripAeroRenderer(ToolbarTheme.Toolbar);
            this.ProfilesContextMenuStrip.Renderer = new ToolStripAeroRenderer(ToolbarTheme.Toolbar);

            // Needs the tree's window handle, which reading Handle creates if necessary.
            SetWindowTheme(this.ProfilesTreeView.Handle, "explorer", null);
            
            // Shows the wait message before the slow work that follows.
            StatusStatusStripLabel.Text = Risorse.LOADING_PLEASE_WAIT;
            // Refresh plus DoEvents lets the label actually paint. Without them the message would
            // not appear until the load finished, because the folder setup, file copy and network
            // check all block the UI thread.
            this.Refresh();
            Application.DoEvents();

            // creazione dell directory dati
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bump"))
            {
                // Creates a Bump folder under the user's local application data folder.
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bump");
            }
            // copia il file di database se non esist egià qunello dell'utente
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bump\Data.sdf"))
            {
                // Copies the Data.sdf shipped beside the executable only when the user copy is
                // missing, so an existing user database is never overwritten. File.Copy throws if
                // the shipped file is absent.
                File.Copy(Application.StartupPath + @"\Data.sdf", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bump\Data.sdf");
            }
            
            //check update at startup
            CheckUpdate(false);
            //carica primo form e pulisce il resto
            try
            {
                // The wait cursor covers both controller calls and is reset in the finally block.
                this.Cursor = Cursors.WaitCursor;
                // The profiles list page is requested first, so on a fresh form it is the first
                // tab; LoadData, CloseTab and AddExistingProfilesListView all look at tab index 0
                // for it.
                _mainController.AddExistingProfilesListViewAction();
                // Second step of the startup load; runs only if the profiles list step did not
                // throw.
                _mainController.LoadAction();
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so a load failure still leaves Load; the
                // finally block runs first.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so the cursor and status text never stay
                // in the busy state.
                this.Cursor = Cursors.Default;
                StatusStatusStripLabel.Text = Risorse.READY;
            }
        }

        /// <summary>
        /// The controller decides how the About box is shown; it can call back into ShowAbout.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainController.ShowAboutAction();
        }

        #region metodi che implementano i metodi dell'interfaccia IMainView

        /// <summary>
        /// Called by the controller after a group deletion; asks the controller to reload so the
        /// tree reflects the change.
        /// </summary>
        public void DelGroup()
        {
            _mainController.LoadAction();
        }

        /// <summary>
        /// Opens a new tab holding a group editor in edit mode for the given group ID. Each call
        /// adds another page, and no check is made for an editor already open for that ID.
        /// </summary>
        public void EditGroup(int id)
        {
            // crea nuovo tabpage e nuovo controllo utente
            // assegna la pagina alla collection di pagine del tabcontrol
            
            this.MainTabControl.Visible = true;

            TabPage formAddGroupPage = new TabPage(Risorse.EDIT_EXISTING_GROUP);
            // The editor receives this view, the page that hosts it and the controller.
            AddGroupView formAddGroupControl = new AddGroupView(this, formAddGroupPage, _mainController);
            // ID and EditMode are set after construction but before the page is shown.
            formAddGroupControl.ID = id;
            formAddGroupControl.EditMode = AddGroupView.FormEditMode.Edit;
            formAddGroupPage.UseVisualStyleBackColor = true;
            formAddGroupPage.Controls.Add(formAddGroupControl);
            this.MainTabControl.TabPages.Add(formAddGroupPage);

            // Docking happens after the control is placed on the page, so it fills the page's
            // client area.
            formAddGroupControl.Dock = DockStyle.Fill;
            // Resets the content panel to the standard control color, as the other add and edit
            // openers do.
            ContentPanel.BackColor = Color.FromKnownColor(KnownColor.Control);

            // The close button stays hidden until at least one closable tab exists; CloseTab hides
            // it again.
            CloseTabButton.Visible = true;

            // Selecting the new page brings the editor to the front right away.
            this.MainTabControl.SelectedTab = formAddGroupPage;
        }

        /// <summary>
        /// Rebuilds the tree from scratch from the supplied groups. It also refreshes the profiles
        /// list page when one is at tab index 0 and resets the window title.
        /// </summary>
        public void LoadData(IList<Group> groups)
        {

            // Refreshes the list only when the first tab already holds a ProfilesListView;
            // otherwise the tabs are left alone.
            if (this.MainTabControl.TabPages.Count > 0
                && this.MainTabControl.TabPages[0].Controls[0] is ProfilesListView)
            {
                _mainController.AddExistingProfilesListViewAction();
            }
            
            this.Text = "Bump - ver. " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Clearing first means stale groups or profiles from a previous load never remain.
            ProfilesTreeView.Nodes.Clear();

            TreeNode node = null;
            TreeNode childNode = null;

            foreach (Group group in groups)
            {
                // Image index 0 is the image keyed view_tree.png in the tree's image list, used
                // for groups both normally and when selected.
                node = new TreeNode(group.Name, 0, 0);
                // Tag format "G" plus the ID, for example group 7 becomes "G7". The click handlers
                // test the first character and parse the rest as an int.
                node.Tag = "G" + group.ID.ToString();
                
                ProfilesTreeView.Nodes.Add(node);
                // Iterates group.Profiles, so a group with no profiles appears as a node with no
                // children.
                foreach (Profile profile in group.Profiles)
                {
                    // Image index 1, keyed hardware.png, marks profile nodes.
                    childNode = new TreeNode(profile.Name, 1, 1);
                    // Profile tags use "P" plus the ID, for example profile 12 becomes "P12"; this
                    // is also the key SelectProfile and EditProfile(string) search for.
                    childNode.Tag = "P" + profile.ID.ToString();
                    node.Nodes.Add(childNode);
                }
            }
            // Shows every profile without the user expanding groups.
            this.ProfilesTreeView.ExpandAll();
        }

        /// <summary>
        /// Closes through the normal Form path, so closing events and disposal follow.
        /// </summary>
        public void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// The About form is modal and is disposed when the using block ends, after the dialog
        /// closes.
        /// </summary>
        public void ShowAbout()
        {
            using (AboutView aboutForm = new AboutView())
            {
                aboutForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens a new group editor tab. Unlike EditGroup it sets neither ID nor EditMode, so the
        /// editor's own defaults apply.
        /// </summary>
        public void AddGroup()
        {
            // crea nuovo tabpage e nuovo controllo utente
            // assegna la pagina alla collection di pagine del tabcontrol
            this.MainTabControl.Visible = true;

            TabPage formAddGroupPage = new TabPage(Risorse.ADD_NEW_GROUP);
            AddGroupView formAddGroupControl = new AddGroupView(this, formAddGroupPage, _mainController);
            formAddGroupPage.UseVisualStyleBackColor = true;
            formAddGroupPage.Controls.Add(formAddGroupControl);
            this.MainTabControl.TabPages.Add(formAddGroupPage);
            formAddGroupControl.Dock = DockStyle.Fill;
            ContentPanel.BackColor = Color.FromKnownColor(KnownColor.Control);
            CloseTabButton.Visible = true;
            this.MainTabControl.SelectedTab = formAddGroupPage;
        }

        /// <summary>
        /// Closes the selected tab, except that the profiles list page is never removed. It then
        /// hides the close button when no closable tab is left.
        /// </summary>
        public void CloseTab()
        {
            // With no tabs there is nothing to close, and the button state is left unchanged.
            if (this.MainTabControl.TabCount > 0)
            {
                TabPage selectedPage = this.MainTabControl.SelectedTab;
                // Only set to true for an empty page or for a page whose first control is not the
                // profiles list.
                bool removePage = false;

                if (selectedPage.Controls.Count > 0)
                {
                    // A page whose first control is a ProfilesListView keeps removePage false, so
                    // the close request is ignored for it.
                    if (!(selectedPage.Controls[0] is ProfilesListView))
                    {
                        // dispose dei controlli presenti
                        foreach (Control c in selectedPage.Controls)
                        {
                            // Editor controls are disposed before the page is removed, since
                            // removing a page from the tab control does not dispose its contents.
                            c.Dispose();
                        }
                        // svuota la collection di controlli
                        selectedPage.Controls.Clear();
                        // The page is emptied first and then removed from the tab control below.
                        removePage = true;
                    }
                }
                else
                {
                    // An empty page has nothing to dispose and is simply removed.
                    removePage = true;
                }

                if (removePage)
                {
                    // Removing the selected page makes the tab control select another remaining
                    // page.
                    this.MainTabControl.TabPages.Remove(selectedPage);
                }

                // Hides the button when nothing is left, or when the only page left is the
                // profiles list. For example, with pages [profiles list, group editor], closing
                // the editor leaves one profiles list page, so the button is hidden.
                if (this.MainTabControl.TabPages.Count == 0
                    || (this.MainTabControl.TabPages.Count == 1
                        && this.MainTabControl.TabPages[0].Controls.Count > 0
                        && this.MainTabControl.TabPages[0].Controls[0] is ProfilesListView))
                {
                    CloseTabButton.Visible = false;
                }
            }
        }


        /// <summary>
        /// Edit, delete and add-profile commands are switched together in their menu, toolbar and
        /// context-menu forms, so all three stay in step. Apply is always disabled here.
        /// </summary>
        public void EnableEditGroupButtons(bool enable)
        {
            editGroupToolStripMenuItem.Enabled = enable;
            EditGroupStripButton.Enabled = enable;
            EditGroupContexttoolStripMenuItem.Enabled = enable;

            deleteGroupToolStripMenuItem.Enabled = enable;
            DelGroupStripButton.Enabled = enable;
            DeleteGroupContextToolStripMenuItem.Enabled = enable;

            addProfileToolStripButton.Enabled = enable;
            addProfileToolStripMenuItem.Enabled = enable;
            AddProfileContexttoolStripMenuItem.Enabled = enable;

            // A group cannot be applied, so apply is turned off whatever enable says;
            // EnableEditProfileButtons is the only place that turns it back on.
            applyProfileToolStripButton.Enabled = false;
            applyThisProfileToolStripMenuItem.Enabled = false;
            ApplyProfileContextToolStripMenuItem.Enabled = false;

            // The tree's context menu becomes the group menu only when enabling; disabling leaves
            // whichever menu was set last.
            if (enable) ProfilesTreeView.ContextMenuStrip = GroupsContextMenuStrip;
        }

        /// <summary>
        /// Opens an insert-mode profile editor tab bound to the given group; the group object
        /// itself is handed to the editor.
        /// </summary>
        public void AddProfile(Group g)
        {
            this.MainTabControl.Visible = true;

            TabPage profileAddTabPage = new TabPage(Risorse.ADD_NEW_PROFILE);
            AddProfileView AddFormControl = new AddProfileView(this, profileAddTabPage, _mainController);
            AddFormControl.EditMode = AddProfileView.FormEditMode.Insert;
            // The editor receives the Group object, not just its ID.
            AddFormControl.Group = g;
            profileAddTabPage.UseVisualStyleBackColor = true;
            profileAddTabPage.Controls.Add(AddFormControl);
            this.MainTabControl.TabPages.Add(profileAddTabPage);
            AddFormControl.Dock = DockStyle.Fill;
            // Same panel color reset as the group editor openers.
            ContentPanel.BackColor = Color.FromKnownColor(KnownColor.Control);
            CloseTabButton.Visible = true;
            this.MainTabControl.SelectedTab = profileAddTabPage;
        }

        /// <summary>
        /// Shows the form without making it modal.
        /// </summary>
        public void ShowForm()
        {
            this.Show();
        }

        #endregion

        #region eventi

        /// <summary>
        /// Exit goes through the controller, which can call back into CloseForm.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainController.CloseAction();
        }
        

        /// <summary>
        /// Shared by the toolbar button, the Groups menu item and the group context menu; adding a
        /// group does not depend on the current selection.
        /// </summary>
        private void AddGroupToolStripButton_Click(object sender, EventArgs e)
        {
            _mainController.AddGroupAction();
        }

        /// <summary>
        /// Shared by the close button and the Window menu item; the controller can call back into
        /// CloseTab.
        /// </summary>
        private void CloseTabButton_Click(object sender, EventArgs e)
        {
            _mainController.CloseTabAction();
        }
        
        /// <summary>
        /// Turns the selected node's tag into at most one ID and reports both to the controller.
        /// Selecting "G3" gives groupId 3 and profileId null; selecting "P12" gives groupId null
        /// and profileId 12.
        /// </summary>
        private void ProfilesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both IDs start as null, so a node with no tag, or a tag with another prefix, reports
            // nulls for both.
            int? groupId = null;
            int? profileId = null;

            if (ProfilesTreeView.SelectedNode != null
                && ProfilesTreeView.SelectedNode.Tag != null)
            {
                // The tag is cast to string, so every node tag is expected to be a string in the
                // "G" or "P" plus ID form.
                string tag = (string)ProfilesTreeView.SelectedNode.Tag;
                
                if (tag.Substring(0, 1) == "G")
                {
                    // Substring(1) drops the prefix letter, for example "G3" becomes "3" and then
                    // 3.
                    groupId = int.Parse(tag.Substring(1));
                }
                else if (tag.Substring(0, 1) == "P")
                {
                    profileId = int.Parse(tag.Substring(1));
                }
            }

            // The group call runs first and the profile call second. EnableEditGroupButtons turns
            // apply off and EnableEditProfileButtons can turn it back on, so this order lets the
            // profile state decide the apply items and the context menu.
            _mainController.EnableEditGroupButtonsByGroupIDAction(groupId); 
            _mainController.EnableEditProfileButtonsByProfileIDAction(profileId);
        }

        /// <summary>
        /// Shared by the toolbar, menu and group context item; acts only when a group node is
        /// selected.
        /// </summary>
        private void EditGroupStripButton_Click(object sender, EventArgs e)
        {
            // Requires a selected node with a tag whose first letter is "G"; anything else,
            // including a profile node, takes the warning branch.
            if (ProfilesTreeView.SelectedNode != null 
                && ProfilesTreeView.SelectedNode.Tag != null
                && ((string)ProfilesTreeView.SelectedNode.Tag).Substring(0, 1) == "G")
            {
                try
                {
                    // The wait cursor covers the controller call and is restored in finally, even
                    // if the call throws.
                    this.Cursor = Cursors.WaitCursor;
                    // Parses the same tag again to get the group ID, for example "G7" gives 7.
                    _mainController.EditGroupAction(int.Parse(((string)ProfilesTreeView.SelectedNode.Tag).Substring(1)));
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Warns instead of acting when no group is selected.
                MessageBox.Show(Risorse.CHOOSE_GROUP,
                    Risorse.BUMP_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the selected group only after a Yes/No confirmation.
        /// </summary>
        private void DelGroupStripButton_Click(object sender, EventArgs e)
        {
            if (ProfilesTreeView.SelectedNode != null 
                && ProfilesTreeView.SelectedNode.Tag != null
                && ((string)ProfilesTreeView.SelectedNode.Tag).Substring(0, 1) == "G")
            {
                DialogResult result = MessageBox.Show(Risorse.REALLY_DELETE_GROUP,
                    Risorse.BUMP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes leaves the group untouched and shows nothing more.
                if (result == DialogResult.Yes)
                {
                    // The ID is read from the tag after confirmation; the controller does the
                    // deletion and can call back into DelGroup to reload.
                    _mainController.DelGroupAction(int.Parse(((string)ProfilesTreeView.SelectedNode.Tag).Substring(1)));
                }
            }
            else
            {
                MessageBox.Show(Risorse.CHOOSE_GROUP_TO_DELETE,
                    Risorse.BUMP_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Starts a new profile under the selected group; the controller gets the group ID and can
        /// call back into AddProfile with the group.
        /// </summary>
        private void addProfileToolStripButton_Click(object sender, EventArgs e)
        {
            if (ProfilesTreeView.SelectedNode != null
                && ProfilesTreeView.SelectedNode.Tag != null
                && ((string)ProfilesTreeView.SelectedNode.Tag).Substring(0, 1) == "G")
            {
                // For example, tag "G4" gives groupId 4.
                int groupId = int.Parse(((string)ProfilesTreeView.SelectedNode.Tag).Substring(1));
                _mainController.AddProfileAction(groupId);
            }
            else
            {
                // Shown when the selection is a profile or nothing at all.
                MessageBox.Show(Risorse.CHOOSE_GROUP,
                    Risorse.BUMP_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Edit, delete and apply commands are switched together in their menu, toolbar and
        /// context-menu forms.
        /// </summary>
        public void EnableEditProfileButtons(bool enable)
        {
            editProfileToolStripMenuItem.Enabled = enable;
            editProfileToolStripButton.Enabled = enable;
            ProfileDetailContextToolStripMenuItem.Enabled = enable;

            removeProfileToolStripButton.Enabled = enable;
            deleteProfileToolStripMenuItem.Enabled = enable;
            DeleteProfileContextToolStripMenuItem.Enabled = enable;

            // This is the only method that turns the apply commands on, which
            // EnableEditGroupButtons always turns off.
            applyProfileToolStripButton.Enabled = enable;
            applyThisProfileToolStripMenuItem.Enabled = enable;
            ApplyProfileContextToolStripMenuItem.Enabled = enable;

            // The tree's context menu becomes the profile menu only when enabling.
            if (enable) ProfilesTreeView.ContextMenuStrip = ProfilesContextMenuStrip;

        }

        /// <summary>
        /// Shared by the toolbar, the Profiles menu and the profile context item; acts only on a
        /// selected profile node.
        /// </summary>
        private void editProfileToolStripButton_Click(object sender, EventArgs e)
        {
            // Reads the selection once into a local variable, so the checks and the parse below
            // use the same node.
            TreeNode treeNode = ProfilesTreeView.SelectedNode;

            if (treeNode != null
                && treeNode.Tag != null
                && ((string)treeNode.Tag).Substring(0, 1) == "P")
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // For example, tag "P12" gives profileId 12.
                    int profileId = int.Parse(((string)treeNode.Tag).Substring(1));
                    _mainController.EditProfileAction(profileId);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Warns when the selection is not a profile.
                MessageBox.Show(Risorse.CHOOSE_PROFILE,
                    Risorse.BUMP_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens an edit-mode profile editor tab for the given profile ID. Unlike the group openers
        /// it does not reset the content panel color, and it makes the tab control visible after
        /// adding the page.
        /// </summary>
        public void EditProfile(int id)
        {
            // crea nuovo tabpage e nuovo controllo utente
            // assegna la pagina alla collection di pagine del tabcontrol
            TabPage profileEditTabPage = new TabPage(Risorse.EDIT_PROFILE);
            AddProfileView formEditControl = new AddProfileView(this, profileEditTabPage, _mainController);
            formEditControl.EditMode = AddProfileView.FormEditMode.Edit;
            // The editor receives the ID rather than a Profile object, unlike AddProfile, which
            // passes a Group.
            formEditControl.ID = id;
            profileEditTabPage.Controls.Add(formEditControl);
            profileEditTabPage.UseVisualStyleBackColor = true;
            this.MainTabControl.TabPages.Add(profileEditTabPage);
            formEditControl.Dock = DockStyle.Fill;
            this.MainTabControl.Visible = true;
            CloseTabButton.Visible = true;
            // Selecting the new page brings the editor to the front.
            this.MainTabControl.SelectedTab = profileEditTabPage;
        }

        /// <summary>
        /// Asks the controller to show the window.
        /// </summary>
        private void restoreWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainController.ShowAction();
        }

        /// <summary>
        /// Exits through the controller, the same way as the File menu's exit item.
        /// </summary>
        private void exitContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainController.CloseAction();
        }

        /// <summary>
        /// Deletes the selected profile after confirmation, then reloads so the tree loses the
        /// node.
        /// </summary>
        private void removeProfileToolStripButton_Click(object sender, EventArgs e)
        {
            // elimina il profilo selezionato nel profilesTreeView.
            TreeNode treeNode = ProfilesTreeView.SelectedNode;

            if (treeNode != null
                && treeNode.Tag != null
                && ((string)treeNode.Tag).Substring(0, 1) == "P")
            {
                // The ID is parsed before the dialog is shown, so a malformed tag throws before
                // the user is asked anything.
                int profileId = int.Parse(((string)treeNode.Tag).Substring(1));
                DialogResult result = MessageBox.Show(Risorse.REALLY_DELETE_PROFILE,
                    Risorse.BUMP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Delete first, then reload, so LoadData rebuilds the tree without the deleted
                    // profile.
                    _mainController.DelProfileAction(profileId);
                    // This handler triggers the reload itself instead of leaving it to a view
                    // callback.
                    _mainController.LoadAction();
                }
            }
            else
            {
                // Uses an error icon, while the other "choose first" messages use warnings.
                MessageBox.Show(Risorse.CHOOSE_PROFILE_DELETE,
                    Risorse.BUMP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
        /// <summary>
        /// Double-clicking a profile node opens its editor; double-clicking a group or an untagged
        /// node does nothing.
        /// </summary>
        private void ProfilesTreeView_DoubleClick(object sender, EventArgs e)
        {
            // groupId stays null, so the group-button call below always receives null for a
            // double-clicked profile.
            int? groupId = null;
            int? profileId = null;
            if (ProfilesTreeView.SelectedNode != null
                && ProfilesTreeView.SelectedNode.Tag != null)
            {
                string tag = (string)ProfilesTreeView.SelectedNode.Tag;
                
                if (tag.Substring(0, 1) == "P")
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        profileId = int.Parse(tag.Substring(1));
                        // The same group-then-profile order as AfterSelect, so the profile state
                        // decides the apply items and the context menu before the editor opens.
                        _mainController.EnableEditGroupButtonsByGroupIDAction(groupId);
                        _mainController.EnableEditProfileButtonsByProfileIDAction(profileId);
                        // profileId has just been assigned, so .Value cannot fail here.
                        _mainController.EditProfileAction(profileId.Value);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        
        /// <summary>
        /// Applies the selected profile after a confirmation naming the node. With no node selected
        /// it does nothing and shows nothing.
        /// </summary>
        private void applyProfileToolStripButton_Click(object sender, EventArgs e)
        {
            // Placeholder value; it is replaced only after the user confirms.
            int profileId = -1;
           
            if (ProfilesTreeView.SelectedNode != null
                && ProfilesTreeView.SelectedNode.Tag != null)
            {
                string tag = (string)ProfilesTreeView.SelectedNode.Tag;
                string text = ProfilesTreeView.SelectedNode.Text;

                if (tag.Substring(0, 1) == "P")
                {
                    // The node's display text is appended to the question; a profile named Office
                    // reads as the resource text followed by "Office ?".
                    DialogResult result = MessageBox.Show(Risorse.REALLY_APPLY_PROFILE + text + " ?",
                        Risorse.BUMP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        profileId = int.Parse(tag.Substring(1));                        
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // Exceptions whose Source is "System" are swallowed here; any other
                            // exception is rethrown, and the finally block still restores the
                            // cursor.
                            _mainController.ApplyProfileAction(profileId);
                        }
                        catch (Exception ex)
                        {
                            //Tollerato e ignorato eccezzione non grave
                            if (ex.Source != "System") throw;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        // Saying No shows an informational cancel message and applies nothing.
                        MessageBox.Show(Risorse.OPERATION_CANCELED_BY_USER,
                            Risorse.BUMP_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    // Shown when a group node is selected instead of a profile.
                    MessageBox.Show(Risorse.CHOOSE_PROFILE_APPLY,
                        Risorse.BUMP_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        /// <summary>
        /// metodo che seleziona il profilo dell'albero in base alla chiave
        /// </summary>
        /// <param name="selectedProfileKey">chiave di serhc per selezionare l'item nella treeview</param>
        public void SelectProfile(string selectedProfileKey)
        {
            // Searches only the profile nodes one level under each group node, comparing their
            // tags with the key, for example "P12". A match becomes the selected node, which
            // raises AfterSelect.
            bool found = false;

            // Top-level group nodes are not compared, so a "G" key selects nothing.
            foreach (TreeNode n in ProfilesTreeView.Nodes)
            {
                foreach (TreeNode nc in n.Nodes)
                {
                    // Tags are cast to string, matching the "P" plus ID format LoadData writes.
                    string key = (string)nc.Tag;
                    if (key == selectedProfileKey)
                    {
                        // Setting SelectedNode raises AfterSelect, which updates the command
                        // buttons through the controller.
                        ProfilesTreeView.SelectedNode = nc;
                        break;
                    }
                }
                if (found) break;
            }
        }

        /// <summary>
        /// wrapper per edit profile
        /// </summary>
        /// <param name="selectedProfileKey">id del profilo</param>
        public void EditProfile(string selectedProfileKey)
        {
            // seleziona il profilo
            bool found = false;

            // Same search as SelectProfile: finds the profile node whose tag equals the key, for
            // example "P12", and selects it.
            foreach (TreeNode n in ProfilesTreeView.Nodes)
            {
                foreach (TreeNode nc in n.Nodes)
                {
                    string key = (string)nc.Tag;
                    if (key == selectedProfileKey)
                    {
                        ProfilesTreeView.SelectedNode = nc;
                        break;
                    }
                }
                if (found) break;
            }

            // chiama il metodo con dopio click sull'albero            
            int? groupId = null;
            // From here on the steps are the same as a double-click on the now selected node.
            int? profileId = null;

            // If no node matched, any earlier selection stays in place and is what gets checked
            // here.
            if (ProfilesTreeView.SelectedNode != null
                && ProfilesTreeView.SelectedNode.Tag != null)
            {
                string tag = (string)ProfilesTreeView.SelectedNode.Tag;

                if (tag.Substring(0, 1) == "P")
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        profileId = int.Parse(tag.Substring(1));
                        _mainController.EnableEditGroupButtonsByGroupIDAction(groupId);
                        _mainController.EnableEditProfileButtonsByProfileIDAction(profileId);
                        // Opens the editor for the profile ID parsed from the selected node's tag.
                        _mainController.EditProfileAction(profileId.Value);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }


            }


        }


        /// <summary>
        /// Makes sure tab index 0 holds the profiles list. An existing list is reloaded in place;
        /// otherwise a new list page is created and selected.
        /// </summary>
        public void AddExistingProfilesListView()
        {
            
            // Checks the interface, while LoadData and CloseTab check the concrete
            // ProfilesListView type.
            if (this.MainTabControl.TabPages.Count > 0
                && this.MainTabControl.TabPages[0].Controls.Count > 0
                && this.MainTabControl.TabPages[0].Controls[0] is IProfilesListView)
            {
                IProfilesListView profilesControl = (IProfilesListView)MainTabControl.TabPages[0].Controls[0];
                // Reloading in place keeps the existing page and control instead of adding a
                // second list tab.
                profilesControl.ProfilesListView_Load();
            }
            else
            {
                this.MainTabControl.Visible = true;
                ProfilesListView rootProfilesControl = new ProfilesListView();
                // The list gets a reference back to this view.
                rootProfilesControl.MainView = this;

                // The list shares the tree's profile context menu, so its items run the same
                // apply, edit and delete handlers.
                rootProfilesControl.ContextMenuStrip = ProfilesContextMenuStrip;

                TabPage profilesTabPage = new TabPage(Risorse.REGISTERED_PROFILES);
                // The page is appended; it becomes index 0, where the other checks look, only when
                // no pages exist yet.
                this.MainTabControl.TabPages.Add(profilesTabPage);
                profilesTabPage.Controls.Add(rootProfilesControl);
                // Docking after adding the list to the page makes it fill the tab.
                rootProfilesControl.Dock = DockStyle.Fill;
                this.MainTabControl.SelectedTab = profilesTabPage;
            }
        }


        #endregion

        /// <summary>
        /// Stores the Italian culture setting and restarts; answering No changes nothing.
        /// </summary>
        private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Per proseguire è necessario siavviare l'applciazione.\nProseguire?",
                "Bump - conferma",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // Save must come before Restart so the new process reads the new language setting.
                Bump.Properties.Settings.Default.Language = "it-IT";
                Bump.Properties.Settings.Default.Save();
                Application.Restart();
            }
        }

        /// <summary>
        /// Same flow as the Italian item, with the English culture name.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("the application needs to restart in order to apply the changes.\nRestart application now?",
               "Bump - Confirm",
               MessageBoxButtons.YesNo,
               MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // Stored as "en-US"; the restarted application reads this setting.
                Bump.Properties.Settings.Default.Language = "en-US";
                Bump.Properties.Settings.Default.Save();
                Application.Restart();
            }
        }

        /// <summary>
        /// Compares the major and minor parts of the running assembly's version with the version
        /// reported by the download service. warnAlways is false at startup, which keeps failures
        /// and "up to date" silent, and true for the Help menu check.
        /// </summary>
        private void CheckUpdate(bool warnAlways)
        {
            // isNew and error together choose one of three outcomes after the try: offer the
            // download, report up to date, or say nothing.
            bool isNew = false;
            bool error = false;
            // cerca aggiornamenti
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                int MajorVersion = 0;
                int MinorVersion = 0;
                string[] AssemblyVersionSplit = AssemblyVersion.Split(".".ToCharArray());
                // Only the first two parts are compared, so build and revision differences never
                // count as an update.
                MajorVersion = int.Parse(AssemblyVersionSplit[0]);
                MinorVersion = int.Parse(AssemblyVersionSplit[1]);

                // Client for the download service, created fresh for each check.
                Bump.info.renlalin.www.DownloadVersion udt = new Bump.info.renlalin.www.DownloadVersion();
                // Asks the service for the current version of "BUMP"; a network failure or an
                // unparsable reply ends in the catch block.
                string WebVersion = udt.CurrentVersion("BUMP");
                int WebMajorVersion = 0;
                int WebMinorVersion = 0;
                string[] WebVersionSplit = WebVersion.Split(".".ToCharArray());
                WebMajorVersion = int.Parse(WebVersionSplit[0]);
                WebMinorVersion = int.Parse(WebVersionSplit[1]);

                // For example, local 1.9 against web 2.0 is newer because the major part is
                // higher.
                if (WebMajorVersion > MajorVersion)
                {
                    isNew = true;
                }
                else if (WebMajorVersion == MajorVersion && WebMinorVersion > MinorVersion)
                {
                    isNew = true;
                }
            }
            catch (Exception)
            {
                // Any failure, whether from the network, parsing or a version with fewer than two
                // parts, sets error, so neither later message is shown.
                isNew = false;
                error = true;
                this.Cursor = Cursors.Default;
                if (warnAlways)
                {
                    // The warning appears only for a manual check; at startup the failure stays
                    // silent.
                    MessageBox.Show(Risorse.CANT_CHECK_UPDATE, Risorse.BUMP_WARNING,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                // Restores the cursor on every path out of the try.
                this.Cursor = Cursors.Default;
            }

            // Offers the download only when a newer version was found and no error occurred.
            if (isNew && !error)
            {
                // apre la firma di download dal server
                try
                {
                    // A second service call fetches the download address.
                    Bump.info.renlalin.www.DownloadVersion udt = new Bump.info.renlalin.www.DownloadVersion();
                    string Url = udt.DownloadAddress("BUMP");
                    // The address itself is shown in the question, so the user sees the link
                    // before it opens.
                    DialogResult d = MessageBox.Show(Risorse.DOWNLOAD_ADDRESS + "\n\n" + Url + "\n\n" + Risorse.OPEN_PAGE_DOWNLOAD,
                        Risorse.BUMP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        Uri downloadUri;
                        // The address is opened only when it parses as an absolute http or https
                        // URI; anything else is silently skipped, even after Yes.
                        if (Uri.TryCreate(Url, UriKind.Absolute, out downloadUri)
                            && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                        {
                            // Process.Start with a URL opens it through the shell's default
                            // handler, normally the web browser.
                            System.Diagnostics.Process.Start(downloadUri.AbsoluteUri);
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure while fetching or opening the address is reported only for a
                    // manual check.
                    if (warnAlways)
                    {
                        MessageBox.Show(Risorse.CANT_CHECK_UPDATE, Risorse.BUMP_WARNING,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else if (warnAlways && !error)
            {
                // The up-to-date message appears only for a manual check that succeeded.
                MessageBox.Show(Risorse.YOUR_VERSION_IS_UP_TO_DATE, Risorse.BUMP_INFORMATION,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A manual check warns on failure and also reports when the version is up to date.
        /// </summary>
        private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckUpdate(true);
        }
    }
}
