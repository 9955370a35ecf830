namespace MySpace
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.appPanel = new AppPanel.AppPanel();
            this.SuspendLayout();
            // 
            // appPanel
            // 
            this.appPanel.DataFieldAppBack = "AppBack";
            this.appPanel.DataFieldAppFontSize = "AppFontSize";
            this.appPanel.DataFieldAppName = "AppName";
            this.appPanel.DataFieldAppType = "AppType";
            this.appPanel.DataFieldAppTypeName = "AppTypeName";
            this.appPanel.DataFieldFilePaths = "FilePaths";
            this.appPanel.DataFieldIconPath = "IconPath";
            this.appPanel.DataFieldisHaveLocalIcon = "isHaveLocalIcon";
            this.appPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appPanel.Location = new System.Drawing.Point(0, 0);
            this.appPanel.Name = "appPanel";
            this.appPanel.Size = new System.Drawing.Size(471, 409);
            this.appPanel.TabIndex = 0;
            this.appPanel.DragAppIn += new AppPanel.AppPanel.DragHandler(this.appPanel_DragAppIn);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 409);
            this.Controls.Add(this.appPanel);
            this.Name = "MainForm";
            this.Text = "MySpace";
            this.ResumeLayout(false);

        }

        #endregion

        private AppPanel.AppPanel appPanel;
    }
}
