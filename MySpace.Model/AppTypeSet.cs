/*
 * Plain in-memory group of AppData records tagged with a type name and ID.
 */
namespace MySpace.Model
{
    using System.Collections.Generic;

    public class AppTypeSet
    {
        public string TypeName { get; set; }
        public string TypeID { get; set; }

        public List<AppData> TypeCollection { get; set; }
    }
}
