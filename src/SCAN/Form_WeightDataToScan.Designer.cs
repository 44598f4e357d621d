namespace SCAN
{
    partial class Form_WeightDataToScan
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
            this.label7 = new System.Windows.Forms.Label();
            this.tbxItem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxQty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxWeightPlan = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxWeightAct = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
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
            this.label1.Text = "Scan and Weighting";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(18, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 39);
            this.label7.Text = "Item";
            // 
            // tbxItem
            // 
            this.tbxItem.BackColor = System.Drawing.Color.White;
            this.tbxItem.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxItem.Location = new System.Drawing.Point(197, 75);
            this.tbxItem.Name = "tbxItem";
            this.tbxItem.ReadOnly = true;
            this.tbxItem.Size = new System.Drawing.Size(262, 39);
            this.tbxItem.TabIndex = 116;
            this.tbxItem.TextChanged += new System.EventHandler(this.tbxItem_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(18, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 39);
            this.label2.Text = "Qty";
            // 
            // tbxQty
            // 
            this.tbxQty.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxQty.Location = new System.Drawing.Point(197, 120);
            this.tbxQty.Name = "tbxQty";
            this.tbxQty.Size = new System.Drawing.Size(262, 39);
            this.tbxQty.TabIndex = 119;
            this.tbxQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxQty_KeyDown);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(18, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 39);
            this.label3.Text = "Weight Plan";
            // 
            // tbxWeightPlan
            // 
            this.tbxWeightPlan.BackColor = System.Drawing.Color.White;
            this.tbxWeightPlan.Enabled = false;
            this.tbxWeightPlan.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxWeightPlan.Location = new System.Drawing.Point(197, 166);
            this.tbxWeightPlan.Name = "tbxWeightPlan";
            this.tbxWeightPlan.ReadOnly = true;
            this.tbxWeightPlan.Size = new System.Drawing.Size(262, 39);
            this.tbxWeightPlan.TabIndex = 122;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(18, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(148, 39);
            this.label4.Text = "Weight Act";
            // 
            // tbxWeightAct
            // 
            this.tbxWeightAct.BackColor = System.Drawing.Color.White;
            this.tbxWeightAct.Enabled = false;
            this.tbxWeightAct.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxWeightAct.Location = new System.Drawing.Point(197, 211);
            this.tbxWeightAct.Name = "tbxWeightAct";
            this.tbxWeightAct.ReadOnly = true;
            this.tbxWeightAct.Size = new System.Drawing.Size(262, 39);
            this.tbxWeightAct.TabIndex = 125;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(18, 293);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 39);
            this.label5.Text = "Result";
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Green;
            this.lblResult.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.Location = new System.Drawing.Point(197, 293);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(262, 39);
            this.lblResult.Text = "OK";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(18, 367);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(200, 49);
            this.btnMainMenu.TabIndex = 131;
            this.btnMainMenu.Text = "Main Menu [F1]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click_1);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(259, 367);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(200, 49);
            this.btnClear.TabIndex = 132;
            this.btnClear.Text = "Clear [F4]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_WeightDataToScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 607);
            this.ControlBox = false;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxWeightAct);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxWeightPlan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxItem);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Name = "Form_WeightDataToScan";
            this.Load += new System.EventHandler(this.Form_WeightDataToScan_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_WeightDataToScan_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxQty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxWeightPlan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxWeightAct;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Timer timer1;

    }
}
