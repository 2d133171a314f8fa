// Stand-in for the robot maker's SDK, which is not to be had. It finds no robots on the network:
// the robots online are read from GALILEO_SERVERS, a list of ID@ip separated by ';', and a
// robot's speech is written to the console.
using SharpGalileo.models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharpGalileo
{
    public class GalileoSDK
    {
        private string connectedID;
        private Action<GALILEO_RETURN_CODE, string> onDisconnect;

        /// <summary>
        /// Read afresh on each call, so a robot added or taken away shows at the next call.
        /// </summary>
        public List<ServerInfo> GetServersOnline()
        {
            string servers = Environment.GetEnvironmentVariable("GALILEO_SERVERS") ?? "";
            return servers.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(server => server.Trim().Split('@'))
                .Select(parts => new ServerInfo { ID = parts[0], ip = parts.Length > 1 ? parts[1] : "" })
                .ToList();
        }

        /// <summary>
        /// Without a network there is nothing to wait or retry for, so autoConnect and timeout
        /// change nothing.
        /// </summary>
        public GALILEO_RETURN_CODE Connect(string targetID, bool autoConnect, int timeout,
            Action<GALILEO_RETURN_CODE, string> onConnect, Action<GALILEO_RETURN_CODE, string> onDisconnect)
        {
            if (connectedID != null && connectedID == targetID)
            {
                return GALILEO_RETURN_CODE.ALREADY_CONNECTED;
            }
            if (!GetServersOnline().Any(server => server.ID == targetID))
            {
                return GALILEO_RETURN_CODE.NOT_FOUND;
            }
            connectedID = targetID;
            this.onDisconnect = onDisconnect;
            onConnect?.Invoke(GALILEO_RETURN_CODE.OK, targetID);
            return GALILEO_RETURN_CODE.OK;
        }

        public void Disconnect()
        {
            if (connectedID == null)
            {
                return;
            }
            string id = connectedID;
            connectedID = null;
            onDisconnect?.Invoke(GALILEO_RETURN_CODE.OK, id);
        }

        public GALILEO_RETURN_CODE SendAudio(string text)
        {
            if (connectedID == null)
            {
                return GALILEO_RETURN_CODE.NOT_CONNECTED;
            }
            Console.WriteLine(connectedID + ": " + text);
            return GALILEO_RETURN_CODE.OK;
        }
    }
}
