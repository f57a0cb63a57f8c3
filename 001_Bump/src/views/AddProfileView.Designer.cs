namespace Bump.views {
    partial class AddProfileView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProfileView));
            this.CancelButton = new System.Windows.Forms.Button();
            this.TitoloLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SaveButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nicComboBox = new System.Windows.Forms.ComboBox();
            this.AcquireButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.ProfileNameTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.manualIPRadioButton = new System.Windows.Forms.RadioButton();
            this.IPGroupBox = new System.Windows.Forms.GroupBox();
            this.gatewayTextBox = new System.Windows.Forms.TextBox();
            this.subnetMaskTextBox = new System.Windows.Forms.TextBox();
            this.IPAddressTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.autoIPRadioButton = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.manualDNSRadioButton = new System.Windows.Forms.RadioButton();
            this.DNSGroupBox = new System.Windows.Forms.GroupBox();
            this.dns2TextBox = new System.Windows.Forms.TextBox();
            this.dns1TextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.autoDNSRadioButton = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.IPGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.DNSGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // TitoloLabel
            // 
            resources.ApplyResources(this.TitoloLabel, "TitoloLabel");
            this.TitoloLabel.Name = "TitoloLabel";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.Image = global::Bump.Properties.Resources.AddProfile;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nicComboBox
            // 
            this.nicComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nicComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.nicComboBox, "nicComboBox");
            this.nicComboBox.Name = "nicComboBox";
            // 
            // AcquireButton
            // 
            resources.ApplyResources(this.AcquireButton, "AcquireButton");
            this.AcquireButton.Name = "AcquireButton";
            this.AcquireButton.UseVisualStyleBackColor = true;
            this.AcquireButton.Click += new System.EventHandler(this.AcquireButton_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // ProfileNameTextBox
            // 
            resources.ApplyResources(this.ProfileNameTextBox, "ProfileNameTextBox");
            this.ProfileNameTextBox.Name = "ProfileNameTextBox";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.manualIPRadioButton);
            this.panel1.Controls.Add(this.IPGroupBox);
            this.panel1.Controls.Add(this.autoIPRadioButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // manualIPRadioButton
            // 
            resources.ApplyResources(this.manualIPRadioButton, "manualIPRadioButton");
            this.manualIPRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.manualIPRadioButton.Name = "manualIPRadioButton";
            this.manualIPRadioButton.UseVisualStyleBackColor = false;
            this.manualIPRadioButton.Click += new System.EventHandler(this.manualIPRadioButton_Click);
            // 
            // IPGroupBox
            // 
            this.IPGroupBox.Controls.Add(this.gatewayTextBox);
            this.IPGroupBox.Controls.Add(this.subnetMaskTextBox);
            this.IPGroupBox.Controls.Add(this.IPAddressTextBox);
            this.IPGroupBox.Controls.Add(this.label6);
            this.IPGroupBox.Controls.Add(this.label7);
            this.IPGroupBox.Controls.Add(this.label8);
            resources.ApplyResources(this.IPGroupBox, "IPGroupBox");
            this.IPGroupBox.Name = "IPGroupBox";
            this.IPGroupBox.TabStop = false;
            // 
            // gatewayTextBox
            // 
            resources.ApplyResources(this.gatewayTextBox, "gatewayTextBox");
            this.gatewayTextBox.Name = "gatewayTextBox";
            // 
            // subnetMaskTextBox
            // 
            resources.ApplyResources(this.subnetMaskTextBox, "subnetMaskTextBox");
            this.subnetMaskTextBox.Name = "subnetMaskTextBox";
            // 
            // IPAddressTextBox
            // 
            resources.ApplyResources(this.IPAddressTextBox, "IPAddressTextBox");
            this.IPAddressTextBox.Name = "IPAddressTextBox";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // autoIPRadioButton
            // 
            resources.ApplyResources(this.autoIPRadioButton, "autoIPRadioButton");
            this.autoIPRadioButton.Checked = true;
            this.autoIPRadioButton.Name = "autoIPRadioButton";
            this.autoIPRadioButton.TabStop = true;
            this.autoIPRadioButton.UseVisualStyleBackColor = true;
            this.autoIPRadioButton.Click += new System.EventHandler(this.autoIPRadioButton_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.manualDNSRadioButton);
            this.panel2.Controls.Add(this.DNSGroupBox);
            this.panel2.Controls.Add(this.autoDNSRadioButton);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // manualDNSRadioButton
            // 
            resources.ApplyResources(this.manualDNSRadioButton, "manualDNSRadioButton");
            this.manualDNSRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.manualDNSRadioButton.Name = "manualDNSRadioButton";
            this.manualDNSRadioButton.UseVisualStyleBackColor = false;
            this.manualDNSRadioButton.Click += new System.EventHandler(this.manualDNSRadioButton_Click);
            // 
            // DNSGroupBox
            // 
            this.DNSGroupBox.Controls.Add(this.dns2TextBox);
            this.DNSGroupBox.Controls.Add(this.dns1TextBox);
            this.DNSGroupBox.Controls.Add(this.label5);
            this.DNSGroupBox.Controls.Add(this.label9);
            resources.ApplyResources(this.DNSGroupBox, "DNSGroupBox");
            this.DNSGroupBox.Name = "DNSGroupBox";
            this.DNSGroupBox.TabStop = false;
            // 
            // dns2TextBox
            // 
            resources.ApplyResources(this.dns2TextBox, "dns2TextBox");
            this.dns2TextBox.Name = "dns2TextBox";
            // 
            // dns1TextBox
            // 
            resources.ApplyResources(this.dns1TextBox, "dns1TextBox");
            this.dns1TextBox.Name = "dns1TextBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // autoDNSRadioButton
            // 
            resources.ApplyResources(this.autoDNSRadioButton, "autoDNSRadioButton");
            this.autoDNSRadioButton.Checked = true;
            this.autoDNSRadioButton.Name = "autoDNSRadioButton";
            this.autoDNSRadioButton.TabStop = true;
            this.autoDNSRadioButton.UseVisualStyleBackColor = true;
            this.autoDNSRadioButton.Click += new System.EventHandler(this.autoDNSRadioButton_Click);
            // 
            // AddProfileView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ProfileNameTextBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.AcquireButton);
            this.Controls.Add(this.nicComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.TitoloLabel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.groupBox1);
            this.Name = "AddProfileView";
            this.Load += new System.EventHandler(this.AddProfileView_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.IPGroupBox.ResumeLayout(false);
            this.IPGroupBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.DNSGroupBox.ResumeLayout(false);
            this.DNSGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ComboBox nicComboBox;
        internal System.Windows.Forms.RadioButton autoIPRadioButton;
        internal System.Windows.Forms.RadioButton manualIPRadioButton;
        internal System.Windows.Forms.RadioButton manualDNSRadioButton;
        internal System.Windows.Forms.RadioButton autoDNSRadioButton;
        internal System.Windows.Forms.GroupBox IPGroupBox;
        internal System.Windows.Forms.GroupBox DNSGroupBox;
        internal System.Windows.Forms.TextBox ProfileNameTextBox;
        internal System.Windows.Forms.TextBox gatewayTextBox;
        internal System.Windows.Forms.TextBox subnetMaskTextBox;
        internal System.Windows.Forms.TextBox IPAddressTextBox;
        internal System.Windows.Forms.TextBox dns2TextBox;
        internal System.Windows.Forms.TextBox dns1TextBox;
        internal System.Windows.Forms.Label TitoloLabel;
        internal System.Windows.Forms.Button AcquireButton;
    }
}
