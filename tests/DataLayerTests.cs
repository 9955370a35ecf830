/*
 * Tests the data layer against the folder set up by the AppDataFolder base, where the store is
 * expected to start with three seeded categories, type1 to type3. The DataSelect tests add rows
 * through AddApp, read them back by id, by category and as category sets, then update and delete
 * them. The SettingConfig tests write or hand-craft the setting file and read it through a second,
 * new instance, so the values checked must come from the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MySpace.DAL;
using MySpace.Model;
using Xunit;

namespace MySpace.Tests
{
    public class DataSelectTests : AppDataFolder
    {
        /// <summary>
        /// xUnit builds a new class instance for each fact, so every test gets its own DataSelect.
        /// </summary>
        private readonly DataSelect data;

        public DataSelectTests()
        {
            this.data = new DataSelect();
        }

        /// <summary>
        /// AppTypeName copies the name and FilePaths is "/usr/bin/" plus the name, so tests can
        /// predict every stored field; isType true marks a category.
        /// </summary>
        private static AppData App(string name, string type, bool isType)
        {
            AppData app = AppData.New();
            app.AppName = name;
            app.AppType = type;
            app.AppTypeName = name;
            app.isType = isType;
            app.AppBack = "#FFFFFF";
            app.AppFontSize = "12";
            app.FilePaths = "/usr/bin/" + name;
            app.IconPath = "";
            return app;
        }

        [Fact]
        public void AddAppKeysANewCategoryByItsIdAndStoresAProgramAsGiven()
        {
            AppData category;
            Assert.True(this.data.AddApp(App("新分类", "type", true), out category));
            // The type passed in is replaced: if the category gets ID 4, its stored AppType reads
            // "type4".
            Assert.Equal("type" + category.ID, this.data.GetSingleApp(category.ID).AppType);

            AppData program;
            Assert.True(this.data.AddApp(App("vim", "type1", false), out program));
            AppData stored = this.data.GetSingleApp(program.ID);
            Assert.Equal(new[] { "vim", "type1", "vim", "#FFFFFF", "12", "/usr/bin/vim", "" },
                new[] { stored.AppName, stored.AppType, stored.AppTypeName, stored.AppBack, stored.AppFontSize, stored.FilePaths, stored.IconPath });
            Assert.False(stored.isType);
            Assert.False(stored.isHaveLocalIcon);
        }

        [Fact]
        public void CategoriesAndTheirProgramsAreReadApartInIdOrder()
        {
            AppData added;
            this.data.AddApp(App("vim", "type1", false), out added);
            this.data.AddApp(App("gimp", "type2", false), out added);
            this.data.AddApp(App("emacs", "type1", false), out added);

            // Only the three seeded categories come back, not the added programs.
            Assert.Equal(new[] { "type1", "type2", "type3" }, this.data.GetAppType().Select(r => r.AppType));
            // Filtering keeps id order, so vim, added first, precedes emacs.
            Assert.Equal(new[] { "vim", "emacs" }, this.data.GetTypeData("type1").Select(r => r.AppName));
            List<AppTypeSet> sets = this.data.GetAppTypeSet();
            Assert.Equal(new[] { "type1", "type2", "type3" }, sets.Select(s => s.TypeID));
            Assert.Equal(new[] { "常用", "办公", "娱乐" }, sets.Select(s => s.TypeName));
            // Index 1 is type2 by the order checked above; type3 received no program, so its
            // collection is empty.
            Assert.Equal(new[] { "gimp" }, sets[1].TypeCollection.Select(r => r.AppName));
            Assert.Empty(sets[2].TypeCollection);
        }

        [Fact]
        public void UpdateAndDeleteWorkOnTheStoredRowAndRefuseAMissingId()
        {
            AppData program;
            this.data.AddApp(App("vim", "type1", false), out program);

            Assert.True(this.data.UpdateApp(App("gimp", "type2", false), program.ID));
            AppData stored = this.data.GetSingleApp(program.ID);
            Assert.Equal(new[] { "gimp", "type2", "/usr/bin/gimp" }, new[] { stored.AppName, stored.AppType, stored.FilePaths });
            // A missing id returns false rather than throwing; this relies on no row having id
            // 999.
            Assert.False(this.data.UpdateApp(App("gimp", "type2", false), 999));

            Assert.False(this.data.DelApp(999));
            Assert.True(this.data.DelApp(program.ID));
            Assert.Null(this.data.GetSingleApp(program.ID));
            // The three remaining rows are the seeded categories, so GetAllList counts categories
            // as well as programs.
            Assert.Equal(3, this.data.GetAllList().Count);
        }
    }

    public class SettingConfigTests : AppDataFolder
    {
        [Fact]
        public void SetConfigWritesTheFileThatANewSettingConfigReads()
        {
            Setting model = new Setting();
            model.Transparency = 0.5;
            model.isShowTask = false;
            Assert.True(new SettingConfig().SetConfig(model));

            // A second instance proves the values were read from the file rather than kept by the
            // one that wrote them.
            SettingConfig config = new SettingConfig();
            Assert.Equal(0.5, config.Transparency());
            Assert.False(config.isShowinTask());
        }

        [Fact]
        public void TextThatDoesNotParseReadsAsZeroAndFalse()
        {
            // Neither "half" nor "yes" parses as its setting's type.
            File.WriteAllText("AppData/setting.xml", "<setting><Transparency>half</Transparency><isShowinTask>yes</isShowinTask></setting>");
            SettingConfig config = new SettingConfig();
            Assert.Equal(0, config.Transparency());
            Assert.False(config.isShowinTask());
        }
    }
}
