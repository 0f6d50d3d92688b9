using System;
using System.Windows.Forms;

namespace MelneLio
{
    /// <summary>
    /// The main window: opens a playlist and shows its schedules, their items and the scroll
    /// message.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Load shows its own message for a file it can't read; whatever it kept is shown.
                Playlist playlist = new Playlist();
                playlist.Load(openFileDialog.FileName);
                ShowPlaylist(playlist);
            }
        }

        private void ShowPlaylist(Playlist playlist)
        {
            scheduleTreeView.Nodes.Clear();
            for (int i = 0; i < playlist.ScheduleList.Count; i++)
            {
                Schedule sch = (Schedule)playlist.ScheduleList[i];
                TreeNode schNode = scheduleTreeView.Nodes.Add(sch.ScheduleName + " (" + sch.StartTime + " - " + sch.EndTime + ")");
                for (int j = 0; j < sch.ItemList.Count; j++)
                {
                    Item item = (Item)sch.ItemList[j];
                    schNode.Nodes.Add(item.FileName);
                }
            }
            scheduleTreeView.ExpandAll();
            scrollMessageTextBox.Text = playlist.ScrollMessage;
        }
    }
}
