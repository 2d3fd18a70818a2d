namespace N01Report
{
    partial class FormEquipment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEquipment));
            this.groupBoxMachine = new System.Windows.Forms.GroupBox();
            this.groupBoxCooling = new System.Windows.Forms.GroupBox();
            this.buttonDirectionMarkRight1 = new System.Windows.Forms.Button();
            this.labelLowerCooling = new System.Windows.Forms.Label();
            this.labelUpperCooling = new System.Windows.Forms.Label();
            this.labelLengthUnitCooling = new System.Windows.Forms.Label();
            this.textBoxLengthCooling = new System.Windows.Forms.TextBox();
            this.textBoxFanCooling = new System.Windows.Forms.TextBox();
            this.groupBoxHeating1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxHeating1 = new System.Windows.Forms.PictureBox();
            this.labelUpperUnitHeating1 = new System.Windows.Forms.Label();
            this.labelLowerUnitHeating1 = new System.Windows.Forms.Label();
            this.labelLengthUnitHeating1 = new System.Windows.Forms.Label();
            this.textBoxLengthHeating1 = new System.Windows.Forms.TextBox();
            this.textBoxLowerHeating1 = new System.Windows.Forms.TextBox();
            this.textBoxUpperHeating1 = new System.Windows.Forms.TextBox();
            this.textBoxFanHeating1 = new System.Windows.Forms.TextBox();
            this.groupBoxLabyrinth = new System.Windows.Forms.GroupBox();
            this.labelLowerLabyrinth = new System.Windows.Forms.Label();
            this.buttonDirectionMarkLeft1 = new System.Windows.Forms.Button();
            this.labelUpperLabyrinth = new System.Windows.Forms.Label();
            this.labelLengthUnitLabyrinth = new System.Windows.Forms.Label();
            this.textBoxLengthLabyrinth = new System.Windows.Forms.TextBox();
            this.labelFanLabyrinth = new System.Windows.Forms.Label();
            this.groupBoxInformation = new System.Windows.Forms.GroupBox();
            this.dataGridViewInformation = new System.Windows.Forms.DataGridView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxMachine.SuspendLayout();
            this.groupBoxCooling.SuspendLayout();
            this.groupBoxHeating1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeating1)).BeginInit();
            this.groupBoxLabyrinth.SuspendLayout();
            this.groupBoxInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMachine
            // 
            this.groupBoxMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMachine.Controls.Add(this.groupBoxCooling);
            this.groupBoxMachine.Controls.Add(this.groupBoxHeating1);
            this.groupBoxMachine.Controls.Add(this.groupBoxLabyrinth);
            this.groupBoxMachine.Location = new System.Drawing.Point(14, 227);
            this.groupBoxMachine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxMachine.Name = "groupBoxMachine";
            this.groupBoxMachine.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxMachine.Size = new System.Drawing.Size(384, 313);
            this.groupBoxMachine.TabIndex = 0;
            this.groupBoxMachine.TabStop = false;
            this.groupBoxMachine.Text = "Machine";
            // 
            // groupBoxCooling
            // 
            this.groupBoxCooling.Controls.Add(this.buttonDirectionMarkRight1);
            this.groupBoxCooling.Controls.Add(this.labelLowerCooling);
            this.groupBoxCooling.Controls.Add(this.labelUpperCooling);
            this.groupBoxCooling.Controls.Add(this.labelLengthUnitCooling);
            this.groupBoxCooling.Controls.Add(this.textBoxLengthCooling);
            this.groupBoxCooling.Controls.Add(this.textBoxFanCooling);
            this.groupBoxCooling.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBoxCooling.Location = new System.Drawing.Point(156, 23);
            this.groupBoxCooling.Name = "groupBoxCooling";
            this.groupBoxCooling.Size = new System.Drawing.Size(72, 276);
            this.groupBoxCooling.TabIndex = 12;
            this.groupBoxCooling.TabStop = false;
            this.groupBoxCooling.Text = "Cooling";
            // 
            // buttonDirectionMarkRight1
            // 
            this.buttonDirectionMarkRight1.Image = ((System.Drawing.Image)(resources.GetObject("buttonDirectionMarkRight1.Image")));
            this.buttonDirectionMarkRight1.Location = new System.Drawing.Point(1, 110);
            this.buttonDirectionMarkRight1.Name = "buttonDirectionMarkRight1";
            this.buttonDirectionMarkRight1.Size = new System.Drawing.Size(70, 70);
            this.buttonDirectionMarkRight1.TabIndex = 14;
            this.buttonDirectionMarkRight1.TabStop = false;
            this.buttonDirectionMarkRight1.Text = "Conveyor";
            this.buttonDirectionMarkRight1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonDirectionMarkRight1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.buttonDirectionMarkRight1.UseVisualStyleBackColor = true;
            // 
            // labelLowerCooling
            // 
            this.labelLowerCooling.AutoSize = true;
            this.labelLowerCooling.Location = new System.Drawing.Point(15, 187);
            this.labelLowerCooling.Name = "labelLowerCooling";
            this.labelLowerCooling.Size = new System.Drawing.Size(40, 14);
            this.labelLowerCooling.TabIndex = 9;
            this.labelLowerCooling.Text = "Lower";
            // 
            // labelUpperCooling
            // 
            this.labelUpperCooling.AutoSize = true;
            this.labelUpperCooling.Location = new System.Drawing.Point(15, 72);
            this.labelUpperCooling.Name = "labelUpperCooling";
            this.labelUpperCooling.Size = new System.Drawing.Size(40, 14);
            this.labelUpperCooling.TabIndex = 8;
            this.labelUpperCooling.Text = "Upper";
            // 
            // labelLengthUnitCooling
            // 
            this.labelLengthUnitCooling.AutoSize = true;
            this.labelLengthUnitCooling.Location = new System.Drawing.Point(25, 256);
            this.labelLengthUnitCooling.Name = "labelLengthUnitCooling";
            this.labelLengthUnitCooling.Size = new System.Drawing.Size(39, 14);
            this.labelLengthUnitCooling.TabIndex = 5;
            this.labelLengthUnitCooling.Text = "[mm]";
            // 
            // textBoxLengthCooling
            // 
            this.textBoxLengthCooling.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxLengthCooling.Location = new System.Drawing.Point(6, 230);
            this.textBoxLengthCooling.Name = "textBoxLengthCooling";
            this.textBoxLengthCooling.Size = new System.Drawing.Size(60, 23);
            this.textBoxLengthCooling.TabIndex = 97;
            // 
            // textBoxFanCooling
            // 
            this.textBoxFanCooling.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxFanCooling.Location = new System.Drawing.Point(6, 23);
            this.textBoxFanCooling.Name = "textBoxFanCooling";
            this.textBoxFanCooling.Size = new System.Drawing.Size(60, 23);
            this.textBoxFanCooling.TabIndex = 96;
            // 
            // groupBoxHeating1
            // 
            this.groupBoxHeating1.Controls.Add(this.pictureBoxHeating1);
            this.groupBoxHeating1.Controls.Add(this.labelUpperUnitHeating1);
            this.groupBoxHeating1.Controls.Add(this.labelLowerUnitHeating1);
            this.groupBoxHeating1.Controls.Add(this.labelLengthUnitHeating1);
            this.groupBoxHeating1.Controls.Add(this.textBoxLengthHeating1);
            this.groupBoxHeating1.Controls.Add(this.textBoxLowerHeating1);
            this.groupBoxHeating1.Controls.Add(this.textBoxUpperHeating1);
            this.groupBoxHeating1.Controls.Add(this.textBoxFanHeating1);
            this.groupBoxHeating1.Location = new System.Drawing.Point(84, 23);
            this.groupBoxHeating1.Name = "groupBoxHeating1";
            this.groupBoxHeating1.Size = new System.Drawing.Size(72, 276);
            this.groupBoxHeating1.TabIndex = 6;
            this.groupBoxHeating1.TabStop = false;
            this.groupBoxHeating1.Text = "Zone1";
            this.groupBoxHeating1.Visible = false;
            // 
            // pictureBoxHeating1
            // 
            this.pictureBoxHeating1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeating1.Image")));
            this.pictureBoxHeating1.InitialImage = null;
            this.pictureBoxHeating1.Location = new System.Drawing.Point(7, 115);
            this.pictureBoxHeating1.Name = "pictureBoxHeating1";
            this.pictureBoxHeating1.Size = new System.Drawing.Size(57, 61);
            this.pictureBoxHeating1.TabIndex = 13;
            this.pictureBoxHeating1.TabStop = false;
            // 
            // labelUpperUnitHeating1
            // 
            this.labelUpperUnitHeating1.AutoSize = true;
            this.labelUpperUnitHeating1.Location = new System.Drawing.Point(37, 95);
            this.labelUpperUnitHeating1.Name = "labelUpperUnitHeating1";
            this.labelUpperUnitHeating1.Size = new System.Drawing.Size(29, 15);
            this.labelUpperUnitHeating1.TabIndex = 11;
            this.labelUpperUnitHeating1.Text = "[℃]";
            // 
            // labelLowerUnitHeating1
            // 
            this.labelLowerUnitHeating1.AutoSize = true;
            this.labelLowerUnitHeating1.Location = new System.Drawing.Point(37, 210);
            this.labelLowerUnitHeating1.Name = "labelLowerUnitHeating1";
            this.labelLowerUnitHeating1.Size = new System.Drawing.Size(29, 15);
            this.labelLowerUnitHeating1.TabIndex = 10;
            this.labelLowerUnitHeating1.Text = "[℃]";
            // 
            // labelLengthUnitHeating1
            // 
            this.labelLengthUnitHeating1.AutoSize = true;
            this.labelLengthUnitHeating1.Location = new System.Drawing.Point(25, 256);
            this.labelLengthUnitHeating1.Name = "labelLengthUnitHeating1";
            this.labelLengthUnitHeating1.Size = new System.Drawing.Size(41, 15);
            this.labelLengthUnitHeating1.TabIndex = 5;
            this.labelLengthUnitHeating1.Text = "[mm]";
            // 
            // textBoxLengthHeating1
            // 
            this.textBoxLengthHeating1.Location = new System.Drawing.Point(6, 230);
            this.textBoxLengthHeating1.Name = "textBoxLengthHeating1";
            this.textBoxLengthHeating1.Size = new System.Drawing.Size(60, 23);
            this.textBoxLengthHeating1.TabIndex = 5;
            // 
            // textBoxLowerHeating1
            // 
            this.textBoxLowerHeating1.Location = new System.Drawing.Point(6, 184);
            this.textBoxLowerHeating1.Name = "textBoxLowerHeating1";
            this.textBoxLowerHeating1.Size = new System.Drawing.Size(60, 23);
            this.textBoxLowerHeating1.TabIndex = 4;
            // 
            // textBoxUpperHeating1
            // 
            this.textBoxUpperHeating1.Location = new System.Drawing.Point(6, 69);
            this.textBoxUpperHeating1.Name = "textBoxUpperHeating1";
            this.textBoxUpperHeating1.Size = new System.Drawing.Size(60, 23);
            this.textBoxUpperHeating1.TabIndex = 3;
            // 
            // textBoxFanHeating1
            // 
            this.textBoxFanHeating1.Location = new System.Drawing.Point(6, 23);
            this.textBoxFanHeating1.Name = "textBoxFanHeating1";
            this.textBoxFanHeating1.Size = new System.Drawing.Size(60, 23);
            this.textBoxFanHeating1.TabIndex = 2;
            // 
            // groupBoxLabyrinth
            // 
            this.groupBoxLabyrinth.Controls.Add(this.labelLowerLabyrinth);
            this.groupBoxLabyrinth.Controls.Add(this.buttonDirectionMarkLeft1);
            this.groupBoxLabyrinth.Controls.Add(this.labelUpperLabyrinth);
            this.groupBoxLabyrinth.Controls.Add(this.labelLengthUnitLabyrinth);
            this.groupBoxLabyrinth.Controls.Add(this.textBoxLengthLabyrinth);
            this.groupBoxLabyrinth.Controls.Add(this.labelFanLabyrinth);
            this.groupBoxLabyrinth.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBoxLabyrinth.Location = new System.Drawing.Point(6, 23);
            this.groupBoxLabyrinth.Name = "groupBoxLabyrinth";
            this.groupBoxLabyrinth.Size = new System.Drawing.Size(72, 276);
            this.groupBoxLabyrinth.TabIndex = 0;
            this.groupBoxLabyrinth.TabStop = false;
            this.groupBoxLabyrinth.Text = "Labyrinth";
            // 
            // labelLowerLabyrinth
            // 
            this.labelLowerLabyrinth.AutoSize = true;
            this.labelLowerLabyrinth.Location = new System.Drawing.Point(15, 187);
            this.labelLowerLabyrinth.Name = "labelLowerLabyrinth";
            this.labelLowerLabyrinth.Size = new System.Drawing.Size(40, 14);
            this.labelLowerLabyrinth.TabIndex = 8;
            this.labelLowerLabyrinth.Text = "Lower";
            // 
            // buttonDirectionMarkLeft1
            // 
            this.buttonDirectionMarkLeft1.Image = ((System.Drawing.Image)(resources.GetObject("buttonDirectionMarkLeft1.Image")));
            this.buttonDirectionMarkLeft1.Location = new System.Drawing.Point(1, 110);
            this.buttonDirectionMarkLeft1.Name = "buttonDirectionMarkLeft1";
            this.buttonDirectionMarkLeft1.Size = new System.Drawing.Size(70, 70);
            this.buttonDirectionMarkLeft1.TabIndex = 13;
            this.buttonDirectionMarkLeft1.TabStop = false;
            this.buttonDirectionMarkLeft1.Text = "Conveyor";
            this.buttonDirectionMarkLeft1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonDirectionMarkLeft1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.buttonDirectionMarkLeft1.UseVisualStyleBackColor = true;
            // 
            // labelUpperLabyrinth
            // 
            this.labelUpperLabyrinth.AutoSize = true;
            this.labelUpperLabyrinth.Location = new System.Drawing.Point(15, 72);
            this.labelUpperLabyrinth.Name = "labelUpperLabyrinth";
            this.labelUpperLabyrinth.Size = new System.Drawing.Size(40, 14);
            this.labelUpperLabyrinth.TabIndex = 7;
            this.labelUpperLabyrinth.Text = "Upper";
            // 
            // labelLengthUnitLabyrinth
            // 
            this.labelLengthUnitLabyrinth.AutoSize = true;
            this.labelLengthUnitLabyrinth.Location = new System.Drawing.Point(25, 256);
            this.labelLengthUnitLabyrinth.Name = "labelLengthUnitLabyrinth";
            this.labelLengthUnitLabyrinth.Size = new System.Drawing.Size(39, 14);
            this.labelLengthUnitLabyrinth.TabIndex = 5;
            this.labelLengthUnitLabyrinth.Text = "[mm]";
            // 
            // textBoxLengthLabyrinth
            // 
            this.textBoxLengthLabyrinth.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxLengthLabyrinth.Location = new System.Drawing.Point(6, 230);
            this.textBoxLengthLabyrinth.Name = "textBoxLengthLabyrinth";
            this.textBoxLengthLabyrinth.Size = new System.Drawing.Size(60, 23);
            this.textBoxLengthLabyrinth.TabIndex = 1;
            // 
            // labelFanLabyrinth
            // 
            this.labelFanLabyrinth.AutoSize = true;
            this.labelFanLabyrinth.Location = new System.Drawing.Point(15, 26);
            this.labelFanLabyrinth.Name = "labelFanLabyrinth";
            this.labelFanLabyrinth.Size = new System.Drawing.Size(27, 14);
            this.labelFanLabyrinth.TabIndex = 6;
            this.labelFanLabyrinth.Text = "FAN";
            // 
            // groupBoxInformation
            // 
            this.groupBoxInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInformation.Controls.Add(this.dataGridViewInformation);
            this.groupBoxInformation.Location = new System.Drawing.Point(14, 12);
            this.groupBoxInformation.Name = "groupBoxInformation";
            this.groupBoxInformation.Size = new System.Drawing.Size(384, 208);
            this.groupBoxInformation.TabIndex = 26;
            this.groupBoxInformation.TabStop = false;
            this.groupBoxInformation.Text = "Information";
            // 
            // dataGridViewInformation
            // 
            this.dataGridViewInformation.AllowUserToAddRows = false;
            this.dataGridViewInformation.AllowUserToDeleteRows = false;
            this.dataGridViewInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewInformation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewInformation.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewInformation.Name = "dataGridViewInformation";
            this.dataGridViewInformation.RowHeadersVisible = false;
            this.dataGridViewInformation.RowTemplate.Height = 21;
            this.dataGridViewInformation.Size = new System.Drawing.Size(372, 180);
            this.dataGridViewInformation.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(325, 564);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 99;
            this.buttonCancel.Text = "Cancel(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(244, 564);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 98;
            this.buttonOK.Text = "OK(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormEquipment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 601);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxInformation);
            this.Controls.Add(this.groupBoxMachine);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormEquipment";
            this.Text = "FormReflowEquipment";
            this.Shown += new System.EventHandler(this.FormEquipment_Shown);
            this.groupBoxMachine.ResumeLayout(false);
            this.groupBoxCooling.ResumeLayout(false);
            this.groupBoxCooling.PerformLayout();
            this.groupBoxHeating1.ResumeLayout(false);
            this.groupBoxHeating1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeating1)).EndInit();
            this.groupBoxLabyrinth.ResumeLayout(false);
            this.groupBoxLabyrinth.PerformLayout();
            this.groupBoxInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInformation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMachine;
        private System.Windows.Forms.GroupBox groupBoxLabyrinth;
        private System.Windows.Forms.Label labelFanLabyrinth;
        private System.Windows.Forms.Label labelLengthUnitLabyrinth;
        private System.Windows.Forms.TextBox textBoxLengthLabyrinth;
        private System.Windows.Forms.GroupBox groupBoxHeating1;
        private System.Windows.Forms.Label labelLengthUnitHeating1;
        private System.Windows.Forms.TextBox textBoxLengthHeating1;
        private System.Windows.Forms.TextBox textBoxLowerHeating1;
        private System.Windows.Forms.TextBox textBoxUpperHeating1;
        private System.Windows.Forms.TextBox textBoxFanHeating1;
        private System.Windows.Forms.Label labelUpperLabyrinth;
        private System.Windows.Forms.Label labelLowerLabyrinth;
        private System.Windows.Forms.Label labelUpperUnitHeating1;
        private System.Windows.Forms.Label labelLowerUnitHeating1;
        private System.Windows.Forms.GroupBox groupBoxCooling;
        private System.Windows.Forms.Label labelLengthUnitCooling;
        private System.Windows.Forms.TextBox textBoxLengthCooling;
        private System.Windows.Forms.TextBox textBoxFanCooling;
        private System.Windows.Forms.GroupBox groupBoxInformation;
        private System.Windows.Forms.DataGridView dataGridViewInformation;
        private System.Windows.Forms.PictureBox pictureBoxHeating1;
        private System.Windows.Forms.Button buttonDirectionMarkRight1;
        private System.Windows.Forms.Button buttonDirectionMarkLeft1;
        private System.Windows.Forms.Label labelLowerCooling;
        private System.Windows.Forms.Label labelUpperCooling;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}
