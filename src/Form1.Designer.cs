namespace EPThingy
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            txtName = new TextBox();
            txtProfLicense = new TextBox();
            txtCompany = new TextBox();
            txtAddress = new TextBox();
            txtCity = new TextBox();
            txtState = new TextBox();
            txtZip = new TextBox();
            txtTelephone = new TextBox();
            txtFax = new TextBox();
            txtEmail = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            dgvDesigners = new DataGridView();
            btnSave = new Button();
            btnNew = new Button();
            btnDelete = new Button();
            lblMode = new Label();
            txtSearch = new TextBox();
            label11 = new Label();
            btnClearSearch = new Button();
            btnSendToEP = new Button();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            importDesignersToolStripMenuItem = new ToolStripMenuItem();
            exportDesignersToolStripMenuItem = new ToolStripMenuItem();
            eraseAllDesignersToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            quickHelpToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            btnDuplicate = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvDesigners).BeginInit();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // txtName
            // 
            txtName.Location = new Point(116, 73);
            txtName.Name = "txtName";
            txtName.Size = new Size(294, 31);
            txtName.TabIndex = 0;
            // 
            // txtProfLicense
            // 
            txtProfLicense.Location = new Point(116, 109);
            txtProfLicense.Name = "txtProfLicense";
            txtProfLicense.Size = new Size(294, 31);
            txtProfLicense.TabIndex = 1;
            // 
            // txtCompany
            // 
            txtCompany.Location = new Point(116, 145);
            txtCompany.Name = "txtCompany";
            txtCompany.Size = new Size(294, 31);
            txtCompany.TabIndex = 2;
            // 
            // txtAddress
            // 
            txtAddress.Location = new Point(116, 181);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(294, 31);
            txtAddress.TabIndex = 3;
            // 
            // txtCity
            // 
            txtCity.Location = new Point(116, 217);
            txtCity.Name = "txtCity";
            txtCity.Size = new Size(294, 31);
            txtCity.TabIndex = 4;
            // 
            // txtState
            // 
            txtState.Location = new Point(116, 253);
            txtState.Name = "txtState";
            txtState.Size = new Size(294, 31);
            txtState.TabIndex = 5;
            // 
            // txtZip
            // 
            txtZip.Location = new Point(116, 289);
            txtZip.Name = "txtZip";
            txtZip.Size = new Size(294, 31);
            txtZip.TabIndex = 6;
            // 
            // txtTelephone
            // 
            txtTelephone.Location = new Point(116, 325);
            txtTelephone.Name = "txtTelephone";
            txtTelephone.Size = new Size(294, 31);
            txtTelephone.TabIndex = 7;
            // 
            // txtFax
            // 
            txtFax.Location = new Point(116, 361);
            txtFax.Name = "txtFax";
            txtFax.Size = new Size(294, 31);
            txtFax.TabIndex = 8;
            // 
            // txtEmail
            // 
            txtEmail.Location = new Point(116, 397);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(294, 31);
            txtEmail.TabIndex = 9;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(10, 76);
            label1.Name = "label1";
            label1.Size = new Size(59, 25);
            label1.TabIndex = 10;
            label1.Text = "Name";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(10, 112);
            label2.Name = "label2";
            label2.Size = new Size(106, 25);
            label2.TabIndex = 11;
            label2.Text = "Prof License";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(10, 148);
            label3.Name = "label3";
            label3.Size = new Size(89, 25);
            label3.TabIndex = 12;
            label3.Text = "Company";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(10, 184);
            label4.Name = "label4";
            label4.Size = new Size(77, 25);
            label4.TabIndex = 13;
            label4.Text = "Address";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(10, 220);
            label5.Name = "label5";
            label5.Size = new Size(42, 25);
            label5.TabIndex = 14;
            label5.Text = "City";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(10, 256);
            label6.Name = "label6";
            label6.Size = new Size(51, 25);
            label6.TabIndex = 15;
            label6.Text = "State";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(10, 292);
            label7.Name = "label7";
            label7.Size = new Size(37, 25);
            label7.TabIndex = 16;
            label7.Text = "Zip";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(10, 328);
            label8.Name = "label8";
            label8.Size = new Size(92, 25);
            label8.TabIndex = 17;
            label8.Text = "Telephone";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(10, 364);
            label9.Name = "label9";
            label9.Size = new Size(37, 25);
            label9.TabIndex = 18;
            label9.Text = "Fax";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(10, 400);
            label10.Name = "label10";
            label10.Size = new Size(54, 25);
            label10.TabIndex = 19;
            label10.Text = "Email";
            // 
            // dgvDesigners
            // 
            dgvDesigners.AllowUserToOrderColumns = true;
            dgvDesigners.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvDesigners.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDesigners.Location = new Point(426, 73);
            dgvDesigners.Name = "dgvDesigners";
            dgvDesigners.RowHeadersWidth = 62;
            dgvDesigners.Size = new Size(516, 459);
            dgvDesigners.TabIndex = 20;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(214, 458);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(95, 34);
            btnSave.TabIndex = 21;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnNew
            // 
            btnNew.Location = new Point(10, 458);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(97, 34);
            btnNew.TabIndex = 22;
            btnNew.Text = "New";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += btnNew_Click;
            // 
            // btnDelete
            // 
            btnDelete.Location = new Point(315, 458);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(95, 34);
            btnDelete.TabIndex = 23;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // lblMode
            // 
            lblMode.AutoSize = true;
            lblMode.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblMode.Location = new Point(10, 38);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(106, 25);
            lblMode.TabIndex = 24;
            lblMode.Text = "mode label";
            // 
            // txtSearch
            // 
            txtSearch.Location = new Point(495, 31);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(281, 31);
            txtSearch.TabIndex = 25;
            txtSearch.TextChanged += txtSearch_TextChanged;
            txtSearch.KeyDown += txtSearch_KeyDown;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(425, 34);
            label11.Name = "label11";
            label11.Size = new Size(64, 25);
            label11.TabIndex = 26;
            label11.Text = "Search";
            // 
            // btnClearSearch
            // 
            btnClearSearch.Location = new Point(782, 29);
            btnClearSearch.Name = "btnClearSearch";
            btnClearSearch.Size = new Size(160, 34);
            btnClearSearch.TabIndex = 27;
            btnClearSearch.Text = "Clear Search";
            btnClearSearch.UseVisualStyleBackColor = true;
            btnClearSearch.Click += btnClearSearch_Click;
            // 
            // btnSendToEP
            // 
            btnSendToEP.Location = new Point(10, 498);
            btnSendToEP.Name = "btnSendToEP";
            btnSendToEP.Size = new Size(400, 34);
            btnSendToEP.TabIndex = 28;
            btnSendToEP.Text = "Send to EnergyPro";
            btnSendToEP.UseVisualStyleBackColor = true;
            btnSendToEP.Click += btnSendToEP_Click;
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new Size(24, 24);
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, helpToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(959, 33);
            menuStrip1.TabIndex = 29;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { importDesignersToolStripMenuItem, exportDesignersToolStripMenuItem, eraseAllDesignersToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(54, 29);
            fileToolStripMenuItem.Text = "File";
            // 
            // importDesignersToolStripMenuItem
            // 
            importDesignersToolStripMenuItem.Name = "importDesignersToolStripMenuItem";
            importDesignersToolStripMenuItem.Size = new Size(263, 34);
            importDesignersToolStripMenuItem.Text = "Import Designers";
            importDesignersToolStripMenuItem.Click += importDesignersToolStripMenuItem_Click;
            // 
            // exportDesignersToolStripMenuItem
            // 
            exportDesignersToolStripMenuItem.Name = "exportDesignersToolStripMenuItem";
            exportDesignersToolStripMenuItem.Size = new Size(263, 34);
            exportDesignersToolStripMenuItem.Text = "Export Designers";
            exportDesignersToolStripMenuItem.Click += exportDesignersToolStripMenuItem_Click;
            // 
            // eraseAllDesignersToolStripMenuItem
            // 
            eraseAllDesignersToolStripMenuItem.Name = "eraseAllDesignersToolStripMenuItem";
            eraseAllDesignersToolStripMenuItem.Size = new Size(263, 34);
            eraseAllDesignersToolStripMenuItem.Text = "Erase All Designers";
            eraseAllDesignersToolStripMenuItem.Click += eraseAllDesignersToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { quickHelpToolStripMenuItem, aboutToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(65, 29);
            helpToolStripMenuItem.Text = "Help";
            // 
            // quickHelpToolStripMenuItem
            // 
            quickHelpToolStripMenuItem.Name = "quickHelpToolStripMenuItem";
            quickHelpToolStripMenuItem.Size = new Size(201, 34);
            quickHelpToolStripMenuItem.Text = "Quick Help";
            quickHelpToolStripMenuItem.Click += quickHelpToolStripMenuItem_Click;
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(201, 34);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // btnDuplicate
            // 
            btnDuplicate.Location = new Point(113, 458);
            btnDuplicate.Name = "btnDuplicate";
            btnDuplicate.Size = new Size(95, 34);
            btnDuplicate.TabIndex = 30;
            btnDuplicate.Text = "Duplicate";
            btnDuplicate.UseVisualStyleBackColor = true;
            btnDuplicate.Click += btnDuplicate_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(959, 555);
            Controls.Add(btnDuplicate);
            Controls.Add(btnSendToEP);
            Controls.Add(btnClearSearch);
            Controls.Add(label11);
            Controls.Add(txtSearch);
            Controls.Add(lblMode);
            Controls.Add(btnDelete);
            Controls.Add(btnNew);
            Controls.Add(btnSave);
            Controls.Add(dgvDesigners);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(txtEmail);
            Controls.Add(txtFax);
            Controls.Add(txtTelephone);
            Controls.Add(txtZip);
            Controls.Add(txtState);
            Controls.Add(txtCity);
            Controls.Add(txtAddress);
            Controls.Add(txtCompany);
            Controls.Add(txtProfLicense);
            Controls.Add(txtName);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Text = "T24 Designer Database";
            Load += Form1_Load;
            FormClosing += Form1_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dgvDesigners).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtProfLicense;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dgvDesigners;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnClearSearch;
        private System.Windows.Forms.Button btnSendToEP;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem importDesignersToolStripMenuItem;
        private ToolStripMenuItem exportDesignersToolStripMenuItem;
        private ToolStripMenuItem eraseAllDesignersToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem quickHelpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Button btnDuplicate;
    }
}
