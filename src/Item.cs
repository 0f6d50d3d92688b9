/*
 * Item holds one media entry of a schedule: the schedule name that ties it to a Schedule, the file
 * name and full path, and settings that depend on the type. Going by Playlist.Load, images fill
 * Interval and ImageSwitchMode, music fills Volume, and video fills Volume and Repeat. The
 * properties are plain get/set with no checks.
 */
namespace MelneLio
{
    public class Item
    {
        /// <summary>
        /// Must equal the owning Schedule's ScheduleName, because Playlist.AddItem, insertItem and
        /// removeItem(Item) find the schedule by this exact string.
        /// </summary>
        private string scheduleName;
        private string fileName;
        private string fullPath;
        private int interval;
        private int imageSwitchMode;
        private int volume;
        private int repeat;
        /// <summary>
        /// Playlist's validation uses this code to keep codes 2 and 3 out of the same schedule.
        /// </summary>
        private int itemType;
        /*
         * 1. Image
         * 2. Music
         * 3. Video
         */
        
        public string ScheduleName
        {
            get { return scheduleName; }
            set { scheduleName = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FullPath
        {
            get { return fullPath; }
            set { fullPath = value; }
        }

        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        public int ImageSwitchMode
        {
            get
            {
                return imageSwitchMode;
            }
            set
            {
                imageSwitchMode = value;
            }
        }

        public int Volume
        {
            get { return volume; }
            set { volume = value; }
        }

        public int Repeat
        {
            get { return repeat; }
            set { repeat = value; }
        }
        public int ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        
    }
}
