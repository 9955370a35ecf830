/*
 * A desktop-style user control that shows one tile per row of a category table and, when a tile is
 * picked, swaps in a program list for that category. The caller sets the two data sources and
 * every column-name property, then calls AppTypeLoad. That call clears old tiles and lists, builds
 * new category tiles, and wires their events to type_appicon_SendValue. That handler shows a
 * program list named after the category, built from the DataSet table of the same name. The back
 * arrow brings the category tiles back on top, and file drops are passed to the DragAppIn event.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AppPanel
{
    public partial class AppPanel : UserControl
    {
        /// <summary>
        /// Category table: each row becomes one tile, and tiles appear in row order.
        /// </summary>
        private DataTable appTypeDataSource;
        /// <summary>
        /// Program tables, looked up by the category tile's AppType value, so each table's name
        /// must equal that value.
        /// </summary>
        private DataSet appDataSource;
        /// <summary>
        /// The column-name fields below are read by both the category tiles and each IconList, so
        /// one set of names must fit both the category table and every program table.
        /// </summary>
        private string dataFieldFilePaths;
        private string dataFieldisHaveLocalIcon;
        private string dataFieldIconPath;
        private string dataFieldAppName;
        private string dataFieldAppBack;
        private string dataFieldAppType;
        private string dataFieldAppTypeName;
        private string dataFieldAppFontSize;

        /// <summary>
        /// 应用程序桌面控件
        /// </summary>
        public AppPanel()
        {
            // Builds only the designer controls; no tiles exist until AppTypeLoad is called.
            InitializeComponent();
        }
        /// <summary>
        /// 应用程序分类数据源
        /// </summary>
        public DataTable AppTypeDataSource
        {
            get
            {
                return this.appTypeDataSource;
            }

            set
            {
                this.appTypeDataSource = value;
            }
        }
        /// <summary>
        /// 应用程序数据源
        /// </summary>
        public DataSet AppDataSource
        {
            get
            {
                return this.appDataSource;
            }

            set
            {
                this.appDataSource = value;
            }
        }

        /// <summary>
        /// 指定在应用程序数据源中的本地地址字段名
        /// </summary>
        public string DataFieldFilePaths
        {
            get
            {
                return this.dataFieldFilePaths;
            }

            set
            {
                this.dataFieldFilePaths = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的是否具有本地图标字段名
        /// </summary>
        public string DataFieldisHaveLocalIcon
        {
            get
            {
                return this.dataFieldisHaveLocalIcon;
            }

            set
            {
                this.dataFieldisHaveLocalIcon = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的图标地址字段名
        /// </summary>
        public string DataFieldIconPath
        {
            get
            {
                return this.dataFieldIconPath;
            }

            set
            {
                this.dataFieldIconPath = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序名称字段名
        /// </summary>
        public string DataFieldAppName
        {
            get
            {
                return this.dataFieldAppName;
            }

            set
            {
                this.dataFieldAppName = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序背景色字段名
        /// </summary>
        public string DataFieldAppBack
        {
            get
            {
                return this.dataFieldAppBack;
            }

            set
            {
                this.dataFieldAppBack = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序分类字段名
        /// </summary>
        public string DataFieldAppType
        {
            get
            {
                return this.dataFieldAppType;
            }

            set
            {
                this.dataFieldAppType = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序的类别名称字段名
        /// </summary>
        public string DataFieldAppTypeName
        {
            get
            {
                return this.dataFieldAppTypeName;
            }

            set
            {
                this.dataFieldAppTypeName = value;
            }
        }
        /// <summary>
        /// 指定在应用程序数据源中的应用程序名称字段字体大小名
        /// </summary>
        public string DataFieldAppFontSize
        {
            get
            {
                return this.dataFieldAppFontSize;
            }

            set
            {
                this.dataFieldAppFontSize = value;
            }
        }
        /// <summary>
        /// 返回上层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackArrow_Click(object sender, EventArgs e)
        {
            this.lb_title.Text = "所有程序";
            // Flp_AppTypeList and every program list are docked to fill panel_dock, so z-order
            // decides which one the user sees.
            this.Flp_AppTypeList.BringToFront();
            this.Flp_AppTypeList.Visible = true;
        }

        /// <summary>
        /// Left empty, so loading the control builds nothing; data appears only after AppTypeLoad.
        /// </summary>
        private void AppPanel_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 应用程序分类加载
        /// </summary>
        public void AppTypeLoad()
        {
            // With no category table the call does nothing, and any tiles already shown stay as
            // they are.
            if (this.AppTypeDataSource == null) return;
            // A reload drops the tiles and program lists built from the earlier sources and shows
            // the categories.
            this.Flp_AppTypeList.Controls.Clear();
            // ToList takes a copy first, because disposing a WinForms control removes it from its
            // parent's Controls collection while the loop would still be walking it.
            foreach (IconList.IconList iconlist in this.panel_dock.Controls.OfType<IconList.IconList>().ToList())
            {
                iconlist.Dispose();
            }
            // Reuses the back-arrow handler to reset the title and put the emptied category panel
            // on top.
            this.BackArrow_Click(this, EventArgs.Empty);
            this.BuildTypeList();
        }
        /// <summary>
        /// 构建分类
        /// </summary>
        private void BuildTypeList()
        {  
            // Every listed column must be present in each row, or the indexer throws and stops the
            // loop, leaving only the tiles added so far.
            for (int i = 0; i < this.AppTypeDataSource.Rows.Count; i++)
            {
                IconBuild.AppIcon type_appicon = new IconBuild.AppIcon();
                // The caption and AppTypeName come from the same column, so the title shown after
                // a click matches the tile's caption.
                type_appicon.AppName = this.AppTypeDataSource.Rows[i][this.DataFieldAppTypeName].ToString();
                // float.Parse uses the current culture, so a value like "12.5" may fail where the
                // decimal separator is a comma.
                type_appicon.AppFontSize =float.Parse( this.AppTypeDataSource.Rows[i][this.DataFieldAppFontSize].ToString());
                // Accepts HTML colour text; for example "#FF8000" gives red 255, green 128, blue
                // 0.
                type_appicon.AppBack = ColorTranslator.FromHtml(this.AppTypeDataSource.Rows[i][this.DataFieldAppBack].ToString());
                // bool.Parse accepts only "True" or "False" in any letter case; anything else
                // throws a FormatException.
                type_appicon.isHaveLocalIcon = bool.Parse(this.AppTypeDataSource.Rows[i][this.DataFieldisHaveLocalIcon].ToString());
                type_appicon.IconPath = this.AppTypeDataSource.Rows[i][this.DataFieldIconPath].ToString();
                // This value is the key later used to pick the program table and to name that
                // category's IconList.
                type_appicon.AppType = this.AppTypeDataSource.Rows[i][this.DataFieldAppType].ToString();
                type_appicon.AppTypeName = this.AppTypeDataSource.Rows[i][this.DataFieldAppTypeName].ToString();
                type_appicon.SendValue += new IconBuild.AppIcon.ClickHandler(type_appicon_SendValue);
                type_appicon.RightClick += new IconBuild.AppIcon.ClickHandler(type_appicon_RightClick);
                this.Flp_AppTypeList.Controls.Add(type_appicon);
            }
        }
        /// <summary>
        /// 图标右键点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="obj"></param>
        private void type_appicon_RightClick(object sender, EventArgs e, IconBuild.AppIcon obj)
        {
        
        }
        /// <summary>
        /// 构建点击事件传出对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="obj"></param>
        private void type_appicon_SendValue(object sender, EventArgs e, IconBuild.AppIcon obj)
        {
            // DataSet.Tables returns null for an unknown name, so a tile with no matching table
            // leaves the view unchanged.
            if (this.AppDataSource.Tables[obj.AppType] == null) return;
            this.lb_title.Text = obj.AppTypeName;
            this.Flp_AppTypeList.Visible = false;
            // Lists are named by AppType, so each category's IconList is built on the first click
            // and reused after that until the next AppTypeLoad.
            if (!this.panel_dock.Controls.ContainsKey(obj.AppType))
            {
                IconList.IconList iconlist = new IconList.IconList();
                iconlist.Name = obj.AppType;
                // The program table is passed by reference, and the column names are copied from
                // this control's current settings at creation time.
                iconlist.AppDataSource = this.AppDataSource.Tables[obj.AppType];
                iconlist.DataFieldAppBack = this.DataFieldAppBack;
                iconlist.DataFieldAppFontSize = this.DataFieldAppFontSize;
                iconlist.DataFieldAppName = this.DataFieldAppName;
                iconlist.DataFieldAppType = this.DataFieldAppType;
                iconlist.DataFieldAppTypeName = this.DataFieldAppTypeName;
                iconlist.DataFieldFilePaths = this.DataFieldFilePaths;
                iconlist.DataFieldIconPath = this.DataFieldIconPath;
                iconlist.DataFieldisHaveLocalIcon = this.DataFieldisHaveLocalIcon;
                iconlist.Dock = DockStyle.Fill;
                this.panel_dock.Controls.Add(iconlist);
                iconlist.BringToFront();
            }
            else
            {
                // Find searches only the direct children of panel_dock; index 0 is the list
                // created earlier under this name.
                this.panel_dock.Controls.Find(obj.AppType,false)[0].BringToFront();
                this.panel_dock.Controls.Find(obj.AppType, false)[0].Visible = true;
            }
        }

        /// <summary>
        /// 拖入到面板事件
        /// </summary>
        public event DragHandler DragAppIn;
        /// <summary>
        /// 拖入时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppPanel_DragDrop(object sender, DragEventArgs e)
        {
            //触发拖动事件
            this.DragAppIn?.Invoke(sender, e);
        }
        /// <summary>
        /// 拖入前触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Link effect; other data keep the effect None, so WinForms
            // raises no DragDrop for them and DragAppIn never fires.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
        }
        /// <summary>
        /// 拖入委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DragHandler(object sender, DragEventArgs e);
    }
}
