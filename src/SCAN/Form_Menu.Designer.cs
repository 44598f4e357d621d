namespace SCAN
{
    partial class Form_Menu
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnWeight = new System.Windows.Forms.Button();
            this.btnIPWeight = new System.Windows.Forms.Button();
            this.btnAppClose = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MidnightBlue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(478, 51);
            this.label1.Text = "Main Menu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnWeight
            // 
            this.btnWeight.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnWeight.Location = new System.Drawing.Point(60, 104);
            this.btnWeight.Name = "btnWeight";
            this.btnWeight.Size = new System.Drawing.Size(355, 70);
            this.btnWeight.TabIndex = 2;
            this.btnWeight.Text = "Weighting [F1]";
            this.btnWeight.Click += new System.EventHandler(this.btnMatching_Click);
            // 
            // btnIPWeight
            // 
            this.btnIPWeight.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnIPWeight.Location = new System.Drawing.Point(60, 180);
            this.btnIPWeight.Name = "btnIPWeight";
            this.btnIPWeight.Size = new System.Drawing.Size(355, 70);
            this.btnIPWeight.TabIndex = 4;
            this.btnIPWeight.Text = "Setting IP Weighting [F2]";
            this.btnIPWeight.Click += new System.EventHandler(this.btnIPWeight_Click);
            // 
            // btnAppClose
            // 
            this.btnAppClose.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnAppClose.Location = new System.Drawing.Point(60, 385);
            this.btnAppClose.Name = "btnAppClose";
            this.btnAppClose.Size = new System.Drawing.Size(355, 70);
            this.btnAppClose.TabIndex = 5;
            this.btnAppClose.Text = "App Close [F4]";
            this.btnAppClose.Click += new System.EventHandler(this.btnAppClose_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnSetting.Location = new System.Drawing.Point(60, 256);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(355, 70);
            this.btnSetting.TabIndex = 7;
            this.btnSetting.Text = "Setting BLUETOOTH [F3]";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // Form_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnAppClose);
            this.Controls.Add(this.btnIPWeight);
            this.Controls.Add(this.btnWeight);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Menu";
            this.Load += new System.EventHandler(this.Form_Menu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Menu_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnWeight;
        private System.Windows.Forms.Button btnIPWeight;
        private System.Windows.Forms.Button btnAppClose;
        private System.Windows.Forms.Button btnSetting;
    }
}
