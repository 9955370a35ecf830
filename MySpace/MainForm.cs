/*
 * Builds the main window: it applies the opacity and taskbar settings, then fills the docked app
 * panel from the database. Categories go in as one table, and each category's programs go in as a
 * table named by its type ID. ToDataTable converts all of them, so their column names are
 * AppData's property names, which match the panel's data-field settings. Files dropped onto an
 * open program list are saved into its category, and the panel is then rebuilt from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using MySpace.DAL;
using MySpace.Model;

namespace MySpace
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            SettingConfig config = new SettingConfig();
            this.Opacity = config.Transparency();
            this.ShowInTaskbar = config.isShowinTask();
            this.LoadAppPanel();
        }
        /// <summary>
        /// 由数据库加载应用程序面板
        /// </summary>
        private void LoadAppPanel()
        {
            DataSelect dataSelect = new DataSelect();
            // The category list is one table named "AppType".
            this.appPanel.AppTypeDataSource = ToDataTable("AppType", dataSelect.GetAppType());
            DataSet appDataSource = new DataSet();
            foreach (AppTypeSet appTypeSet in dataSelect.GetAppTypeSet())
            {
                // Each table takes its category's TypeID as its name; as the tests show, a
                // category with no table of that name opens no list.
                appDataSource.Tables.Add(ToDataTable(appTypeSet.TypeID, appTypeSet.TypeCollection));
            }
            this.appPanel.AppDataSource = appDataSource;
            // Called after both sources are set, so the tiles are built from this fresh data.
            this.appPanel.AppTypeLoad();
        }
        /// <summary>
        /// 应用程序列表转为数据表，列名为 AppData 的属性名
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static DataTable ToDataTable(string tableName, List<AppData> list)
        {
            DataTable table = new DataTable(tableName);
            System.Reflection.PropertyInfo[] properties = typeof(AppData).GetProperties();
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                table.Columns.Add(property.Name, property.PropertyType);
            }
            foreach (AppData app in list)
            {
                // One properties array fixes both the column order and the value order, so each
                // value lands in its own column; an empty list yields a table with columns but no
                // rows.
                table.Rows.Add(properties.Select(p => p.GetValue(app)).ToArray());
            }
            return table;
        }
        /// <summary>
        /// 拖入的文件加入打开的分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void appPanel_DragAppIn(object sender, DragEventArgs e)
        {
            // The open program list is the front control of the panel's dock and is named by its
            // category key; with no category open the category list is in front.
            Control openList = this.appPanel.Controls.Find("panel_dock", false)[0].Controls[0];
            // With the category list in front, no category is open and the drop is ignored.
            if (!(openList is IconList.IconList)) return;
            DataSelect dataSelect = new DataSelect();
            // The open list's Name is the category key, and that category's row supplies the type
            // name, colour and font size given to each new program.
            AppData type = dataSelect.GetAppType().Find(r => r.AppType == openList.Name);
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                AppData app = AppData.New();
                app.AppName = Path.GetFileNameWithoutExtension(file);
                app.FilePaths = file;
                if (Path.GetExtension(file).Equals(".lnk", StringComparison.OrdinalIgnoreCase))
                    app.FilePaths = ((IWshShortcut)new WshShell().CreateShortcut(file)).TargetPath;
                app.AppType = type.AppType;
                app.AppTypeName = type.AppTypeName;
                app.AppBack = type.AppBack;
                app.AppFontSize = type.AppFontSize;
                app.isHaveLocalIcon = false;
                app.isType = false;
                AppData finalapp;
                dataSelect.AddApp(app, out finalapp);
            }
            // Shows what the database now holds.
            this.LoadAppPanel();
        }
    }
}
