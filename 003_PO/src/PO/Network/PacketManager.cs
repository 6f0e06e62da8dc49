/*
 * Keeps one record per RmiID so that a request can be resent, and reports when every outstanding
 * request has been answered. Send stores the caller's request action and runs it at once with the
 * index kept for that id. Recv stores the index from a response and marks the id as answered.
 * SendRemainPackets reruns every unanswered action and registers a callback. Recv runs that
 * callback once nothing is pending. All state is static and shared. When Main.PlayWithoutServer is
 * set, nothing is tracked.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using Shared;

namespace PO.Network
{
    public class PacketManager
    {
        /// <summary>
        /// Per-id record: Index is the value taken from the last response, and a non-null
        /// RequestAction means a request is still waiting for its response.
        /// </summary>
        public class Info
        {
            public uint Index;
            public System.Action<uint> RequestAction;
        }

        /// <summary>
        /// Entries are never removed one at a time; only Clear empties the table.
        /// </summary>
        static Dictionary<RmiID, Info> _packetInfoDictionary = new Dictionary<RmiID, Info>(Comparer.RmiIDComparer.Instance);
        /// <summary>
        /// Set by SendRemainPackets, and run then nulled by Recv, so it fires at most once per
        /// registration.
        /// </summary>
        static System.Action _actionAllRemainPacketResRecved = null;

        /// <summary>
        /// Each Info is reset before the table is dropped, so a reference to it held elsewhere no
        /// longer carries a pending action.
        /// </summary>
        public static void Clear()
        {
            Dictionary<RmiID, Info>.Enumerator it = _packetInfoDictionary.GetEnumerator();
            while (it.MoveNext())
            {
                Info info = it.Current.Value;
                info.Index = 0;
                info.RequestAction = null;
            }
            _packetInfoDictionary.Clear();
        }

        public static void Send(RmiID rmiId, Action<uint> reqAction)
        {
            // Offline mode runs the action with index 0 and records nothing, so Recv and
            // SendRemainPackets have nothing to wait for.
            if (PO.Main.PlayWithoutServer)
            {
                reqAction(0);
                return;
            }

            Info info = null;
            // Sending the same id again replaces the pending action but keeps the index from the
            // last response.
            if (_packetInfoDictionary.ContainsKey(rmiId))
            {
                info = _packetInfoDictionary[rmiId];
                info.RequestAction = reqAction;
            }
            else
            {
                info = new Info();
                info.Index = 0;
                info.RequestAction = reqAction;
                _packetInfoDictionary.Add(rmiId, info);
            }

            // On the first send of an id this passes 0.
            reqAction(info.Index);
        }

        public static void Recv(RmiID rmiId, uint index)
        {
            if (PO.Main.PlayWithoutServer)
                return;

            // A response for an id that was never sent is logged and ignored.
            if (!_packetInfoDictionary.ContainsKey(rmiId))
            {
                Logger.error("보내지도 않은 패킷의 RES 를 받을수 없을텐데...{0} - {1}", rmiId.ToString(), index);
                return;
            }

            Info info = _packetInfoDictionary[rmiId];
            info.Index = index;
            info.RequestAction = null;

            // If any id is still unanswered, this returns early and the completion callback stays
            // registered.
            Dictionary<RmiID, Info>.Enumerator it = _packetInfoDictionary.GetEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.Value.RequestAction != null)
                    return;
            }

            if (_actionAllRemainPacketResRecved != null)
            {
                _actionAllRemainPacketResRecved();
                _actionAllRemainPacketResRecved = null;
            }
        }

        /// <summary>
        /// The callback is fired only from Recv, so if nothing is pending it waits for the next
        /// Recv.
        /// </summary>
        public static void SendRemainPackets(System.Action allPacketResReceived)
        {
            _actionAllRemainPacketResRecved = allPacketResReceived;

            Dictionary<RmiID, Info>.Enumerator it = _packetInfoDictionary.GetEnumerator();
            while (it.MoveNext())
            {
                Info info = it.Current.Value;
                if (info.RequestAction != null)
                    info.RequestAction(info.Index);
            }
        }
    }
}
