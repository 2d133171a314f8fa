/*
 * Runs a WPF window that lists robots found online by the SDK, connects to the one the user picks,
 * and manages that robot's speech audio and speech language over SFTP. A background loop polls the
 * online servers every three seconds and rebuilds the server list, and picking an entry reconnects
 * the SDK and reads the robot's locale from a launch file. Audio buttons find their item by Uid,
 * first among the built-in defaults and then among user entries loaded from user-config.json, and
 * then play, upload or delete audio. Every remote file operation shares one static WinSCP session
 * and its options. Each caller sets the host name to the current server's IP before openSession,
 * so currentServer must be set first.
 */
using NLog;
using SharpGalileo;
using SharpGalileo.models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalileoTTSConfig.Models;
using GalileoTTSConfig.Resources;
using GalileoTTSConfig.Windows;
using WinSCP;
using System.Xml.Linq;
using System.IO;
using Microsoft.Win32;
using GalileoTTSConfig.Properties;

namespace GalileoTTSConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private static Logger logger = LogManager.GetLogger("log");
        /// <summary>
        /// Keeps the server polling loop running; Window_Closing clears it, and the loop stops
        /// after its current three-second sleep.
        /// </summary>
        private bool runningFlag = true;
        ObservableCollection<AudioItem> audioList;
        /// <summary>
        /// Built-in audio entries, loaded once. Lookups by Uid search this list before userConfig,
        /// so a built-in index wins over a user entry with the same index.
        /// </summary>
        List<AudioItem> audioItems = DefaultAudios.GetDefaultAudio();
        List<Lang> langs = Langs.GetLangs();
        /// <summary>
        /// Robot the SDK is connected to, or null. The selection handler and the polling loop both
        /// write it, and the polling loop resets it when the robot drops off the network.
        /// </summary>
        private ServerInfo currentServer = null;
        /// <summary>
        /// User-added audio entries, rebuilt from user-config.json each time updateAudioList runs.
        /// </summary>
        List<AudioItem> userConfig = new List<AudioItem>();
        private GalileoSDK sdk;
        /// <summary>
        /// Connection settings shared by the static session. HostName starts empty, and each remote
        /// operation fills it with the current server's IP before opening.
        /// </summary>
        public static SessionOptions sessionOptions = new SessionOptions
        {
            Protocol = WinSCP.Protocol.Sftp,
            HostName = "",
            UserName = "xiaoqiang",
            Password = "YOUR_PASSWORD",
            GiveUpSecurityAndAcceptAnySshHostKey = false,
            SshHostKeyFingerprint = "ssh-rsa 2048 8e:27:e7:72:c1:2e:f9:5d:c4:4d:38:0c:2a:d8:a3:91",
            Timeout = TimeSpan.FromSeconds(5),
        };
        /// <summary>
        /// Set by closeSession so that the next progress event cancels a running transfer.
        /// openSession resets it after a successful open.
        /// </summary>
        private static bool cancelTaskFlag = false;
        /// <summary>
        /// Single SFTP session used by every window; openSession returns at once if it is already
        /// open.
        /// </summary>
        public static Session session = new Session();
        private Lang currentLang;
        /// <summary>
        /// Set in the constructor so that other windows can reach this one through getInstance.
        /// </summary>
        private static MainWindow instance;
        public MainWindow()
        {
            instance = this;
            InitializeComponent();
            audioList = new ObservableCollection<AudioItem>();
            audioListBox.ItemsSource = audioList;
            // If the SDK cannot be created, the constructor shows a message, shuts the application
            // down and returns before either background task starts.
            try
            {
                sdk = new GalileoSDK();
            }
            catch (Exception e)
            {
                logger.Error(e);
                MessageBox.Show("端口被占用，请关闭伽利略客户端后重试", "启动失败");
                Application.Current.Shutdown();
                return;
            }
            // Polling loop on a worker thread; it touches the list controls only through
            // Dispatcher.Invoke.
            Task.Run(() =>
            {
                while (runningFlag)
                {
                    List<ServerInfo> servers = sdk.GetServersOnline();
                    // The current robot counts as gone only when no online server has exactly its
                    // ID. The list is then emptied so that no audio of a disconnected robot stays
                    // shown.
                    if(currentServer != null && servers.Where(server => server.ID == currentServer.ID).ToList().Count == 0)
                    {
                        logger.Info("Current server disconnected");
                        currentServer = null;
                        Dispatcher.Invoke(() =>
                        {
                            audioList.Clear();
                        });
                    }
                    bool needUpdate = false;
                    // The list items are copied on the UI thread so that the worker can compare
                    // them without touching the control.
                    List<object> items = Dispatcher.Invoke(() => serverList.Items.Cast<object>().ToList());
                    // The list shows only 8-character ID prefixes. A rebuild is needed when the
                    // counts differ or when some shown prefix starts no online ID. For example,
                    // item "1A2B3C4D" matches ID "1A2B3C4D…" because IndexOf returns 0.
                    if (items.Count == servers.Count)
                    {
                        foreach (object item in items)
                        {
                            if (servers.Where(server => server.ID.IndexOf((string)item) == 0).Count() == 0)
                            {
                                needUpdate = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        needUpdate = true;
                    }
                    if (needUpdate)
                    {
                        Dispatcher.Invoke(() =>
                        {
                            lock (serverList)
                            {
                                // The handler is detached while items are cleared and re-added, so
                                // that rebuilding the list never triggers a reconnect. It is
                                // attached again at the end.
                                serverList.SelectionChanged -= ServerList_SelectionChanged;
                                serverList.Items.Clear();
                                foreach (ServerInfo signalServerInfo in servers)
                                {
                                    serverList.Items.Add(signalServerInfo.ID.Substring(0, 8));
                                }
                                // With no robot, the selection and the language box are reset and
                                // the box is disabled. Otherwise the current robot's position in
                                // the new list is selected again.
                                if(currentServer == null)
                                {
                                    serverList.SelectedIndex = -1;
                                    selectedLang.SelectedIndex = -1;
                                    selectedLang.IsEnabled = false;
                                }
                                else
                                {
                                    serverList.SelectedIndex = servers.FindIndex(server => server.ID == currentServer.ID);
                                }
                                serverList.SelectionChanged += ServerList_SelectionChanged;
                            }
                        });
                    }
                    Thread.Sleep(3000);
                }
            });
            // Checks for an application update on a worker thread and shows the update window on
            // the UI thread only when one is found.
            Task.Run(() =>
            {
                updaterLib.Updater updater = new updaterLib.Updater(AppDomain.CurrentDomain.BaseDirectory);
                if (updater.checkUpdate())
                {
                    Dispatcher.Invoke(() =>
                    {
                        UpdateInfoWin updateInfoWin = new UpdateInfoWin(updater);
                        updateInfoWin.Owner = this;
                        updateInfoWin.Show();
                    });
                }
            });
        }
        /// <summary>
        /// Stops polling, drops the SDK connection and closes the SFTP session before the window
        /// goes away.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            runningFlag = false;
            if (sdk != null)
            {
                sdk.Disconnect();
            }
            closeSession();
        }
        /// <summary>
        /// Reacts when the user picks a robot: it resolves the selection to a server, reloads the
        /// audio list, and fills the language box from langs. Both boxes stay disabled while a
        /// worker reconnects and reads the robot's language.
        /// </summary>
        private void ServerList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<ServerInfo> servers = sdk.GetServersOnline();
            lock (serverList)
            {
                foreach(ServerInfo server in servers)
                {
                    Console.WriteLine(server.ID);
                }
                // The selected item is an 8-character prefix, so the first online server whose ID
                // starts with it is taken. If none matches, currentServer becomes null.
                currentServer = servers.Where(server => server.ID.IndexOf((string)serverList.SelectedItem) == 0).FirstOrDefault();
            }
            updateAudioList();
            selectedLang.Items.Clear();
            foreach (Lang lang in langs)
            {
                selectedLang.Items.Add(lang.name);
            }
            selectedLang.IsEnabled = false;
            serverList.IsEnabled = false;
            
            // The worker holds the serverList lock for the whole reconnect, so a second
            // selection's worker waits until this one ends.
            Task.Run(() =>
            {
                lock (serverList)
                {
                    // The old SDK connection and SFTP session are closed first, so that the
                    // session reopens against the new robot's IP.
                    sdk.Disconnect();
                    closeSession();
                    GALILEO_RETURN_CODE connectResult = sdk.Connect(currentServer.ID, true, 3000, null, null);
                    switch (connectResult)
                    {
                        case GALILEO_RETURN_CODE.OK:
                            break;
                        case GALILEO_RETURN_CODE.ALREADY_CONNECTED:
                            break;
                        default:
                            Dispatcher.BeginInvoke((Action)(() =>
                            {
                                MessageBox.Show("连接失败", "连接提示");
                            }));
                            sdk.Disconnect();
                            break;
                    }
                    // Reads the locale over SFTP. The box is then set to that language's index, or
                    // to -1 when GetCurrentLang returns null.
                    Lang lang = GetCurrentLang();
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        selectedLang.SelectedIndex = langs.IndexOf(lang);
                        selectedLang.IsEnabled = true;
                        serverList.IsEnabled = true;
                        addAudioBtn.Visibility = Visibility;
                    }));
                }
            });
        }
        /// <summary>
        /// Plays an item on the robot by sending its default content to the SDK. A built-in match
        /// returns early; otherwise the user entry with the button's Uid is used.
        /// </summary>
        private void Play_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            AudioItem audioItem = audioItems.Where(item => item.index == btn.Uid).FirstOrDefault();
            if (audioItem != null)
            {
                sdk.SendAudio(audioItem.defaultContent);
                return;
            }
            audioItem = userConfig.Where(item => item.index == btn.Uid).FirstOrDefault();
            sdk.SendAudio(audioItem.defaultContent);

        }

        /// <summary>
        /// Lets the user pick a local wav or mp3 file and uploads it over the robot's audio for the
        /// current language. The file is stored under the item's md5sum name, and the item is then
        /// played so the user hears the new audio.
        /// </summary>
        private void ReplaceAudio_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            AudioItem audioItem = audioItems.Where(item => item.index == btn.Uid).FirstOrDefault();
            if (audioItem == null)
            {
                audioItem = userConfig.Where(item => item.index == btn.Uid).FirstOrDefault();
            }
            // The session must target the current robot before opening. If it is already open,
            // openSession keeps it as is.
            sessionOptions.HostName = currentServer.ip;
            if (!openSession())
            {
                Dispatcher.Invoke(() =>
                {
                    MessageBox.Show("连接失败", "连接提示");
                });
                return;
            }
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.DefaultExt = ".wav";
            dialog.Filter = "Wav Files|*.wav|MP3 Files|*.mp3";
            if (dialog.ShowDialog() == true)
            {
                string filename = dialog.FileName;
                try
                {
                    // The remote path is the language directory joined with the item's md5sum,
                    // e.g. ".../zh-cn/<md5sum>". The upload runs in binary mode and does not
                    // delete the local file.
                    TransferOperationResult transferResult = session.PutFiles(filename, "/home/xiaoqiang/.ros/xiaoqiang_tts/" + currentLang.code + "/" + audioItem.md5sum, false, new TransferOptions { TransferMode = TransferMode.Binary });
                    if (!transferResult.IsSuccess)
                    {
                        Dispatcher.Invoke(() =>
                        {
                            MessageBox.Show("连接失败", "连接提示");
                        });
                        logger.Error(transferResult.Failures);
                        return;
                    }
                    // For zh-cn only, the file with the same name directly in the base directory
                    // is also removed, so that the older converted audio is not used.
                    if(currentLang.code == "zh-cn")
                    {
                        //同时覆盖转换后的audio
                        session.RemoveFiles("/home/xiaoqiang/.ros/xiaoqiang_tts/" + audioItem.md5sum);
                    }
                    sdk.SendAudio(audioItem.defaultContent);
                }
                catch (Exception ex)
                {
                    Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show("连接失败", "连接提示");
                    });
                    logger.Error(ex);
                }
            }
        }
        /// <summary>
        /// Deletes the current language's file for an item on the robot. A success message is shown
        /// only when the removal reports success; exceptions are only logged.
        /// </summary>
        private void DeleteAudio_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            AudioItem audioItem = audioItems.Where(item => item.index == btn.Uid).FirstOrDefault();
            if (audioItem == null)
            {
                audioItem = userConfig.Where(item => item.index == btn.Uid).FirstOrDefault();
            }
            sessionOptions.HostName = currentServer.ip;
            if (!openSession())
            {
                Dispatcher.Invoke(() =>
                {
                    MessageBox.Show("连接失败", "连接提示");
                });
                return;
            }
            try
            {
                if (session.RemoveFiles("/home/xiaoqiang/.ros/xiaoqiang_tts/" + currentLang.code + "/" + audioItem.md5sum).IsSuccess)
                {
                    MessageBox.Show("删除成功", "删除提示");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
        /// <summary>
        /// Opens the shared session once and reports whether it is usable. The lock on session
        /// keeps two threads from opening it at the same moment.
        /// </summary>
        public bool openSession()
        {
            lock (session)
            {
                if (session.Opened)
                {
                    return true;
                }
                try
                {
                    session.SessionLogPath = "logs/sftp.log";
                    // The failure and progress handlers are attached each time the session is
                    // opened.
                    session.Failed += Session_Failed;
                    session.FileTransferProgress += Session_FileTransferProgress;
                    session.Open(sessionOptions);
                    // A successful open clears any cancel request left by an earlier closeSession.
                    cancelTaskFlag = false;
                }
                catch (Exception e)
                {
                    logger.Warn("winscp session openError: " + e);
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Updates the progress bar during a transfer, or cancels the transfer when closeSession
        /// has asked for it. The cancel request is used up by the first event that sees it.
        /// </summary>
        private void Session_FileTransferProgress(object sender, FileTransferProgressEventArgs e)
        {
            if (cancelTaskFlag)
            {
                e.Cancel = true;
                cancelTaskFlag = false;
                progress.Visibility = Visibility.Hidden;
                return;
            }

            Dispatcher.Invoke(() =>
            {
                // The bar is hidden at the ends of a transfer. For example, 0.005 or 0.995 hides
                // it, while 0.5 shows it at 50.
                if (e.FileProgress < 0.01 || e.FileProgress > 0.99)
                {
                    progress.Visibility = Visibility.Hidden;
                    return;
                }
                progress.Visibility = Visibility.Visible;
                progress.Value = e.FileProgress * 100;
            });
        }
        /// <summary>
        /// Only logs session failures; callers learn of errors from results and exceptions.
        /// </summary>
        private void Session_Failed(object sender, FailedEventArgs e)
        {
            logger.Error("winscp failed " + e);
        }
        /// <summary>
        /// Closes the shared session if it is open. It raises the cancel flag first, so that an
        /// ongoing transfer's next progress event cancels it. Close errors are logged and not
        /// rethrown.
        /// </summary>
        public static void closeSession()
        {
            if (!session.Opened)
            {
                return;
            }
            try
            {
                cancelTaskFlag = true;
                session.Close();
            }
            catch (Exception e)
            {
                logger.Warn("winscp session closeError: " + e);
                return;
            }
        }
        /// <summary>
        /// Reads the robot's speech language. It downloads the launch file into .\data\&lt;8-char
        /// ID prefix&gt;, finds the param named "locale" under launch/node, and looks up its value
        /// in langs. It sets currentLang to the result.
        /// </summary>
        public Lang GetCurrentLang()
        {
            if (!Directory.Exists(@".\data"))
            {
                Directory.CreateDirectory(@".\data");
            }
            if (!Directory.Exists(@".\data\" + currentServer.ID.Substring(0, 8)))
            {
                Directory.CreateDirectory(@".\data\" + currentServer.ID.Substring(0, 8));
            }
            sessionOptions.HostName = currentServer.ip;
            if (!openSession())
            {
                MessageBox.Show("连接失败", "连接提示");
                return null;
            }
            TransferOptions transferOptions = new TransferOptions();
            transferOptions.TransferMode = TransferMode.Binary;
            // The downloaded copy overwrites any earlier copy for the same robot, so the file
            // parsed next is always the fresh one.
            TransferOperationResult transferResult = session.GetFiles(@"/home/xiaoqiang/Documents/ros/src/xiaoqiang_tts/launch/tts_xunfei.launch", @".\data\" + currentServer.ID.Substring(0, 8) + @"\tts_xunfei.launch", false, transferOptions);
            if (!transferResult.IsSuccess)
            {
                Dispatcher.BeginInvoke((Action)(() =>
                {
                    MessageBox.Show("连接失败", "连接提示");
                }));
                logger.Error(transferResult.Failures);
                return null;
            }
            XElement element = XDocument.Load(@".\data\" + currentServer.ID.Substring(0, 8) + @"\tts_xunfei.launch").Elements("launch").Elements("node").Elements("param").Where(x => x.Attribute("name").Value == "locale").FirstOrDefault();
            // A launch file without a locale param falls back to the first language in langs.
            if(element == null)
            {
                currentLang = langs[0];
                return langs[0];
            }
            string langCode = element.Attribute("value").Value;
            // Becomes null when the robot's code matches no entry in langs.
            currentLang = langs.Where(lang => lang.code == langCode).FirstOrDefault();
            return currentLang;
        }
        /// <summary>
        /// Changes the robot's language. It downloads the launch file, rewrites the locale param's
        /// value, uploads the file back, and then sets the running locale parameter with a remote
        /// shell command. It returns false and shows a message at the first step that fails.
        /// </summary>
        public bool SetCurrentLang(Lang lang)
        {
            if (!Directory.Exists(@".\data"))
            {
                Directory.CreateDirectory(@".\data");
            }
            if (!Directory.Exists(@".\data\" + currentServer.ID.Substring(0, 8)))
            {
                Directory.CreateDirectory(@".\data\" + currentServer.ID.Substring(0, 8));
            }
            sessionOptions.HostName = currentServer.ip;
            if (!openSession())
            {
                MessageBox.Show("连接失败", "连接提示");
                return false;
            }
            TransferOptions transferOptions = new TransferOptions();
            transferOptions.TransferMode = TransferMode.Binary;
            TransferOperationResult transferResult = session.GetFiles(@"/home/xiaoqiang/Documents/ros/src/xiaoqiang_tts/launch/tts_xunfei.launch", @".\data\" + currentServer.ID.Substring(0, 8) + @"\tts_xunfei.launch", false, transferOptions);
            if (!transferResult.IsSuccess)
            {
                Dispatcher.Invoke(() =>
                {
                    MessageBox.Show("连接失败", "提示");
                });
                logger.Error(transferResult.Failures);
                return false;
            }
            // When no locale param is found, nothing is written back and the call returns false.
            XDocument doc = XDocument.Load(@".\data\" + currentServer.ID.Substring(0, 8) + @"\tts_xunfei.launch");
            XElement element = doc.Elements("launch").Elements("node").Elements("param").Where(x => x.Attribute("name").Value == "locale").FirstOrDefault();
            if (element != null)
            {
                element.Attribute("value").Value = lang.code;
            }
            else
            {
                Dispatcher.Invoke(() =>
                {
                    MessageBox.Show("设置失败，对方版本不支持设置语言", "提示");
                });
                return false;
            }
            doc.Save(@".\data\" + currentServer.ID.Substring(0, 8) + @"\tts_xunfei.launch");

            // The edited local copy is uploaded over the remote launch file in the same binary
            // mode.
            transferResult = session.PutFiles(@".\data\" + currentServer.ID.Substring(0, 8) + @"\tts_xunfei.launch", @"/home/xiaoqiang/Documents/ros/src/xiaoqiang_tts/launch/tts_xunfei.launch", false, transferOptions);

            if (!transferResult.IsSuccess)
            {
                Dispatcher.Invoke(() =>
                {
                    MessageBox.Show("连接失败", "连接提示");
                });
                logger.Error(transferResult.Failures);
                return false;
            }
            try
            {
                // The code is wrapped in single quotes, and each quote inside it is written as
                // '\'' so the value stays one shell argument. For example, a'b becomes 'a'\''b'. A
                // nonzero exit code counts as failure.
                RemoteExecutionResult result = session.ExecuteCommand("source /opt/ros/kinetic/setup.bash && /opt/ros/kinetic/bin/rosparam set /xiaoqiang_tts/locale '" + lang.code.Replace("'", "'\\''") + "'");
                if (result.ExitCode != 0)
                {
                    Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show("设置语言失败", "失败提示");
                    });
                    logger.Error("rosparam set exited with " + result.ExitCode);
                    return false;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
            return true;
        }
        private void SelectedLang_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores a cleared selection, and a selection equal to the current language, such as
            // the one set after connecting.
            if (selectedLang.SelectedIndex == -1 || (currentLang != null && langs[selectedLang.SelectedIndex].code == currentLang.code))
            {
                return;
            }
            selectedLang.IsEnabled = false;
            // The index is captured on the UI thread, since the worker must not read the control.
            int index = selectedLang.SelectedIndex;
            Task.Run(() =>
            {
                bool set = SetCurrentLang(langs[index]);
                Dispatcher.Invoke(() =>
                {
                    selectedLang.IsEnabled = true;
                });
                // currentLang is updated only after the remote change succeeds. On failure the box
                // is enabled again but keeps the new selection.
                if (set)
                {
                    currentLang = langs[index];
                }
            });
        }
        /// <summary>
        /// Opens the add-audio window with an empty index, which is the form used here for a new
        /// entry.
        /// </summary>
        private void AddAudioBtn_Click(object sender, RoutedEventArgs e)
        {
            AddAudioWindow addAudioWindow = new AddAudioWindow("");
            addAudioWindow.Owner = this;
            addAudioWindow.Show();
        }
        public static MainWindow getInstance()
        {
            return instance;
        }
        /// <summary>
        /// Rebuilds the shown list: first all built-in items, then the user entries from
        /// user-config.json. If the file is missing, it is first created holding the cleared list's
        /// JSON.
        /// </summary>
        public void updateAudioList()
        {
            audioList.Clear();
            userConfig.Clear();
            foreach (AudioItem audioItem in audioItems)
            {
                audioList.Add(audioItem);
            }
            // When the file is missing, an empty JSON array is written so that the read below
            // always finds a file.
            if (!File.Exists(".\\user-config.json"))
            {
                using (FileStream fileStream = File.OpenWrite(".\\user-config.json"))
                {
                    using (StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        Console.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(userConfig));
                        streamWriter.Write(Newtonsoft.Json.JsonConvert.SerializeObject(userConfig));
                    }
                }
            }
            string json = "";
            using (FileStream fileStream = File.OpenRead(".\\user-config.json"))
            {
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    json = streamReader.ReadToEnd();
                }
            }
            // When the JSON cannot be parsed, the file is deleted and userConfig stays the cleared
            // list. Only built-in items are then shown, and the next call recreates the file.
            try
            {
                userConfig = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AudioItem>>(json);
            }
            catch(Exception e)
            {
                logger.Error(e);
                if (File.Exists(".\\user-config.json"))
                {
                    File.Delete(".\\user-config.json");
                }
            }
            foreach (AudioItem configItem in userConfig)
            {
                audioList.Add(configItem);
            }
        }

        /// <summary>
        /// Opens the edit window for a clicked label's item, looking in the built-in list first and
        /// then in the user entries. Items whose editable flag is false are ignored.
        /// </summary>
        private void editAudioItem(object sender, MouseButtonEventArgs e)
        {
            Label label = (Label)sender;
            AudioItem audioItem = audioItems.Where(item => item.index == label.Uid).FirstOrDefault();
            if (audioItem == null)
            {
                audioItem = userConfig.Where(item => item.index == label.Uid).FirstOrDefault();
            }
            if (!audioItem.editable)
            {
                return;
            }
            AddAudioWindow addAudioWindow = new AddAudioWindow(label.Uid);
            addAudioWindow.Owner = this;
            addAudioWindow.Show();
        }
    }
}
