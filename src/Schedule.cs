/*
 * Schedule is one named time slot of a playlist. Its start and end times are kept as the text read
 * from the file, and its Item objects are kept in play order. removeItem removes an entry by file
 * name.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MelneLio
{
    public class Schedule
    {
        private string scheduleName;
        private string startTime;
        private string endTime;
        /// <summary>
        /// Playlist adds Items through AddItem and insertItem, which check the music/video rule.
        /// Code that uses ItemList directly bypasses that rule.
        /// </summary>
        private ArrayList itemList;

        public Schedule()
        {
            itemList = new ArrayList();
        }

        public string ScheduleName
        {
            get { return scheduleName; }
            set { scheduleName = value; }
        }

        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public ArrayList ItemList
        {
            get { return itemList; }
            set { itemList = value; }
        }

        /// <summary>
        /// The scan keeps the last item whose file name matches, and only that one is removed.
        /// Returns false when nothing matches.
        /// </summary>
        public bool removeItem(String itemFileName)
        {
            bool result = false;
            Item removed = null;
            for (int i = 0; i < itemList.Count; i++)
            {
                Item item = (Item)itemList[i];
                if (item.FileName == itemFileName)
                {
                    removed = item;
                }
            }
            if (removed != null)
            {
                itemList.Remove(removed);
                result = true;
            }
            return result;
        }
    }
}
