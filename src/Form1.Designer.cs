using System.ComponentModel;
using System.Windows.Forms;
using WelneVia.Properties;

namespace WelneVia
{
	partial class Form1
	{
		private IContainer components;
		private DataGridView dataGridView1;
		private Label lbDir;
		private TextBox txtDir;
		private Button btFolder;
		private Label lbTotalText;
		private Label lbTotal;
		private Button btUp;
		private Button btDown;
		private DataGridViewCheckBoxColumn S;
		private DataGridViewTextBoxColumn Mod;
		private DataGridViewTextBoxColumn Descricao;
		private DataGridViewTextBoxColumn Autor;
		private DataGridViewTextBoxColumn Versao;
		private DataGridViewTextBoxColumn Dt;
		private DataGridViewTextBoxColumn Pasta;
		private Label lbEnabled;
		private Label lbEnabledText;
		private Label lbDIsabled;
		private Label lbDIsabledText;
		private Button btSave;
		private Button btEnableAllMods;
		private Button btDisableAllMods;
		private Button btRefresh;
		private PictureBox pictureBox1;
		private PictureBox imgAbout;
		private Label lbDebug;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var dataGridViewCellStyle1 = new DataGridViewCellStyle();
			var dataGridViewCellStyle2 = new DataGridViewCellStyle();
			var dataGridViewCellStyle3 = new DataGridViewCellStyle();
			var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(Form1));
            dataGridView1 = new DataGridView();
            this.S = new DataGridViewCheckBoxColumn();
            this.Mod = new DataGridViewTextBoxColumn();
            this.Descricao = new DataGridViewTextBoxColumn();
            this.Autor = new DataGridViewTextBoxColumn();
            this.Versao = new DataGridViewTextBoxColumn();
            this.Dt = new DataGridViewTextBoxColumn();
            this.Pasta = new DataGridViewTextBoxColumn();
            this.lbDir = new Label();
			this.txtDir = new TextBox();
			btFolder = new Button();
			lbTotalText = new Label();
			lbTotal = new Label();
			btUp = new Button();
			btDown = new Button();
			lbEnabled = new Label();
			lbEnabledText = new Label();
			lbDIsabled = new Label();
			lbDIsabledText = new Label();
			btSave = new Button();
			btEnableAllMods = new Button();
			btDisableAllMods = new Button();
			btRefresh = new Button();
			pictureBox1 = new PictureBox();
			imgAbout = new PictureBox();
			lbDebug = new Label();
			((ISupportInitialize) dataGridView1).BeginInit();
			((ISupportInitialize) pictureBox1).BeginInit();
			((ISupportInitialize) imgAbout).BeginInit();
			this.SuspendLayout();
            //
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                this.S,
                this.Mod,
                this.Descricao,
                this.Autor,
                this.Versao,
                this.Dt,
                this.Pasta
            });
            this.dataGridView1.Location = new System.Drawing.Point(17, 231);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1272, 339);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellContentClick += this.dataGridView1_CellContentClick;
            this.dataGridView1.KeyUp += this.dataGridView1_KeyUp;
            this.dataGridView1.MouseClick += this.dataGridView1_MouseClick;
            // 
            // S
            // 
            this.S.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.S.FillWeight = 27.90698f;
            this.S.HeaderText = "S";
            this.S.Name = "S";
            this.S.Width = 26;
            // 
            // Mod
            // 
            this.Mod.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Mod.FillWeight = 58.58134f;
            this.Mod.HeaderText = "Mod";
            this.Mod.Name = "Mod";
            this.Mod.ReadOnly = true;
            this.Mod.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Mod.Width = 46;
            // 
            // Descricao
            // 
            this.Descricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.Descricao.DefaultCellStyle = dataGridViewCellStyle1;
            this.Descricao.FillWeight = 87.82898f;
            this.Descricao.HeaderText = "Description";
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            this.Descricao.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Autor
            // 
            this.Autor.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Autor.DefaultCellStyle = dataGridViewCellStyle2;
            this.Autor.FillWeight = 115.7163f;
            this.Autor.HeaderText = "Author";
            this.Autor.Name = "Autor";
            this.Autor.ReadOnly = true;
            this.Autor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Autor.Width = 63;
            // 
            // Versao
            // 
            this.Versao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Versao.DefaultCellStyle = dataGridViewCellStyle3;
            this.Versao.FillWeight = 142.3065f;
            this.Versao.HeaderText = "Version";
            this.Versao.Name = "Versao";
            this.Versao.ReadOnly = true;
            this.Versao.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Versao.Width = 69;
            // 
            // Dt
            // 
            this.Dt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Dt.DefaultCellStyle = dataGridViewCellStyle4;
            this.Dt.FillWeight = 167.66f;
            this.Dt.HeaderText = "Created On";
            this.Dt.Name = "Dt";
            this.Dt.ReadOnly = true;
            this.Dt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Dt.Width = 97;
            // 
            // Pasta
            // 
            this.Pasta.HeaderText = "Pasta";
            this.Pasta.Name = "Pasta";
            this.Pasta.ReadOnly = true;
            this.Pasta.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Pasta.Visible = false;
            //
			// lbDir
			//
			lbDir.AutoSize = true;
			lbDir.Location = new System.Drawing.Point(419, 197);
			lbDir.Name = "lbDir";
			lbDir.Size = new System.Drawing.Size(106, 20);
			lbDir.TabIndex = 2;
			lbDir.Text = "Game Folder:";
			//
			// txtDir
			//
			txtDir.Location = new System.Drawing.Point(524, 193);
			txtDir.Name = "txtDir";
			txtDir.Size = new System.Drawing.Size(713, 26);
			txtDir.TabIndex = 3;
			//
			// btFolder
			//
			btFolder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btFolder.Location = new System.Drawing.Point(1243, 190);
			btFolder.Name = "btFolder";
			btFolder.Size = new System.Drawing.Size(46, 35);
			btFolder.TabIndex = 4;
			btFolder.Text = "!";
			btFolder.UseVisualStyleBackColor = true;
			btFolder.Click += new System.EventHandler(btFolder_Click);
			//
			// lbTotalText
			//
			lbTotalText.AutoSize = true;
			lbTotalText.Location = new System.Drawing.Point(17, 582);
			lbTotalText.Name = "lbTotalText";
			lbTotalText.Size = new System.Drawing.Size(48, 20);
			lbTotalText.TabIndex = 5;
			lbTotalText.Text = "Total:";
			//
			// lbTotal
			//
			lbTotal.AutoSize = true;
			lbTotal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbTotal.Location = new System.Drawing.Point(59, 582);
			lbTotal.Name = "lbTotal";
			lbTotal.Size = new System.Drawing.Size(19, 19);
			lbTotal.TabIndex = 6;
			lbTotal.Text = "0";
			//
			// btUp
			//
			btUp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btUp.Location = new System.Drawing.Point(17, 193);
			btUp.Name = "btUp";
			btUp.Size = new System.Drawing.Size(44, 32);
			btUp.TabIndex = 7;
			btUp.Text = "˄";
			btUp.UseVisualStyleBackColor = true;
			btUp.Click += new System.EventHandler(btUp_Click);
			//
			// btDown
			//
			btDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btDown.Location = new System.Drawing.Point(62, 193);
			btDown.Name = "btDown";
			btDown.Size = new System.Drawing.Size(44, 32);
			btDown.TabIndex = 8;
			btDown.Text = "˅";
			btDown.UseVisualStyleBackColor = true;
			btDown.Click += new System.EventHandler(btDown_Click);
			//
			// lbEnabled
			//
			lbEnabled.AutoSize = true;
			lbEnabled.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbEnabled.Location = new System.Drawing.Point(183, 582);
			lbEnabled.Name = "lbEnabled";
			lbEnabled.Size = new System.Drawing.Size(19, 19);
			lbEnabled.TabIndex = 10;
			lbEnabled.Text = "0";
			//
			// lbEnabledText
			//
			lbEnabledText.AutoSize = true;
			lbEnabledText.Location = new System.Drawing.Point(114, 582);
			lbEnabledText.Name = "lbEnabledText";
			lbEnabledText.Size = new System.Drawing.Size(72, 20);
			lbEnabledText.TabIndex = 9;
			lbEnabledText.Text = "Enabled:";
			//
			// lbDIsabled
			//
			lbDIsabled.AutoSize = true;
			lbDIsabled.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbDIsabled.Location = new System.Drawing.Point(315, 582);
			lbDIsabled.Name = "lbDIsabled";
			lbDIsabled.Size = new System.Drawing.Size(19, 19);
			lbDIsabled.TabIndex = 12;
			lbDIsabled.Text = "0";
			//
			// lbDIsabledText
			//
			lbDIsabledText.AutoSize = true;
			lbDIsabledText.Location = new System.Drawing.Point(241, 582);
			lbDIsabledText.Name = "lbDIsabledText";
			lbDIsabledText.Size = new System.Drawing.Size(75, 20);
			lbDIsabledText.TabIndex = 11;
			lbDIsabledText.Text = "Disabled:";
			//
			// btSave
			//
			btSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btSave.Location = new System.Drawing.Point(1144, 577);
			btSave.Name = "btSave";
			btSave.Size = new System.Drawing.Size(146, 44);
			btSave.TabIndex = 13;
			btSave.Text = "Save";
			btSave.UseVisualStyleBackColor = true;
			btSave.Click += new System.EventHandler(btSave_Click);
			//
			// btEnableAllMods
			//
			btEnableAllMods.Location = new System.Drawing.Point(112, 194);
			btEnableAllMods.Name = "btEnableAllMods";
			btEnableAllMods.Size = new System.Drawing.Size(108, 33);
			btEnableAllMods.TabIndex = 14;
			btEnableAllMods.Text = "Enable All";
			btEnableAllMods.UseVisualStyleBackColor = true;
			btEnableAllMods.Click += new System.EventHandler(btEnableAllMods_Click);
			//
			// btDisableAllMods
			//
			btDisableAllMods.Location = new System.Drawing.Point(226, 194);
			btDisableAllMods.Name = "btDisableAllMods";
			btDisableAllMods.Size = new System.Drawing.Size(108, 33);
			btDisableAllMods.TabIndex = 15;
			btDisableAllMods.Text = "Disable All";
			btDisableAllMods.UseVisualStyleBackColor = true;
			btDisableAllMods.Click += new System.EventHandler(btDisableAllMods_Click);
			//
			// btRefresh
			//
			btRefresh.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btRefresh.Location = new System.Drawing.Point(973, 577);
			btRefresh.Name = "btRefresh";
			btRefresh.Size = new System.Drawing.Size(146, 44);
			btRefresh.TabIndex = 16;
			btRefresh.Text = "Refresh";
			btRefresh.UseVisualStyleBackColor = true;
			btRefresh.Click += new System.EventHandler(btRefresh_Click);
			//
			// pictureBox1
			//
			pictureBox1.Image = Resources.joews_kdc_mod_manager;
			pictureBox1.Location = new System.Drawing.Point(4, 4);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(1295, 180);
			pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox1.TabIndex = 17;
			pictureBox1.TabStop = false;
			//
			// imgAbout
			//
			imgAbout.Image = Resources.about;
			imgAbout.Location = new System.Drawing.Point(903, 573);
			imgAbout.Name = "imgAbout";
			imgAbout.Size = new System.Drawing.Size(57, 50);
			imgAbout.SizeMode = PictureBoxSizeMode.StretchImage;
			imgAbout.TabIndex = 18;
			imgAbout.TabStop = false;
			imgAbout.Click += new System.EventHandler(imgAbout_Click);
			//
			// lbDebug
			//
			lbDebug.AutoSize = true;
			lbDebug.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbDebug.ForeColor = System.Drawing.Color.ForestGreen;
			lbDebug.Location = new System.Drawing.Point(520, 591);
			lbDebug.Name = "lbDebug";
			lbDebug.Size = new System.Drawing.Size(215, 19);
			lbDebug.TabIndex = 19;
			lbDebug.Text = "*** DEBUG VERSION ***";
			//
			// Form1
			//
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1300, 627);
			Controls.Add(lbDebug);
			Controls.Add(imgAbout);
			Controls.Add(pictureBox1);
			Controls.Add(btRefresh);
			Controls.Add(btDisableAllMods);
			Controls.Add(btEnableAllMods);
			Controls.Add(btSave);
			Controls.Add(lbDIsabled);
			Controls.Add(lbDIsabledText);
			Controls.Add(lbEnabled);
			Controls.Add(lbEnabledText);
			Controls.Add(btDown);
			Controls.Add(btUp);
			Controls.Add(lbTotal);
			Controls.Add(lbTotalText);
			Controls.Add(btFolder);
			Controls.Add(txtDir);
			Controls.Add(lbDir);
			Controls.Add(dataGridView1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
			Name = "Form1";
			Text = "Almevo's Kingdom Come: Deliverance MODs Manager";
            Load += this.Form1_Load;
			((ISupportInitialize) dataGridView1).EndInit();
			((ISupportInitialize) pictureBox1).EndInit();
			((ISupportInitialize) imgAbout).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
