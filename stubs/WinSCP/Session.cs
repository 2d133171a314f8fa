// Replaces the WinSCP .NET library, which no registry serves here: a session to one host that
// hands the work to SSH.NET, an SFTP channel for files and an SSH channel for commands.
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.IO;
using System.Linq;

namespace WinSCP
{
    public class Session
    {
        private const int ChunkSize = 32 * 1024;
        private static readonly object logLock = new object();
        private SftpClient sftp;
        private SshClient ssh;

        public event EventHandler<FailedEventArgs> Failed;
        public event EventHandler<FileTransferProgressEventArgs> FileTransferProgress;

        /// <summary>
        /// When set, a line for each operation and failure is appended to this file.
        /// </summary>
        public string SessionLogPath { get; set; }
        public bool Opened { get; private set; }

        /// <summary>
        /// Connects both channels within the options' Timeout; throws when either cannot connect.
        /// </summary>
        public void Open(SessionOptions sessionOptions)
        {
            Log("Open " + sessionOptions.UserName + "@" + sessionOptions.HostName);
            try
            {
                // Unlike WinSCP, which throws when a session that is already open is opened again,
                // nothing here checks Opened, so a second Open replaces both clients without
                // disposing of the earlier ones.
                sftp = new SftpClient(Connection(sessionOptions));
                ssh = new SshClient(Connection(sessionOptions));
                sftp.HostKeyReceived += (sender, e) => e.CanTrust = Trusted(sessionOptions, e);
                ssh.HostKeyReceived += (sender, e) => e.CanTrust = Trusted(sessionOptions, e);
                sftp.Connect();
                ssh.Connect();
                Opened = true;
            }
            catch (Exception e)
            {
                Fail(e);
                Close();
                throw;
            }
        }

        public void Close()
        {
            Log("Close");
            Opened = false;
            if (sftp != null)
            {
                sftp.Dispose();
                sftp = null;
            }
            if (ssh != null)
            {
                ssh.Dispose();
                ssh = null;
            }
        }

        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            return Run("Get " + remotePath + " to " + localPath, () =>
            {
                // Only the single file at remotePath is copied, to exactly localPath, and options
                // is ignored. WinSCP also takes file masks and directories, and a local target
                // that ends in a separator.
                using (FileStream local = File.Create(localPath))
                {
                    sftp.DownloadFile(remotePath, local);
                }
                if (remove)
                {
                    sftp.DeleteFile(remotePath);
                }
            });
        }

        /// <summary>
        /// Copies in chunks, raising FileTransferProgress on the caller's thread after each one.
        /// </summary>
        public TransferOperationResult PutFiles(string localPath, string remotePath, bool remove, TransferOptions options)
        {
            return Run("Put " + localPath + " to " + remotePath, () =>
            {
                using (FileStream local = File.OpenRead(localPath))
                using (Stream remote = sftp.Create(remotePath))
                {
                    byte[] buffer = new byte[ChunkSize];
                    int read;
                    while ((read = local.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        remote.Write(buffer, 0, read);
                        FileTransferProgressEventArgs progress = new FileTransferProgressEventArgs((double)local.Position / local.Length);
                        FileTransferProgress?.Invoke(this, progress);
                        if (progress.Cancel)
                        {
                            throw new OperationCanceledException("Transfer of " + localPath + " cancelled");
                        }
                    }
                }
                if (remove)
                {
                    File.Delete(localPath);
                }
            });
        }

        public TransferOperationResult RemoveFiles(string path)
        {
            // Deletes one file only, whereas WinSCP's RemoveFiles also takes masks and removes
            // directories.
            return Run("Remove " + path, () => sftp.DeleteFile(path));
        }

        public RemoteExecutionResult ExecuteCommand(string command)
        {
            Log("Execute " + command);
            using (SshCommand executed = ssh.RunCommand(command))
            {
                RemoteExecutionResult result = new RemoteExecutionResult { ExitCode = executed.ExitStatus ?? -1 };
                if (result.ExitCode != 0)
                {
                    Fail(new Exception(command + " exited with " + result.ExitCode + ": " + executed.Error));
                }
                return result;
            }
        }

        /// <summary>
        /// When the host key is checked, only keys of the type that the fingerprint names are asked for.
        /// </summary>
        private static ConnectionInfo Connection(SessionOptions options)
        {
            ConnectionInfo connection = new ConnectionInfo(options.HostName, options.UserName, new PasswordAuthenticationMethod(options.UserName, options.Password))
            {
                Timeout = options.Timeout
            };
            string[] words = (options.SshHostKeyFingerprint ?? "").Trim().Split(' ');
            if (!options.GiveUpSecurityAndAcceptAnySshHostKey && words.Length > 1)
            {
                foreach (string algorithm in connection.HostKeyAlgorithms.Keys.ToList())
                {
                    if (!algorithm.StartsWith(words[0]) && !(words[0] == "ssh-rsa" && algorithm.StartsWith("rsa-sha2")))
                    {
                        connection.HostKeyAlgorithms.Remove(algorithm);
                    }
                }
            }
            return connection;
        }

        private static bool Trusted(SessionOptions options, HostKeyEventArgs key)
        {
            if (options.GiveUpSecurityAndAcceptAnySshHostKey)
            {
                return true;
            }
            string fingerprint = (options.SshHostKeyFingerprint ?? "").Trim();
            fingerprint = fingerprint.Substring(fingerprint.LastIndexOf(' ') + 1);
            return string.Equals(fingerprint, key.FingerPrintMD5, StringComparison.OrdinalIgnoreCase)
                || fingerprint.TrimEnd('=') == key.FingerPrintSHA256;
        }

        private TransferOperationResult Run(string operation, Action action)
        {
            Log(operation);
            TransferOperationResult result = new TransferOperationResult();
            try
            {
                // Called before Open, the action throws a NullReferenceException, which is
                // recorded as a failure in the result. WinSCP instead throws
                // InvalidOperationException because the session is not opened.
                action();
            }
            catch (Exception e)
            {
                result.Failures.Add(e);
                Fail(e);
            }
            return result;
        }

        private void Fail(Exception e)
        {
            Log("Failed: " + e.Message);
            Failed?.Invoke(this, new FailedEventArgs(e));
        }

        private void Log(string line)
        {
            if (string.IsNullOrEmpty(SessionLogPath))
            {
                return;
            }
            lock (logLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(SessionLogPath)));
                File.AppendAllText(SessionLogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
            }
        }
    }
}
