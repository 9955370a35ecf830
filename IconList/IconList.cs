/*
 * Builds one IconBuild.AppIcon per row of AppDataSource and adds them, in row order, to the
 * flp_panel created in the designer part of this class. Each icon's values are read from the
 * columns whose names the DataField* properties hold. Each icon's right-click, left-click and
 * delete-click are relayed to this control's rightClick, AfterAppStart and DelClick events, and
 * the panel's MouseUp is relayed to Panelclick. The data source and every field-name property must
 * be set before Load fires, because icons are built only in the Load handler. setDelshow then
 * toggles the delete mark on every child icon.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IconList
{
    public partial class IconList : UserControl
    {
        public IconList()
        {
            // Creates flp_panel and hooks its MouseUp and this control's Load, so it must run
            // before anything touches flp_panel.
            InitializeComponent();
        }
        /// <summary>
        /// 应用图标和名称信息包括
        /// </summary>
        public DataTable AppDataSource { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的本地地址字段名
        /// </summary>
        public string DataFieldFilePaths { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的是否具有本地图标字段名
        /// </summary>
        public string DataFieldisHaveLocalIcon { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的图标地址字段名
        /// </summary>
        public string DataFieldIconPath { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序名称字段名
        /// </summary>
        public string DataFieldAppName { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序背景色字段名
        /// </summary>
        public string DataFieldAppBack { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序分类字段名
        /// </summary>
        public string DataFieldAppType { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序的类别名称字段名
        /// </summary>
        public string DataFieldAppTypeName { get; set; }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序名称字段字体大小名
        /// </summary>
        public string DataFieldAppFontSize { get; set; }


        /// <summary>
        /// The third argument carries the icon the click happened on, so subscribers can read its
        /// AppName, FilePaths and other values.
        /// </summary>
        public delegate void ClickHandler(object sender, EventArgs e, IconBuild.AppIcon AppInfo);

        /// <summary>
        /// Backing delegate for rightClick; it is null while nobody is subscribed, and
        /// AppIcons_RightClick checks for that.
        /// </summary>
        private ClickHandler RightClickEvent;
        /// <summary>
        /// 图标右键点击事件器
        /// </summary>
        public event ClickHandler rightClick
        {
            // Lock-free add: it combines the handler with a snapshot, and CompareExchange stores
            // the result only if the field still equals that snapshot. If another thread changed
            // the field in between, the returned value differs and the loop retries with the fresh
            // value.
            add
            {
                ClickHandler tmpEvent = RightClickEvent;
                ClickHandler original;
                do
                {
                    original = tmpEvent;
                    ClickHandler combined = (ClickHandler)Delegate.Combine(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref RightClickEvent, combined, original);
                }
                while (tmpEvent != original);
            }
            // Same retry loop with Delegate.Remove; removing a handler that is not in the list
            // leaves it as it was, and removing the last one sets the field back to null.
            remove
            {
                ClickHandler tmpEvent = RightClickEvent;
                ClickHandler original;
                do
                {
                    original = tmpEvent;
                    ClickHandler reduced = (ClickHandler)Delegate.Remove(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref RightClickEvent, reduced, original);
                }
                while (tmpEvent != original);
            }
        }
        /// <summary>
        /// Backing delegate for AfterAppStart, raised when an icon reports a left click; it uses
        /// the same add/remove loop as rightClick.
        /// </summary>
        private ClickHandler AfterAppStartEvent;
        /// <summary>
        /// 图标左键点击事件
        /// </summary>
        public event ClickHandler AfterAppStart
        {
            add
            {
                ClickHandler tmpEvent = AfterAppStartEvent;
                ClickHandler original;
                do
                {
                    original = tmpEvent;
                    ClickHandler combined = (ClickHandler)Delegate.Combine(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref AfterAppStartEvent, combined, original);
                }
                while (tmpEvent != original);
            }
            remove
            {
                ClickHandler tmpEvent = AfterAppStartEvent;
                ClickHandler original;
                do
                {
                    original = tmpEvent;
                    ClickHandler reduced = (ClickHandler)Delegate.Remove(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref AfterAppStartEvent, reduced, original);
                }
                while (tmpEvent != original);
            }
        }
        /// <summary>
        /// Uses the standard MouseEventHandler because it is raised from the panel's own MouseUp,
        /// where no icon is involved.
        /// </summary>
        private MouseEventHandler PanelclickEvent;  
        /// <summary>
        /// 空白区域
        /// </summary>
        public event MouseEventHandler Panelclick
        {
            add
            {
                MouseEventHandler tmpEvent = PanelclickEvent;
                MouseEventHandler original;
                do
                {
                    original = tmpEvent;
                    MouseEventHandler combined = (MouseEventHandler)Delegate.Combine(original, value); 
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref PanelclickEvent, combined, original);
                }
                while (tmpEvent != original);
            }
            remove
            {
                MouseEventHandler tmpEvent = PanelclickEvent;
                MouseEventHandler original;
                do
                {
                    original = tmpEvent;
                    MouseEventHandler reduced = (MouseEventHandler)Delegate.Remove(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref PanelclickEvent, reduced, original);
                }
                while (tmpEvent != original);
            }
        }


        /// <summary>
        /// Backing delegate for DelClick, raised when an icon reports its delete click.
        /// </summary>
        private ClickHandler DelClickEvent;
        /// <summary>
        /// 删除点击事件
        /// </summary>
        public event ClickHandler DelClick
        {
            add
            {
                ClickHandler tmpEvent = DelClickEvent;
                ClickHandler original;
                do
                {
                    original = tmpEvent;
                    ClickHandler combined = (ClickHandler)Delegate.Combine(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref DelClickEvent, combined, original);
                }
                while (tmpEvent != original);
            }
            remove
            {
                ClickHandler tmpEvent = DelClickEvent;
                ClickHandler original;
                do
                {
                    original = tmpEvent;
                    ClickHandler reduced = (ClickHandler)Delegate.Remove(original, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref DelClickEvent, reduced, original);
                }
                while (tmpEvent != original);
            }
        }
        //绑定
        private void IconList_Load(object sender, EventArgs e)
        {
            // With no data source at Load time the panel stays empty and isshowdel keeps its
            // value.
            if (AppDataSource != null)
            {
                LoadAppList();
                // Only the flag is reset here; DelIcoShow is not called, so the icons keep
                // whatever delete state they were built with.
                isshowdel = false;
            }
        }
        //加载图标
        private void LoadAppList()
        {
            // Rows are read by index, so icon order matches row order; a field-name property that
            // names no column makes the row indexer throw.
            for (int i = 0; i < AppDataSource.Rows.Count; i++)
            {
                // Every field is read from the source row below.
                IconBuild.AppIcon ap = new IconBuild.AppIcon(null);
                // The control name is built from the row index, e.g. row 2 becomes "appicon2".
                ap.Name = "appicon" + i;
                ap.AppName = AppDataSource.Rows[i][DataFieldAppName].ToString();
                ap.FilePaths = AppDataSource.Rows[i][DataFieldFilePaths].ToString();
                // The cell text must read "True" or "False" in any letter case; any other text,
                // such as "1", throws FormatException and stops the loop, leaving the earlier
                // rows' icons already added.
                ap.isHaveLocalIcon = bool.Parse(AppDataSource.Rows[i][DataFieldisHaveLocalIcon].ToString());
                ap.IconPath = AppDataSource.Rows[i][DataFieldIconPath].ToString();

                // The cell text is read as an HTML color, either a hex form such as "#3080C0" or a
                // known color name such as "Red".
                ap.AppBack = ColorTranslator.FromHtml(AppDataSource.Rows[i][DataFieldAppBack].ToString());

                ap.AppType = AppDataSource.Rows[i][DataFieldAppType].ToString();
                ap.AppTypeName = AppDataSource.Rows[i][DataFieldAppTypeName].ToString();
                // The text is parsed with the current culture's number format, e.g. "10.5" under a
                // culture that uses a dot as the decimal mark.
                ap.AppFontSize = float.Parse(AppDataSource.Rows[i][DataFieldAppFontSize].ToString());
                // Handlers are attached before the icon is added, so the icon can relay clicks as
                // soon as it is on the panel.
                ap.RightClick += new IconBuild.AppIcon.ClickHandler(this.AppIcons_RightClick);
                ap.LeftClick += new IconBuild.AppIcon.ClickHandler(AppIcons_LeftClick);
                ap.DelClick += new IconBuild.AppIcon.ClickHandler(AppIcons_DelClick);
                flp_panel.Controls.Add(ap);
            }
        }
        //事件
        #region
        //删除点击
        private void AppIcons_DelClick(object sender, EventArgs e, IconBuild.AppIcon obj)
        {
            // With no subscriber the delete click is dropped.
            if (this.DelClickEvent != null)
            {
                this.DelClickEvent(sender, e, obj);
            }
        }
        //开始应用
        private void AppIcons_LeftClick(object sender, EventArgs e, IconBuild.AppIcon obj)
        {
            if (AfterAppStartEvent != null)
            {
                // The clicked icon is passed on unchanged, so a subscriber can start the program
                // from its FilePaths.
                AfterAppStartEvent(sender, e, obj);
            }
        }
        //右键点击
        private void AppIcons_RightClick(object sender, EventArgs e, IconBuild.AppIcon obj)
        {
            if (RightClickEvent != null)
            {
                // Forwards the icon's sender and arguments as they were received.
                this.RightClickEvent(sender, e, obj);
            }
        }

        #endregion

        private void flp_panel_MouseUp(object sender, MouseEventArgs e)
        {
            if (PanelclickEvent != null)
            {
                // The sender here is flp_panel, not this control, so the coordinates in e are
                // relative to the panel.
                PanelclickEvent(sender, e);
            }
        }
        /// <summary>
        /// 是否显示删除图标
        /// </summary>
        public bool isshowdel { get; set; }
        /// <summary>
        /// 显示隐藏 删除图
        /// </summary>
        /// <param name="show"></param>
        public void setDelshow(bool show)
        {
            // The flag is set before the loop, so it changes even if some children cannot be
            // updated.
            isshowdel = show;
            foreach (System.Windows.Forms.Control appicon in flp_panel.Controls)
            {
                // A child that is not an AppIcon fails the cast, and that exception is swallowed
                // along with any thrown by DelIcoShow, so the loop goes on to the next child.
                try
                {
                    ((IconBuild.AppIcon)appicon).DelIcoShow(show);
                }
                catch { }
            }
        }
    }
}
