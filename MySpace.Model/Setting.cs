/*
 * Loads two settings from an XML file at construction; later changes through the setters stay in
 * memory only.
 */
using System.Xml.Linq;

namespace MySpace.Model
{
    public class Setting
    {
        private double transparency;
        private bool isshowtask;
        public Setting()
        {
            // The path is relative to the working directory; a missing element makes .Value throw,
            // while an unparsable value leaves the field at 0 or false.
            XElement rootxml = XElement.Load("AppData/setting.xml");
            double.TryParse(rootxml.Element("Transparency").Value, out transparency);
            bool.TryParse(rootxml.Element("isShowinTask").Value, out isshowtask);
        }

        public double Transparency
        {
            get { return transparency; }
            set 
            {
                transparency = value;
            }
        }

        public bool isShowTask
        {
            get { return isshowtask; }
            set
            {
                isshowtask = value;
            }
        }
    }
}
