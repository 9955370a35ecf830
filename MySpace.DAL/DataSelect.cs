/*
 * Reads and writes AppData rows through CoolStorage, and deriving from DataAccess means
 * constructing an instance first points CoolStorage at the database. Rows with isType true act as
 * type headers, and other rows belong to a header by sharing its AppType value. GetAppTypeSet
 * combines GetAppType and GetTypeData to group items under their headers.
 */
using System.Collections.Generic;
using System.Linq;
using Vici.CoolStorage;
using MySpace.Model;

namespace MySpace.DAL
{
    public class DataSelect:DataAccess
    {
        public List<MySpace.Model.AppData> GetAllList()
        {
            CSList<MySpace.Model.AppData> list = CSObject<MySpace.Model.AppData, int>.List();
            return list.ToList();
        }

        public List<MySpace.Model.AppData> GetAppType()
        {
            // Only header rows, sorted by ID.
            CSList<MySpace.Model.AppData> list = CSObject<MySpace.Model.AppData, int>.List("isType=@istype", new { istype = true }).OrderedBy("ID");
            return list.ToList();
        }

        public List<MySpace.Model.AppData> GetTypeData(string type)
        {
            // Items of one type, excluding the header row, which carries the same AppType.
            CSList<MySpace.Model.AppData> list = CSObject<MySpace.Model.AppData, int>.List("AppType=@apptype and isType=@istype", new { apptype = type, istype = false }).OrderedBy("ID");
            return list.ToList();
        }

        public List<MySpace.Model.AppTypeSet> GetAppTypeSet()
        {
            List<MySpace.Model.AppTypeSet> res = new List<AppTypeSet>();
            // Runs one GetTypeData query per header, so the cost grows with the number of types.
            List<AppData> list = GetAppType();
            AppTypeSet appTypeSet;
            foreach (var apptype in list)
            {
                appTypeSet = new AppTypeSet();
                appTypeSet.TypeID = apptype.AppType;
                appTypeSet.TypeName = apptype.AppTypeName;
                appTypeSet.TypeCollection = GetTypeData(apptype.AppType);
                res.Add(appTypeSet);
            }
            return res;
        }

        public bool AddApp(MySpace.Model.AppData app,out AppData finalapp)
        {
            MySpace.Model.AppData data = CSObject<MySpace.Model.AppData>.New();
            data = app;
            // This first save must come before the ID is read below.
            data.Save();    //自动填充ID
            // A new header submitted with AppType "type" gets a unique key from its ID, so ID 7
            // gives "type7", and the second Save stores it.
            if (data.AppType=="type" && data.isType)
                data.AppType = data.AppType + data.ID;
            finalapp = data;
            return data.Save();
        }
   
        public bool DelApp(int id)
        {
            MySpace.Model.AppData data = CSObject<MySpace.Model.AppData, int>.ReadSafe(id);
            return data != null && data.Delete();
        }

        public bool UpdateApp(MySpace.Model.AppData app, int id)
        {
            // Returns false when no row has this id, and the ID itself is never copied from app.
            MySpace.Model.AppData data = CSObject<MySpace.Model.AppData, int>.ReadSafe(id);
            if (data != null)
            {
                data.AppName = app.AppName;
                data.AppBack = app.AppBack;
                data.AppFontSize = app.AppFontSize;
                data.AppType = app.AppType;
                data.AppTypeName = app.AppTypeName;
                data.FilePaths = app.FilePaths;
                data.IconPath = app.IconPath;
                data.isHaveLocalIcon = app.isHaveLocalIcon;
                data.isType = app.isType;

                return data.Save();
            }
            return false;
        }

        public MySpace.Model.AppData GetSingleApp(int ID)
        {
            // Returns null when no row matches, so callers must check for it as DelApp does.
            return CSObject<MySpace.Model.AppData, int>.ReadSafe(ID);
        }

        public AppData ParseToAppData(int appid)
        {
            return CSObject<AppData, int>.ReadSafe(appid);
        }
    }
}
