/*
 * Drives the tile, the category panel and the program list inside a shown form, raising their
 * click handlers through reflection rather than real mouse input. ShownControl owns the form and
 * builds all-string tables whose column names the tests pass as data-field names. AppPanelTests
 * gives a panel three categories, two of them with programs, and checks the tiles, the title, the
 * back arrow and list reuse. IconListTests points one tile at a small shell script, then checks
 * that a click runs it and that delete marks show and report their tile.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IconBuild;
using Xunit;

namespace MySpace.Tests
{
    /// <summary>
    /// Shows a control in a form and clicks its parts as the mouse would.
    /// </summary>
    public abstract class ShownControl : IDisposable
    {
        protected readonly Form Form = new Form();

        /// <summary>
        /// Each row is a name, a type key and an optional file path; for example, {"vim","type1"}
        /// becomes ("vim","12","#336699","False","type1","vim","",""), so the name also serves as
        /// the type name.
        /// </summary>
        protected static DataTable Table(string name, params string[][] rows)
        {
            DataTable table = new DataTable(name);
            foreach (string column in new[] { "AppName", "AppFontSize", "AppBack", "isHaveLocalIcon", "AppType", "AppTypeName", "FilePaths", "IconPath" })
                table.Columns.Add(column);
            foreach (string[] row in rows)
                table.Rows.Add(row[0], "12", "#336699", "False", row[1], row[0], row.Length > 2 ? row[2] : "", "");
            return table;
        }

        internal static T Part<T>(Control control, string name) where T : Control
        {
            // Searches all descendants, and Single throws unless exactly one part has the name, so
            // a missing or duplicated part fails the test.
            return (T)control.Controls.Find(name, true).Single();
        }

        internal static void Click(Control control)
        {
            // Both protected raisers are called with a left button at (1,1), so a part fires
            // whichever of MouseClick or Click it listens to.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        public virtual void Dispose()
        {
            // Disposing the form also disposes the controls added to it.
            this.Form.Dispose();
        }
    }

    public class AppPanelTests : ShownControl
    {
        private readonly AppPanel.AppPanel panel = new AppPanel.AppPanel();

        public AppPanelTests()
        {
            // The third category, "type9", gets no program table.
            this.panel.AppTypeDataSource = Table("types", new[] { "常用", "type1" }, new[] { "办公", "type2" }, new[] { "空", "type9" });
            this.panel.AppDataSource = new DataSet();
            this.panel.AppDataSource.Tables.Add(Table("type1", new[] { "vim", "type1" }, new[] { "gimp", "type1" }));
            this.panel.AppDataSource.Tables.Add(Table("type2", new[] { "emacs", "type2" }));
            this.panel.DataFieldAppName = "AppName";
            this.panel.DataFieldAppFontSize = "AppFontSize";
            this.panel.DataFieldAppBack = "AppBack";
            this.panel.DataFieldisHaveLocalIcon = "isHaveLocalIcon";
            this.panel.DataFieldAppType = "AppType";
            this.panel.DataFieldAppTypeName = "AppTypeName";
            this.panel.DataFieldFilePaths = "FilePaths";
            this.panel.DataFieldIconPath = "IconPath";
            this.Form.Controls.Add(this.panel);
            // The form is shown before loading because a child reports Visible as false while its
            // form is hidden, and Front depends on Visible.
            this.Form.Show();
            this.panel.AppTypeLoad();
        }

        private AppIcon[] Categories
        {
            get { return Part<Control>(this.panel, "Flp_AppTypeList").Controls.OfType<AppIcon>().ToArray(); }
        }

        /// <summary>
        /// The list that is seen: the topmost visible one.
        /// </summary>
        private Control Front
        {
            // Controls are in z-order, front first, so the first visible child is the one on top.
            get { return Part<Control>(this.panel, "panel_dock").Controls.Cast<Control>().First(c => c.Visible); }
        }

        [Fact]
        public void AppTypeLoadShowsATileForEachCategory()
        {
            Assert.Equal(new[] { "常用", "办公", "空" }, this.Categories.Select(t => t.AppName));
            Assert.Equal(new[] { "type1", "type2", "type9" }, this.Categories.Select(t => t.AppType));
        }

        [Fact]
        public void ACategoryOpensItsOwnListOnceAndTheBackArrowReturns()
        {
            // The first tile is "常用", whose list must be named "type1" and hold vim and gimp.
            Click(this.Categories[0]);
            IconList.IconList first = Assert.IsType<IconList.IconList>(this.Front);
            Assert.Equal("type1", first.Name);
            Assert.Equal(new[] { "vim", "gimp" }, Part<Control>(first, "flp_panel").Controls.OfType<AppIcon>().Select(t => t.AppName));
            Assert.Equal("常用", Part<Label>(this.panel, "lb_title").Text);

            Click(Part<PictureBox>(this.panel, "BackArrow"));
            Assert.Equal("所有程序", Part<Label>(this.panel, "lb_title").Text);
            Assert.Same(Part<Control>(this.panel, "Flp_AppTypeList"), this.Front);

            Click(this.Categories[1]);
            Assert.Equal("type2", this.Front.Name);
            Assert.Equal("办公", Part<Label>(this.panel, "lb_title").Text);

            Click(Part<PictureBox>(this.panel, "BackArrow"));
            Click(this.Categories[0]);
            // Reopening "type1" brings back the same list, so only two lists ever exist.
            Assert.Same(first, this.Front);
            Assert.Equal(2, Part<Control>(this.panel, "panel_dock").Controls.OfType<IconList.IconList>().Count());
        }

        [Fact]
        public void ACategoryWithoutATableIsIgnored()
        {
            // Clicking a category with no table leaves the title, the visibility and the dock
            // unchanged.
            Click(this.Categories[2]);
            Assert.Equal("所有程序", Part<Label>(this.panel, "lb_title").Text);
            Assert.True(Part<Control>(this.panel, "Flp_AppTypeList").Visible);
            Assert.Empty(Part<Control>(this.panel, "panel_dock").Controls.OfType<IconList.IconList>());
        }
    }

    public class IconListTests : ShownControl
    {
        private readonly IconList.IconList list = new IconList.IconList();
        private readonly string script = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sh");

        public IconListTests()
        {
            // The script touches a marker file named after itself, since $0 is the script's own
            // path.
            File.WriteAllText(this.script, "#!/bin/sh\ntouch \"$0.ran\"\n");
            // The wait makes sure the file is executable before any test starts it.
            Process.Start("chmod", "+x " + this.script).WaitForExit();
            this.list.AppDataSource = Table("type1", new[] { "run", "type1", this.script }, new[] { "gimp", "type1" });
            this.list.DataFieldAppName = "AppName";
            this.list.DataFieldAppFontSize = "AppFontSize";
            this.list.DataFieldAppBack = "AppBack";
            this.list.DataFieldisHaveLocalIcon = "isHaveLocalIcon";
            this.list.DataFieldAppType = "AppType";
            this.list.DataFieldAppTypeName = "AppTypeName";
            this.list.DataFieldFilePaths = "FilePaths";
            this.list.DataFieldIconPath = "IconPath";
            this.Form.Controls.Add(this.list);
            this.Form.Show();
        }

        private AppIcon[] Tiles
        {
            get { return Part<Control>(this.list, "flp_panel").Controls.OfType<AppIcon>().ToArray(); }
        }

        [Fact]
        public void AClickOnAProgramTileStartsItAndRaisesAfterAppStart()
        {
            AppIcon started = null;
            this.list.AfterAppStart += new IconList.IconList.ClickHandler((sender, e, tile) => started = tile);
            Click(Part<Label>(this.Tiles[0], "lb_name"));
            Assert.Same(this.Tiles[0], started);
            // The program runs on its own, so the marker is polled for up to 50 × 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(this.script + ".ran"); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(this.script + ".ran"));
        }

        [Fact]
        public void DeleteMarksShowAndRaiseDelClickWithTheirTile()
        {
            // Delete marks start hidden, as the designer sets them.
            Assert.DoesNotContain(this.Tiles, t => Part<Label>(t, "lb_del").Visible);
            this.list.setDelshow(true);
            Assert.All(this.Tiles, t => Assert.True(Part<Label>(t, "lb_del").Visible));

            AppIcon deleted = null;
            this.list.DelClick += new IconList.IconList.ClickHandler((sender, e, tile) => deleted = tile);
            // Only Click reaches the mark's handler, and the mark reports its own tile.
            Click(Part<Label>(this.Tiles[1], "lb_del"));
            Assert.Same(this.Tiles[1], deleted);
        }

        public override void Dispose()
        {
            // File.Delete does nothing for a missing file, so a test that never ran the script
            // still cleans up.
            base.Dispose();
            File.Delete(this.script);
            File.Delete(this.script + ".ran");
        }
    }
}
