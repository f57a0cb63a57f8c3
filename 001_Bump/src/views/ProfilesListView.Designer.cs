namespace Bump.views {
    partial class ProfilesListView {
        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilesListView));
            this.ProfilesList = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nicColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ProfilesList
            // 
            this.ProfilesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.nicColumnHeader});
            this.ProfilesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfilesList.FullRowSelect = true;
            this.ProfilesList.HideSelection = false;
            this.ProfilesList.MultiSelect = false;
            this.ProfilesList.Name = "ProfilesList";
            this.ProfilesList.View = System.Windows.Forms.View.Details;
            this.ProfilesList.SelectedIndexChanged += new System.EventHandler(this.ProfilesList_SelectedIndexChanged);
            this.ProfilesList.DoubleClick += new System.EventHandler(this.ProfilesList_DoubleClick);
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // nicColumnHeader
            // 
            resources.ApplyResources(this.nicColumnHeader, "nicColumnHeader");
            // 
            // ProfilesListView
            // 
            this.Controls.Add(this.ProfilesList);
            this.Name = "ProfilesListView";
            this.Load += new System.EventHandler(this.ProfilesListView_Load);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListView ProfilesList;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader nicColumnHeader;
    }
}
