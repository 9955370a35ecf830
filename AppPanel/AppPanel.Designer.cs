namespace AppPanel
{
    partial class AppPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.BackArrow = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.Flp_AppTypeList = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_dock = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.BackArrow)).BeginInit();
            this.panel_dock.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackArrow
            // 
            this.BackArrow.Image = global::AppPanel.Properties.Resources.back;
            this.BackArrow.Location = new System.Drawing.Point(1, 3);
            this.BackArrow.Name = "BackArrow";
            this.BackArrow.Size = new System.Drawing.Size(41, 40);
            this.BackArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BackArrow.TabIndex = 0;
            this.BackArrow.TabStop = false;
            this.BackArrow.Click += new System.EventHandler(this.BackArrow_Click);
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_title.Location = new System.Drawing.Point(39, 8);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(110, 31);
            this.lb_title.TabIndex = 1;
            this.lb_title.Text = "所有程序";
            // 
            // Flp_AppTypeList
            // 
            this.Flp_AppTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Flp_AppTypeList.Location = new System.Drawing.Point(0, 0);
            this.Flp_AppTypeList.Name = "Flp_AppTypeList";
            this.Flp_AppTypeList.Size = new System.Drawing.Size(468, 354);
            this.Flp_AppTypeList.TabIndex = 2;
            // 
            // panel_dock
            // 
            this.panel_dock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_dock.Controls.Add(this.Flp_AppTypeList);
            this.panel_dock.Location = new System.Drawing.Point(0, 52);
            this.panel_dock.Name = "panel_dock";
            this.panel_dock.Size = new System.Drawing.Size(468, 354);
            this.panel_dock.TabIndex = 3;
            // 
            // AppPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_dock);
            this.Controls.Add(this.BackArrow);
            this.Controls.Add(this.lb_title);
            this.Name = "AppPanel";
            this.Size = new System.Drawing.Size(471, 409);
            this.Load += new System.EventHandler(this.AppPanel_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.AppPanel_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.AppPanel_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.BackArrow)).EndInit();
            this.panel_dock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox BackArrow;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.FlowLayoutPanel Flp_AppTypeList;
        private System.Windows.Forms.Panel panel_dock;
    }
}
