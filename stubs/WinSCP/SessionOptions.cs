// Replaces the WinSCP .NET library, which no registry serves here: the options that MainWindow
// sets. The work is handed to SSH.NET by Session.
using System;

namespace WinSCP
{
    public enum Protocol
    {
        Sftp
    }

    /// <summary>
    /// SFTP copies bytes as they are, so Binary is the only mode.
    /// </summary>
    public enum TransferMode
    {
        Binary
    }

    public class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
    }

    public class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool GiveUpSecurityAndAcceptAnySshHostKey { get; set; }
        /// <summary>
        /// "type bits fingerprint", the last word the host key's MD5 (hex with colons) or SHA-256
        /// (base64) fingerprint.
        /// </summary>
        public string SshHostKeyFingerprint { get; set; }
        public TimeSpan Timeout { get; set; }
    }
}
