namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class CustomAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomAdd));
            this.labPositionsName = new System.Windows.Forms.Label();
            this.labPositionsRate = new System.Windows.Forms.Label();
            this.txtPositionsName = new System.Windows.Forms.TextBox();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.txtBig = new System.Windows.Forms.TextBox();
            this.BtnSure = new ButtonTemp();
            this.BtnCancel = new ButtonTemp();
            this.SuspendLayout();
            // 
            // labPositionsName
            // 
            this.labPositionsName.AutoSize = true;
            this.labPositionsName.Location = new System.Drawing.Point(24, 29);
            this.labPositionsName.Name = "labPositionsName";
            this.labPositionsName.Size = new System.Drawing.Size(53, 12);
            this.labPositionsName.TabIndex = 0;
            this.labPositionsName.Text = "仓位名称";
            // 
            // labPositionsRate
            // 
            this.labPositionsRate.AutoSize = true;
            this.labPositionsRate.Location = new System.Drawing.Point(24, 62);
            this.labPositionsRate.Name = "labPositionsRate";
            this.labPositionsRate.Size = new System.Drawing.Size(53, 12);
            this.labPositionsRate.TabIndex = 1;
            this.labPositionsRate.Text = "仓位比例";
            // 
            // txtPositionsName
            // 
            this.txtPositionsName.Location = new System.Drawing.Point(95, 27);
            this.txtPositionsName.Name = "txtPositionsName";
            this.txtPositionsName.Size = new System.Drawing.Size(140, 21);
            this.txtPositionsName.TabIndex = 2;
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(95, 62);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(53, 21);
            this.txtNum.TabIndex = 3;
            // 
            // txtBig
            // 
            this.txtBig.Location = new System.Drawing.Point(161, 61);
            this.txtBig.Name = "txtBig";
            this.txtBig.Size = new System.Drawing.Size(73, 21);
            this.txtBig.TabIndex = 4;
            // 
            // BtnSure
            // 
            this.BtnSure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSure.BackgroundImage")));
            this.BtnSure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSure.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnSure.FlatAppearance.BorderSize = 0;
            this.BtnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSure.Location = new System.Drawing.Point(46, 108);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(69, 28);
            this.BtnSure.TabIndex = 7;
            this.BtnSure.Text = "确定";
            this.BtnSure.UseVisualStyleBackColor = true;
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCancel.BackgroundImage")));
            this.BtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Location = new System.Drawing.Point(145, 108);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(69, 28);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // CustomAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(284, 150);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSure);
            this.Controls.Add(this.txtBig);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.txtPositionsName);
            this.Controls.Add(this.labPositionsRate);
            this.Controls.Add(this.labPositionsName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "增加仓位";
            this.Load += new System.EventHandler(this.CustomAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labPositionsName;
        private System.Windows.Forms.Label labPositionsRate;
        private System.Windows.Forms.TextBox txtPositionsName;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.TextBox txtBig;
        private ButtonTemp BtnSure;
        private ButtonTemp BtnCancel;
    }
}
