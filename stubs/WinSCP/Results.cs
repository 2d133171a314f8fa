// Replaces the WinSCP .NET library, which no registry serves here: what Session's operations
// return and report. The work is handed to SSH.NET by Session.
using System;
using System.Collections.Generic;

namespace WinSCP
{
    /// <summary>
    /// The outcome of a file operation: a failure is reported here instead of thrown.
    /// </summary>
    public class TransferOperationResult
    {
        public List<Exception> Failures { get; } = new List<Exception>();
        public bool IsSuccess
        {
            get { return Failures.Count == 0; }
        }
    }

    public class RemoteExecutionResult
    {
        public int ExitCode { get; set; }
    }

    public class FailedEventArgs : EventArgs
    {
        private readonly Exception error;
        public FailedEventArgs(Exception error)
        {
            this.error = error;
        }
        public override string ToString()
        {
            return error.ToString();
        }
    }

    public class FileTransferProgressEventArgs : EventArgs
    {
        public FileTransferProgressEventArgs(double fileProgress)
        {
            FileProgress = fileProgress;
        }
        /// <summary>
        /// The part of the file copied so far, from 0 to 1.
        /// </summary>
        public double FileProgress { get; }
        /// <summary>
        /// Set by a handler to end the transfer, which then fails.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
