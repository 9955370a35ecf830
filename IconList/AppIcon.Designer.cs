namespace IconBuild
{
    partial class AppIcon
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
            this.pic_icon = new System.Windows.Forms.PictureBox();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_del = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_icon
            // 
            this.pic_icon.Location = new System.Drawing.Point(30, 8);
            this.pic_icon.Name = "pic_icon";
            this.pic_icon.Size = new System.Drawing.Size(40, 40);
            this.pic_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_icon.TabIndex = 0;
            this.pic_icon.TabStop = false;
            this.pic_icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AppIcon_MouseClick);
            // 
            // lb_name
            // 
            this.lb_name.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_name.ForeColor = System.Drawing.Color.White;
            this.lb_name.Location = new System.Drawing.Point(0, 52);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(100, 48);
            this.lb_name.TabIndex = 1;
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_name.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AppIcon_MouseClick);
            // 
            // lb_del
            // 
            this.lb_del.AutoSize = true;
            this.lb_del.ForeColor = System.Drawing.Color.White;
            this.lb_del.Location = new System.Drawing.Point(84, 0);
            this.lb_del.Name = "lb_del";
            this.lb_del.Size = new System.Drawing.Size(16, 12);
            this.lb_del.TabIndex = 2;
            this.lb_del.Text = "×";
            this.lb_del.Visible = false;
            this.lb_del.Click += new System.EventHandler(this.lb_del_Click);
            // 
            // AppIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_del);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.pic_icon);
            this.Name = "AppIcon";
            this.Size = new System.Drawing.Size(100, 100);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AppIcon_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_icon;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_del;
    }
}
