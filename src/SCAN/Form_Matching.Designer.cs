namespace SCAN
{
    partial class Form_Matching
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxWorkingDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxPartsNo = new System.Windows.Forms.TextBox();
            this.tbxLocationCode = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(8, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 41);
            this.label3.Text = "Working date";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MidnightBlue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(478, 51);
            this.label1.Text = "Matching";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(262, 468);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(194, 49);
            this.btnClear.TabIndex = 63;
            this.btnClear.Text = "Clear [F4]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(8, 468);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(200, 49);
            this.btnMainMenu.TabIndex = 62;
            this.btnMainMenu.Text = "Main Menu [F1]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 47);
            this.label2.Text = "Parts No";
            // 
            // tbxWorkingDate
            // 
            this.tbxWorkingDate.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.tbxWorkingDate.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxWorkingDate.Location = new System.Drawing.Point(209, 86);
            this.tbxWorkingDate.Name = "tbxWorkingDate";
            this.tbxWorkingDate.Size = new System.Drawing.Size(247, 39);
            this.tbxWorkingDate.TabIndex = 91;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(5, 208);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 49);
            this.label4.Text = "Location code";
            // 
            // tbxPartsNo
            // 
            this.tbxPartsNo.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxPartsNo.Location = new System.Drawing.Point(209, 145);
            this.tbxPartsNo.Name = "tbxPartsNo";
            this.tbxPartsNo.Size = new System.Drawing.Size(247, 39);
            this.tbxPartsNo.TabIndex = 96;
            // 
            // tbxLocationCode
            // 
            this.tbxLocationCode.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxLocationCode.Location = new System.Drawing.Point(209, 209);
            this.tbxLocationCode.Name = "tbxLocationCode";
            this.tbxLocationCode.Size = new System.Drawing.Size(247, 39);
            this.tbxLocationCode.TabIndex = 97;
            this.tbxLocationCode.TextChanged += new System.EventHandler(this.tbxLocationCode_TextChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Silver;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(8, 361);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(448, 72);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Form_Matching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 607);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbxLocationCode);
            this.Controls.Add(this.tbxPartsNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxWorkingDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "Form_Matching";
            this.Load += new System.EventHandler(this.Form_Matching_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Matching_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxWorkingDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxPartsNo;
        private System.Windows.Forms.TextBox tbxLocationCode;
        private System.Windows.Forms.Label lblStatus;
    }
}
