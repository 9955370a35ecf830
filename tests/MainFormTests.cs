/*
 * Drives a shown MainForm the way a user would: the constructor writes the setting file before the
 * form is built, and tests click category icons, drop files on the panel, then check the window
 * and the stored rows. Controls are found by name through ShownControl, and a drop is simulated by
 * calling the protected Control.OnDragDrop through reflection. ShellLink builds a minimal shortcut
 * file in memory so the drop path can be tested.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IconBuild;
using MySpace.DAL;
using MySpace.Model;
using Xunit;

namespace MySpace.Tests
{
    public class MainFormTests : AppDataFolder
    {
        private readonly MainForm form;

        public MainFormTests()
        {
            // The file must exist before MainForm is built, since the first test expects Opacity
            // 0.75 and no taskbar entry from it.
            File.WriteAllText("AppData/setting.xml", "<setting><Transparency>0.75</Transparency><isShowinTask>False</isShowinTask></setting>");
            this.form = new MainForm();
            this.form.Show();
        }

        private AppIcon[] Categories
        {
            // Tests index these icons as the seeded categories in control order.
            get { return ShownControl.Part<Control>(this.form, "Flp_AppTypeList").Controls.OfType<AppIcon>().ToArray(); }
        }

        /// <summary>
        /// Drops the file on the window's AppPanel.
        /// </summary>
        private void Drop(string file)
        {
            typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(ShownControl.Part<AppPanel.AppPanel>(this.form, "appPanel"),
                    new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link) });
        }

        /// <summary>
        /// A shortcut to target as the Shell Link format lays it out: the header, an empty item ID
        /// list, then LinkInfo with a VolumeID and the LocalBasePath.
        /// </summary>
        private static byte[] ShellLink(string target)
        {
            byte[] path = Encoding.Default.GetBytes(target + "\0");
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // An int literal writes four little-endian bytes: the header size, 0x4C.
            writer.Write(0x4C);
            writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            // Link flags: an item ID list and a LinkInfo block follow.
            writer.Write(0x1 | 0x2);
            // Size, class id and flags took 0x18 bytes, so 52 zero bytes finish the header.
            writer.Write(new byte[0x4C - 0x18]);
            // A list size of 2 covers only the two-byte zero terminator that follows.
            writer.Write((ushort)2);
            writer.Write((ushort)0);
            // For "/usr/bin/vim" plus its terminator (13 bytes): 28 + 17 + 13 + 1 = 59.
            writer.Write(0x1C + 0x11 + path.Length + 1);
            writer.Write(0x1C);
            writer.Write(0x1);
            writer.Write(0x1C);
            writer.Write(0x1C + 0x11);
            writer.Write(0);
            writer.Write(0x1C + 0x11 + path.Length);
            // A 17-byte VolumeID whose label offset 0x10 points at its own last byte, an empty
            // label.
            writer.Write(new byte[] { 0x11, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0x10, 0, 0, 0, 0 });
            writer.Write(path);
            // The empty common path suffix that the offset above points to.
            writer.Write((byte)0);
            return stream.ToArray();
        }

        [Fact]
        public void ShowsTheSeededCategoriesWithTheSettingsOfSettingXml()
        {
            Assert.Equal(new[] { "常用", "办公", "娱乐" }, this.Categories.Select(t => t.AppName));
            Assert.Equal(0.75, this.form.Opacity);
            Assert.False(this.form.ShowInTaskbar);
        }

        [Fact]
        public void AShortcutDroppedOnAnOpenCategoryJoinsIt()
        {
            // The stored name is expected to be the file name without ".lnk" and the path to come
            // from LocalBasePath.
            string link = Path.Combine(this.Folder, "编辑器.lnk");
            File.WriteAllBytes(link, ShellLink("/usr/bin/vim"));
            // The second category is type2, which the drop is expected to join.
            ShownControl.Click(this.Categories[1]);
            this.Drop(link);

            AppData stored = new DataSelect().GetTypeData("type2").Single();
            Assert.Equal(new[] { "编辑器", "/usr/bin/vim", "办公", "#00A300", "12" },
                new[] { stored.AppName, stored.FilePaths, stored.AppTypeName, stored.AppBack, stored.AppFontSize });
            ShownControl.Click(this.Categories[1]);
            IconList.IconList list = ShownControl.Part<IconList.IconList>(this.form, "type2");
            Assert.Equal(new[] { "编辑器" }, ShownControl.Part<Control>(list, "flp_panel").Controls.OfType<AppIcon>().Select(t => t.AppName));
        }

        [Fact]
        public void ADropWithNoCategoryOpenAddsNothing()
        {
            // No category has been clicked, so the count stays at the three seeded rows.
            this.Drop("/usr/bin/vim");
            Assert.Equal(3, new DataSelect().GetAllList().Count);
        }

        public override void Dispose()
        {
            // The form is released before the base class runs its own cleanup.
            this.form.Dispose();
            base.Dispose();
        }
    }
}
