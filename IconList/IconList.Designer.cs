namespace IconList
{
    partial class IconList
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flp_panel = new FlowLayoutPanelED.FlowLayoutPanelED();
            this.SuspendLayout();
            // 
            // flp_panel
            // 
            this.flp_panel.AutoScroll = true;
            this.flp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_panel.Location = new System.Drawing.Point(0, 0);
            this.flp_panel.Name = "flp_panel";
            this.flp_panel.Size = new System.Drawing.Size(193, 209);
            this.flp_panel.TabIndex = 0;
            this.flp_panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.flp_panel_MouseUp);
            // 
            // IconList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flp_panel);
            this.Name = "IconList";
            this.Size = new System.Drawing.Size(193, 209);
            this.Load += new System.EventHandler(this.IconList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanelED.FlowLayoutPanelED flp_panel;


    }
}
