/*
 * Exercises Playlist through xUnit facts: loading a playlist XML file with its optional
 * scroll-message file, and editing schedules and items in memory. MakeItem and MakePlaylist build
 * fixtures without touching disk, with every item's FullPath set to "/show/" plus its file name.
 * LoadFolder writes real files to a fresh temp folder and loads them from there. The facts pin
 * down how item types 1, 2 and 3 may mix within one schedule, and which match wins when names
 * repeat: the first for lookups, the last for removals.
 */
using System;
using System.IO;
using Xunit;

namespace MelneLio.Tests
{
    public class PlaylistTests
    {
        private static Item MakeItem(string scheduleName, string fileName, int itemType)
        {
            Item item = new Item();
            item.ScheduleName = scheduleName;
            item.FileName = fileName;
            item.FullPath = "/show/" + fileName;
            item.ItemType = itemType;
            return item;
        }

        private static Playlist MakePlaylist(params string[] scheduleNames)
        {
            Playlist playlist = new Playlist();
            for (int i = 0; i < scheduleNames.Length; i++)
            {
                Schedule sch = new Schedule();
                sch.ScheduleName = scheduleNames[i];
                playlist.AddSchedule(sch);
            }
            return playlist;
        }

        // Writes PLAYLIST.XML (and DEFAULT_MSG.INF when given) into a new folder and loads it.
        private static Playlist LoadFolder(Playlist playlist, string xml, string scrollText, out string root)
        {
            // The trailing separator lets file names be appended by plain concatenation, and the
            // load test expects each item's FullPath to be exactly this root plus the file name.
            root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(root);
            File.WriteAllText(root + "PLAYLIST.XML", xml);
            if (scrollText != null)
            {
                File.WriteAllText(root + "DEFAULT_MSG.INF", scrollText);
            }
            playlist.Load(root + "PLAYLIST.XML");
            // The folder is deleted before any assertion runs, so everything checked afterwards
            // must already be held in memory by the playlist.
            Directory.Delete(root, true);
            return playlist;
        }

        [Fact]
        public void LoadReadsGroupsItemsByKindAndScrollMessage()
        {
            string root;
            // The group named "DeFault" is expected to be dropped, so three groups yield two
            // schedules; the uppercase "a.JPG" is still expected to load as type 1.
            Playlist playlist = LoadFolder(new Playlist(),
                "<playlist>" +
                "<group name=\"DeFault\" start=\"0\" end=\"1\"><item file=\"skip.jpg\" interval=\"1\" mode=\"1\"/></group>" +
                "<group name=\"morning\" start=\"08:00\" end=\"12:00\">" +
                "<item file=\"a.JPG\" interval=\"5\" mode=\"2\"/><item file=\"b.mp3\" volume=\"70\"/></group>" +
                "<group name=\"evening\" start=\"18:00\" end=\"22:00\">" +
                "<item file=\"c.avi\" volume=\"40\" repeat=\"3\"/><item file=\"d.wmv\" volume=\"50\"/></group>" +
                "</playlist>", "Welcome", out root);

            Assert.Equal(2, playlist.ScheduleList.Count);
            Schedule morning = (Schedule)playlist.ScheduleList[0];
            Schedule evening = (Schedule)playlist.ScheduleList[1];
            Assert.Equal("morning", morning.ScheduleName);
            Assert.Equal("08:00", morning.StartTime);
            Assert.Equal("12:00", morning.EndTime);
            Assert.Equal("evening", evening.ScheduleName);

            Item image = (Item)morning.ItemList[0];
            Assert.Equal(new object[] { 1, 5, 2, 0, root + "a.JPG", "morning" },
                new object[] { image.ItemType, image.Interval, image.ImageSwitchMode, image.Volume, image.FullPath, image.ScheduleName });
            Item music = (Item)morning.ItemList[1];
            // Attributes absent from an item element are expected to read as 0: the mp3 has no
            // interval or repeat, and the second video below has no repeat.
            Assert.Equal(new object[] { 2, 70, 0, 0 }, new object[] { music.ItemType, music.Volume, music.Interval, music.Repeat });
            Item video = (Item)evening.ItemList[0];
            Assert.Equal(new object[] { 3, 40, 3 }, new object[] { video.ItemType, video.Volume, video.Repeat });
            Item videoNoRepeat = (Item)evening.ItemList[1];
            Assert.Equal(new object[] { 3, 50, 0 }, new object[] { videoNoRepeat.ItemType, videoNoRepeat.Volume, videoNoRepeat.Repeat });

            Assert.Equal("Welcome", playlist.ScrollMessage);
            Assert.True(playlist.IsHaveText);
        }

        [Fact]
        public void LoadWithoutScrollFileLeavesMessageEmpty()
        {
            string root;
            string xml = "<playlist><group name=\"a\" start=\"1\" end=\"2\"/></playlist>";
            // The same playlist loads one with a message first, which must not leave IsHaveText set.
            Playlist playlist = LoadFolder(LoadFolder(new Playlist(), xml, "Welcome", out root), xml, null, out root);

            Assert.Single(playlist.ScheduleList);
            Assert.Equal("", playlist.ScrollMessage);
            Assert.False(playlist.IsHaveText);
        }

        [Fact]
        public void AddItemKeepsMusicAndVideoApart()
        {
            Playlist playlist = MakePlaylist("music", "video");

            // A schedule that already holds type 2 rejects type 3, and one holding type 3 rejects
            // type 2, while type 1 joins either; a schedule name that isn't found also makes
            // AddItem return false.
            Assert.True(playlist.AddItem(MakeItem("music", "a.mp3", 2)));
            Assert.False(playlist.AddItem(MakeItem("music", "b.avi", 3)));
            Assert.True(playlist.AddItem(MakeItem("music", "c.jpg", 1)));

            Assert.True(playlist.AddItem(MakeItem("video", "d.avi", 3)));
            Assert.False(playlist.AddItem(MakeItem("video", "e.mp3", 2)));
            Assert.True(playlist.AddItem(MakeItem("video", "f.jpg", 1)));

            Assert.False(playlist.AddItem(MakeItem("missing", "g.jpg", 1)));
            Assert.Equal(2, playlist.FindSchedule("music").ItemList.Count);
            Assert.Equal(2, playlist.FindSchedule("video").ItemList.Count);
        }

        [Fact]
        public void FindItemTakesEarlierScheduleAndFileExistsMatchesFullPath()
        {
            Playlist playlist = MakePlaylist("first", "second");
            Item early = MakeItem("first", "same.jpg", 1);
            playlist.AddItem(early);
            playlist.AddItem(MakeItem("second", "same.jpg", 1));

            Assert.Same(early, playlist.FindItem("same.jpg"));
            Assert.Null(playlist.FindItem("other.jpg"));
            // fileExists compares against FullPath, so the bare file name finds nothing.
            Assert.True(playlist.fileExists("/show/same.jpg"));
            Assert.False(playlist.fileExists("same.jpg"));
        }

        [Fact]
        public void RemoveItemAndRemoveScheduleTakeTheLastMatch()
        {
            Playlist playlist = MakePlaylist("a", "b", "a");
            Item first = MakeItem("a", "x.jpg", 1);
            playlist.AddItem(first);
            playlist.AddItem(MakeItem("a", "x.jpg", 1));

            // With two equal items in "a", the later one is removed and the first instance stays
            // at index 0.
            playlist.removeItem("a", "x.jpg");
            Assert.Same(first, playlist.FindSchedule("a").ItemList[0]);
            Assert.Single(playlist.FindSchedule("a").ItemList);

            Schedule firstA = playlist.FindSchedule("a");
            // Two schedules share the name "a"; FindSchedule returned the first, and
            // removeSchedule takes the last, keeping the remaining schedules in their order.
            playlist.removeSchedule("a");
            Assert.Equal(2, playlist.ScheduleList.Count);
            Assert.Same(firstA, playlist.ScheduleList[0]);
            Assert.Equal("b", ((Schedule)playlist.ScheduleList[1]).ScheduleName);
        }

        [Fact]
        public void InsertItemFollowsTheRuleAndRemoveItemTakesThatItem()
        {
            Playlist playlist = MakePlaylist("a");
            Item music = MakeItem("a", "m.mp3", 2);
            Item image = MakeItem("a", "i.jpg", 1);
            playlist.AddItem(music);

            playlist.insertItem(0, image);
            // The image inserted at 0 now sits ahead of the music; this video is refused because
            // the schedule already holds type 2, so the list stays image, music.
            playlist.insertItem(0, MakeItem("a", "v.avi", 3));
            Assert.Equal(new object[] { image, music }, playlist.FindSchedule("a").ItemList.ToArray());

            // removeItem with an Item removes that very instance rather than matching by schedule
            // and file name.
            playlist.removeItem(image);
            Assert.Equal(new object[] { music }, playlist.FindSchedule("a").ItemList.ToArray());
        }
    }
}
