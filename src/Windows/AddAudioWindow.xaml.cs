/*
 * Dialog that adds a user speech item, or edits or deletes an existing one found by its GUID
 * index. It loads the whole list from user-config.json in the working directory on open, changes
 * it in memory, rewrites the file, then has the main window refresh before closing.
 */
using GalileoTTSConfig.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using GalileoTTSConfig.Resources;

namespace GalileoTTSConfig.Windows
{
    /// <summary>
    /// AddAudioWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AddAudioWindow : Window
    {

        /// <summary>
        /// Empty means add mode; any other value is the index of the item to edit or delete.
        /// </summary>
        private string index = "";
        private List<AudioItem> userConfig;
        public AddAudioWindow(string index = "")
        {
            this.index = index;
            InitializeComponent();
            // Creates the file holding an empty JSON array, so the read below finds a valid empty
            // list on first run.
            if (System.IO.File.Exists(".\\user-config.json") == false)
            {
                FileStream fs = File.OpenWrite(".\\user-config.json");
                using (var sw = new StreamWriter(fs))
                {
                    sw.Write(JsonConvert.SerializeObject(new List<AudioItem>()));
                }
            }
            using (FileStream fs = File.OpenRead(".\\user-config.json"))
            {
                using (var sr = new StreamReader(fs))
                {
                    userConfig = JsonConvert.DeserializeObject<List<AudioItem>>(sr.ReadToEnd());
                }
            }
            if (index == "")
            {
                btnDelete.Visibility = Visibility.Hidden;
                return;
            }
            // 加载已有数据
            var target = userConfig.Where(a => a.index == (index??"")).FirstOrDefault();
            if (target != null)
            {
                title.Text = target.id;
                content.Text = target.defaultContent;
            }
            
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (index != "")
            {
                // The duplicate check skips the item being edited: saving item X with its
                // unchanged name A passes, because the only match has index X.
                if (userConfig.Where(item => item.id == title.Text && item.index != (index ?? "")).Count() != 0)
                {
                    MessageBox.Show("该语音名称已经出现", "修改失败");
                    return;
                } 
                var target = userConfig.Where(item => item.index == (index ?? "")).FirstOrDefault();
                if (target == null)
                {
                    return;
                }
                target.id = title.Text;
                target.defaultContent = content.Text;
            }
            else
            {
                // Only the user items loaded from the file are checked; the new item gets a fresh
                // GUID and the default editable value of true.
                if (userConfig.Where(item => item.id == title.Text).Count() != 0)
                {
                    MessageBox.Show("该语音名称已经出现", "添加失败");
                    return;
                }
                userConfig.Add(new AudioItem(title.Text, content.Text));
            }
            // File.Create truncates the old file, so a shorter list leaves none of the old bytes
            // behind.
            using (FileStream fs = File.Create(".\\user-config.json"))
            {
                using (var sw = new StreamWriter(fs))
                {
                    sw.Write(JsonConvert.SerializeObject(userConfig));
                    Console.WriteLine(JsonConvert.SerializeObject(userConfig));
                }
            }
            MainWindow.getInstance().updateAudioList();
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (index == "")
            {
                return;
            }
            // If no item matches, FirstOrDefault gives null, Remove changes nothing, and the
            // unchanged list is still written back.
            userConfig.Remove(userConfig.Where(item => item.index == (index ?? "")).FirstOrDefault());
            // Deleting first matters because OpenWrite does not truncate; writing a shorter list
            // over the old file would leave its tail in place and break the JSON.
            if (File.Exists(".\\user-config.json"))
            {
                File.Delete(".\\user-config.json");
            }
            using (FileStream fs = File.OpenWrite(".\\user-config.json"))
            {
                using (var sw = new StreamWriter(fs))
                {
                    sw.Write(JsonConvert.SerializeObject(userConfig));
                }
            }
            MainWindow.getInstance().updateAudioList();
            Close();
        }
    }
}
