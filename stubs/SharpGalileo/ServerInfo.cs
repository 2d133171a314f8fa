// Stand-in for the robot maker's SDK, which is not to be had: a robot that is online.
namespace SharpGalileo.models
{
    public class ServerInfo
    {
        public string ID { get; set; }
        /// <summary>
        /// The robot's address, where MainWindow opens SFTP.
        /// </summary>
        public string ip { get; set; }
    }
}
