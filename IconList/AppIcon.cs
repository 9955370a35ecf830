/*
 * Shows one program or category as a 100×100 tile: a stretched 40×40 picture, a name label docked
 * along the bottom, and a hidden "×" mark in the top right. The AppData constructor copies a
 * record into the properties. The flag and icon-path setters both call ShowIcon, so the picture
 * follows their latest pair. Clicks on the picture, the label or the tile share one handler, which
 * raises RightClick, or raises SendValue and, for a tile with a path, starts the program and
 * raises LeftClick. Every event passes the tile as its third argument.
 */
using MySpace.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IconBuild
{
    public partial class AppIcon : UserControl
    {
        /// <summary>
        /// Backing fields whose property setters refresh the picture, so they are set through the
        /// properties.
        /// </summary>
        private bool ishavelocalicon;
        private string iconPath;

        /// <summary>
        /// 应用程序图标
        /// </summary>
        public AppIcon()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 由应用程序数据构建图标，为 null 时不填充
        /// </summary>
        /// <param name="app"></param>
        public AppIcon(AppData app) : this()
        {
            // A null record leaves the tile with an empty name and the designer's defaults.
            if (app == null) return;
            this.AppName = app.AppName;
            // float.Parse uses the current culture and throws on a null or non-numeric string;
            // "12" gives a 12-point name.
            this.AppFontSize = float.Parse(app.AppFontSize);
            this.AppBack = ColorTranslator.FromHtml(app.AppBack);
            // The flag is set before IconPath, so this ShowIcon call still sees a null path; the
            // picture loads when IconPath is set next.
            this.isHaveLocalIcon = app.isHaveLocalIcon;
            this.IconPath = app.IconPath;
            this.FilePaths = app.FilePaths;
            this.AppType = app.AppType;
            this.AppTypeName = app.AppTypeName;
        }
        /// <summary>
        /// 应用程序名称
        /// </summary>
        public string AppName
        {
            get { return this.lb_name.Text; }
            set { this.lb_name.Text = value; }
        }
        /// <summary>
        /// 应用程序名称字体大小
        /// </summary>
        public float AppFontSize
        {
            get { return this.lb_name.Font.Size; }
            // The font is rebuilt from the label's family with only the new size, so any style it
            // had falls back to regular.
            set { this.lb_name.Font = new Font(this.lb_name.Font.FontFamily, value); }
        }
        /// <summary>
        /// 应用程序背景色
        /// </summary>
        public Color AppBack
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }
        /// <summary>
        /// 是否具有本地图标
        /// </summary>
        public bool isHaveLocalIcon
        {
            get { return this.ishavelocalicon; }
            set
            {
                this.ishavelocalicon = value;
                this.ShowIcon();
            }
        }
        /// <summary>
        /// 图标地址
        /// </summary>
        public string IconPath
        {
            get { return this.iconPath; }
            set
            {
                this.iconPath = value;
                this.ShowIcon();
            }
        }
        /// <summary>
        /// 应用程序本地地址
        /// </summary>
        public string FilePaths { get; set; }
        /// <summary>
        /// 应用程序分类
        /// </summary>
        public string AppType { get; set; }
        /// <summary>
        /// 应用程序的类别名称
        /// </summary>
        public string AppTypeName { get; set; }

        /// <summary>
        /// 有本地图标时显示图标地址的图片
        /// </summary>
        private void ShowIcon()
        {
            // A path is used only while the flag is true; with the flag false the location is
            // cleared, whatever IconPath holds.
            this.pic_icon.ImageLocation = this.isHaveLocalIcon ? this.IconPath : null;
        }

        /// <summary>
        /// 图标点击委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="obj">被点击的图标</param>
        public delegate void ClickHandler(object sender, EventArgs e, AppIcon obj);
        /// <summary>
        /// 左键点击时传出图标
        /// </summary>
        public event ClickHandler SendValue;
        /// <summary>
        /// 启动应用程序后触发
        /// </summary>
        public event ClickHandler LeftClick;
        /// <summary>
        /// 右键点击事件
        /// </summary>
        public event ClickHandler RightClick;
        /// <summary>
        /// 删除点击事件
        /// </summary>
        public event ClickHandler DelClick;

        /// <summary>
        /// 显示隐藏 删除图
        /// </summary>
        /// <param name="show"></param>
        public void DelIcoShow(bool show)
        {
            this.lb_del.Visible = show;
        }
        /// <summary>
        /// 点击图标任意部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // sender is the part that was clicked, which may be the picture or the label
                // rather than the tile.
                this.RightClick?.Invoke(sender, e, this);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // SendValue fires on every left click, before any start and even when the tile has
                // no path.
                this.SendValue?.Invoke(sender, e, this);
                if (!string.IsNullOrEmpty(this.FilePaths))
                {
                    // If the start throws, the exception leaves the handler and LeftClick is not
                    // raised.
                    System.Diagnostics.Process.Start(this.FilePaths);
                    this.LeftClick?.Invoke(sender, e, this);
                }
            }
        }
        /// <summary>
        /// 点击删除图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_del_Click(object sender, EventArgs e)
        {
            this.DelClick?.Invoke(sender, e, this);
        }
    }
}
