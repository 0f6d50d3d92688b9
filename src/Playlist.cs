/*
 * Playlist holds the playlist's schedules, each with its own items, and builds them from an XML
 * file. Load resets the list and turns each group that isn't named default into a Schedule. It
 * adds that Schedule first and then passes each child of the group to AddItem as an Item. AddItem
 * finds the schedule by name and applies ValidateItem, which keeps music and video out of the same
 * schedule. Lookups by schedule name, file name or full path scan in list order. After parsing,
 * Load reads an optional scroll text file next to the playlist into ScrollMessage and IsHaveText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace MelneLio
{
    public class Playlist
    {
        /// <summary>
        /// Holds Schedule objects, which are cast when read. Only FindSchedule and AddSchedule
        /// check it for null.
        /// </summary>
        private ArrayList scheduleList;
        /// <summary>
        /// Load sets this to true only when the scroll text file exists.
        /// </summary>
        private bool isHaveText;
        private string scrollMessage;

        public Playlist()
        {
            scheduleList = new ArrayList();
        }

        public ArrayList ScheduleList
        {
            get { return scheduleList; }
            set { scheduleList = value; }
        }

        public bool IsHaveText
        {
            get { return isHaveText; }
            set { isHaveText = value; }
        }


        public string ScrollMessage
        {
            get { return scrollMessage; }
            set { scrollMessage = value; }
        }


        /// <summary>
        /// Does a linear, case-sensitive ordinal match and returns the first schedule with the
        /// name, or null when there is none or the list is null.
        /// </summary>
        public Schedule FindSchedule(string scheduleName)
        {
            if (scheduleList != null)
            {
                for (int i = 0; i < scheduleList.Count; i++)
                {
                    Schedule sch = (Schedule)scheduleList[i];
                    if (scheduleName == sch.ScheduleName)
                    {
                        return sch;
                    }
                }
                return null;
            }
            return null;

        }

        /// <summary>
        /// Duplicate names are not checked. With two schedules of the same name, FindSchedule
        /// always returns the earlier one, so items go there.
        /// </summary>
        public void AddSchedule(Schedule sch)
        {
            if (scheduleList != null)
            {
                scheduleList.Add(sch);
            }
        }

        /// <summary>
        /// Returns false as soon as the schedule already holds an item of the other of types 2 and
        /// 3. Images (1) are never rejected and can sit beside either. Example: if the schedule
        /// holds one mp3 (2), a video (3) returns false, while a second mp3 or an image returns
        /// true.
        /// </summary>
        private bool ValidateItem(Schedule sch, Item item)
        {
            int i_itemtype = item.ItemType;
            
            for(int i = 0; i < sch.ItemList.Count; i++)
            {
                Item iComp = (Item)sch.ItemList[i];
                int itype = iComp.ItemType;
                if ((i_itemtype == 2 && itype == 3) || (i_itemtype == 3 && itype == 2)) // mp3 and video
                {
                    return false;
                }
                
            }
            return true;
        }

        /// <summary>
        /// Returns false both when no schedule has the item's name and when ValidateItem rejects
        /// it, so the caller cannot tell which case happened.
        /// </summary>
        public bool AddItem(Item item) // true added.  fail y because restriction
        {
            Schedule sch = FindSchedule(item.ScheduleName);
            
            if (sch != null)
            {
                if (ValidateItem(sch, item))
                {
                    sch.ItemList.Add(item);
                    return true;

                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches every schedule in list order and returns the first exact file-name match. If
        /// two schedules have the same file name, the earlier schedule wins.
        /// </summary>
        public Item FindItem(string itemFileName)
        {
            for (int i = 0; i < scheduleList.Count; i++)
            {
                Schedule sch = (Schedule)scheduleList[i];
                if (sch != null)
                {
                    for (int j = 0; j < sch.ItemList.Count; j++)
                    {
                        Item item = (Item)sch.ItemList[j];
                        if (item.FileName == itemFileName)
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The result of FindSchedule is used without a check, so the schedule must exist.
        /// Schedule.removeItem removes the last item that matches.
        /// </summary>
        public void removeItem(string scheduleName, string itemFileName)
        {
            Schedule sch = FindSchedule(scheduleName);
            sch.removeItem(itemFileName);
        }

        /// <summary>
        /// Item does not override Equals, so Remove drops the first entry that is this same object
        /// reference.
        /// </summary>
        public void removeItem(Item it)
        {
            Schedule sch = FindSchedule(it.ScheduleName);
            sch.ItemList.Remove(it);
        }

        /// <summary>
        /// Nothing changes when the item's schedule doesn't exist or the music/video rule rejects it.
        /// </summary>
        public void insertItem(int index, Item it)
        {
            Schedule sch = FindSchedule(it.ScheduleName);
            if (sch != null && ValidateItem(sch, it))
            {
                // ArrayList.Insert accepts indexes from 0 to Count, and Count appends at the end.
                sch.ItemList.Insert(index, it);
            }
        }

        /// <summary>
        /// The loop keeps the last match, and Remove deletes only that instance. Any other
        /// schedules with the same name stay.
        /// </summary>
        public void removeSchedule(string scheduleName)
        {
            Schedule removed = null;
            for (int i = 0; i < scheduleList.Count; i++)
            {
                Schedule sch = (Schedule)scheduleList[i];
                if (sch.ScheduleName ==  scheduleName)
                {
                    removed = sch;
                }
            }
            if (removed != null)
            {
                scheduleList.Remove(removed); 
            }
            
        }

        /// <summary>
        /// Root is the path with its last 12 characters removed. Example: "D:\media\abcdefgh.xml"
        /// gives "D:\media\". Item full paths and the scroll file path are built from root.
        /// </summary>
        public void Load(String file) // folder exist for sure
        {
            try
            {
                // The reset comes before parsing, so if an exception stops the load, the schedules
                // parsed so far stay.
                scheduleList = new ArrayList();
                String root = file.Substring(0, file.Length - 12);
                
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                // Finds "group" elements at any depth, in document order.
                XmlNodeList grouplist = doc.GetElementsByTagName("group");
                for (int i = 0; i < grouplist.Count; i++)
                {

                    XmlNode xmlGroup = grouplist[i];
                    XmlAttributeCollection gatts = xmlGroup.Attributes;
                    XmlNode gname = gatts.GetNamedItem("name");
                    XmlNode gstart = gatts.GetNamedItem("start");
                    XmlNode gend = gatts.GetNamedItem("end");

                    // A group named default in any letter case is skipped along with all its
                    // items. A group with no name attribute throws, and the catch below handles
                    // it.
                    if (gname.Value.ToLower() != "default") // if it is not default
                    {
                        Schedule sch = new Schedule();
                        sch.ScheduleName = gname.Value;
                        sch.StartTime = gstart.Value;
                        sch.EndTime = gend.Value;
                        // The schedule is added before its items so that AddItem's FindSchedule
                        // can locate it by name.
                        this.AddSchedule(sch);

                        XmlNodeList itemlist = xmlGroup.ChildNodes;
                        for (int j = 0; j < itemlist.Count; j++)
                        {
                            XmlNode xmlItem = itemlist[j];
                            XmlAttributeCollection iatts = xmlItem.Attributes;

                            XmlNode ifile = iatts.GetNamedItem("file");
                            XmlNode iname = iatts.GetNamedItem("name");

                            // The match uses Contains, not the end of the name, and ignores case.
                            // ".jpg" is tested before ".mp3", so "a.jpg.mp3" counts as an image.
                            // Any other file falls to the video branch.
                            if (ifile.Value.ToLower().Contains(".jpg")) // if image
                            {
                                XmlNode iinterval = iatts.GetNamedItem("interval");
                                XmlNode imode = iatts.GetNamedItem("mode");

                                Item aItem = new Item();
                                aItem.ItemType = 1; // image
                                aItem.ScheduleName = sch.ScheduleName;
                                // Interval and mode are required. If either is missing or not an
                                // integer, the exception ends the whole load.
                                aItem.Interval = Int32.Parse(iinterval.Value);

                                aItem.ImageSwitchMode = Int32.Parse(imode.Value);
                                
                                aItem.FileName = ifile.Value;
                                aItem.FullPath = root + ifile.Value;
                                // The result of AddItem is ignored, so an item the music/video
                                // rule rejects is dropped without notice.
                                AddItem(aItem);
                            }
                            else if (ifile.Value.ToLower().Contains(".mp3")) // music
                            {
                                XmlNode ivol = iatts.GetNamedItem("volume");

                                Item aItem = new Item();
                                aItem.ItemType = 2; // music
                                aItem.ScheduleName = sch.ScheduleName;
                                
                                aItem.FileName = ifile.Value;
                                aItem.FullPath = root + ifile.Value;
                                aItem.Volume = Int32.Parse(ivol.Value);
                                AddItem(aItem);
                            }
                            else // video.
                            {
                                XmlNode irepeat = iatts.GetNamedItem("repeat");
                                XmlNode ivol = iatts.GetNamedItem("volume");
                                Item aItem = new Item();
                                aItem.ItemType = 3; // video
                                aItem.ScheduleName = sch.ScheduleName;
                                aItem.FileName = ifile.Value;
                                aItem.FullPath = root + ifile.Value;
                                // Repeat is optional for video and defaults to 0, but volume is
                                // required.
                                if (irepeat != null)
                                {
                                    aItem.Repeat = Int32.Parse(irepeat.Value);
                                }
                                else
                                {
                                    aItem.Repeat = 0;
                                }
                                aItem.Volume = Int32.Parse(ivol.Value);
                                AddItem(aItem);
                            }
                        }
                    }
                }

                // Load Scroll text file if any
                String scroll = root + "\\DEFAULT_MSG.INF";
                // The scroll file is optional. Without it the message becomes empty and IsHaveText
                // becomes false.
                if (File.Exists(scroll))
                {
                    this.ScrollMessage = File.ReadAllText(scroll);
                    isHaveText = true;
                }
                else
                {
                    this.ScrollMessage = "";
                    isHaveText = false;
                }
            }
            catch (Exception)
            {
                // Any exception during the load shows this dialog. ScrollMessage and IsHaveText
                // keep their earlier values.
                MessageBox.Show("Playlist not supported in this version. Please create new play list.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compares full paths as exact, case-sensitive strings across all schedules.
        /// </summary>
        public bool fileExists(String file)
        {
            for (int i = 0; i < scheduleList.Count; i++)
            {
                Schedule schedule = (Schedule)scheduleList[i];
                for (int j = 0; j < schedule.ItemList.Count; j++)
                {
                    Item item = (Item)schedule.ItemList[j];
                    if (item.FullPath == file)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
