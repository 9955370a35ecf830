/*
 * Holds display settings: the getters read a Setting model, and SetConfig writes transparency and
 * the taskbar flag to AppData/setting.xml, then adopts the model.
 */
using MySpace.Model;
using System.Xml.Linq;

namespace MySpace.DAL
{
    public class SettingConfig
    {
        private Setting setting;
        private XElement root;

        public SettingConfig()
        {
            // The getters return what Setting reads from setting.xml, and after SetConfig what it
            // saved.
            setting = new MySpace.Model.Setting();
            root = XElement.Load("AppData/setting.xml");
        }

        public double Transparency()
        {
            return setting.Transparency;
        }

        public bool isShowinTask()
        {
            return setting.isShowTask;
        }

        public bool SetConfig(MySpace.Model.Setting model)
        {
            root.SetElementValue("Transparency",model.Transparency);
            // Stored under the element name isShowinTask, which differs from the property name
            // isShowTask.
            root.SetElementValue("isShowinTask",model.isShowTask.ToString());
            root.Save("AppData/setting.xml");
            setting = model;
            // The result is always true; a failed save throws instead.
            return true;
        }


    }
}
