/*
 * Maps the AppData table through Vici.CoolStorage as an int-keyed record; the abstract properties
 * are columns whose implementations CoolStorage supplies at runtime, so instances come from the
 * library rather than from new.
 */
namespace MySpace.Model
{
    using Vici.CoolStorage;

    [MapTo("AppData")]
    public abstract partial class AppData : CSObject<AppData, int>
    {
    }

    public partial class AppData
    {
        /// <summary>
        /// Key column; it has only a getter, so callers cannot change it.
        /// </summary>
        public abstract int ID { get; }
        public abstract string AppName { get; set; }
        public abstract string AppFontSize { get; set; }
        public abstract string AppBack { get; set; }
        /// <summary>
        /// Whether a tile shows the image at IconPath.
        /// </summary>
        public abstract bool isHaveLocalIcon { get; set; }
        public abstract string AppType { get; set; }
        public abstract string AppTypeName { get; set; }
        public abstract bool isType { get; set; }
        public abstract string FilePaths { get; set; }
        public abstract string IconPath { get; set; }
	
    }
}
