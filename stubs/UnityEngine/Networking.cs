// Stand-in for UnityEngine.Networking and .Match (UNet's game server and matchmaker), in this
// process with no traffic off it. The matchmaker keeps the matches made in this run; [Command] and
// [ClientRpc] calls reach SendToLaterFrame through the weaver stand-in (stubs/Weaver) and run at
// the next frame on the same object.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SyncVarAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ClientRpcAttribute : Attribute { }

    public class NetworkBehaviour : MonoBehaviour
    {
        public bool isLocalPlayer { get; internal set; }

        /// <summary>Where the weaver sends a [Command] or [ClientRpc] call: it runs at the next frame.</summary>
        public static void SendToLaterFrame(NetworkBehaviour target, string method, object[] args)
        {
            EngineHost.Post(() =>
            {
                if (target == null) return;
                MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m.Invoke(target, args);
            });
        }
    }

    public delegate void BasicResponseDelegate(bool success, string extendedInfo);
    public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager singleton;
        public GameObject playerPrefab;
        public NetworkMatch matchMaker;
        public MatchInfo matchInfo;
        readonly List<GameObject> spawned = new List<GameObject>();

        void Awake() { singleton = this; }

        public void StartMatchMaker() { matchMaker = new NetworkMatch(); }

        public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
        {
            if (success) StartAs(matchInfo, "host");
        }

        public virtual void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo)
        {
            if (success) StartAs(matchInfo, "client");
            else Debug.Log("Failed to join match: " + extendedInfo);
        }

        public virtual void OnDropConnection(bool success, string extendedInfo) { }

        void StartAs(MatchInfo info, string role)
        {
            matchInfo = info;
            Debug.Log("Network " + role + " started for match " + (ulong)info.networkId);
            GameObject player = Instantiate(playerPrefab);
            // Each NetworkBehaviour on the new player is made local at once in this stub, while in
            // UNet the player object is spawned through a server connection and only the owning
            // client's copy is local.
            foreach (NetworkBehaviour b in player.GetComponents<NetworkBehaviour>()) b.isLocalPlayer = true;
            spawned.Add(player);
        }

        public void StopHost()
        {
            foreach (GameObject g in spawned) Destroy(g);
            spawned.Clear();
            matchInfo = null;
        }
    }
}

namespace UnityEngine.Networking.Types
{
    public enum NetworkID : ulong { Invalid = ulong.MaxValue }
    public enum NodeID : ushort { Invalid = 0 }
}

namespace UnityEngine.Networking.Match
{
    public class MatchInfoSnapshot
    {
        public NetworkID networkId;
        public string name;
        public int currentSize;
        public int maxSize;
    }

    public class MatchInfo
    {
        public NetworkID networkId;
        public NodeID nodeId;
    }

    /// <summary>The matchmaker: its answers come back at the next frame, as a server's would.</summary>
    public class NetworkMatch
    {
        static readonly List<MatchInfoSnapshot> matches = new List<MatchInfoSnapshot>();
        static ulong nextId = 1;
        static NetworkMatch() { EngineHost.Resetting += () => { matches.Clear(); nextId = 1; }; }

        /// <summary>The matches made in this run, as another device sees them.</summary>
        public static IReadOnlyList<MatchInfoSnapshot> Matches { get { return matches; } }

        /// <summary>
        /// The advertise flag, password, client addresses, Elo score and request domain are ignored
        /// here, so any listed match can be joined without its password, unlike the UNet
        /// matchmaker.
        /// </summary>
        public void CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress,
            string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
        {
            MatchInfoSnapshot m = new MatchInfoSnapshot { networkId = (NetworkID)nextId++, name = matchName ?? "", currentSize = 1, maxSize = (int)matchSize };
            matches.Add(m);
            EngineHost.Post(() => callback(true, "", new MatchInfo { networkId = m.networkId, nodeId = (NodeID)1 }));
        }

        /// <summary>
        /// The private-match filter, Elo target and request domain are ignored in this stub.
        /// </summary>
        public void ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults,
            int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
        {
            List<MatchInfoSnapshot> page = new List<MatchInfoSnapshot>();
            foreach (MatchInfoSnapshot m in matches)
                if (m.name.Contains(matchNameFilter ?? "")) page.Add(new MatchInfoSnapshot { networkId = m.networkId, name = m.name, currentSize = m.currentSize, maxSize = m.maxSize });
            int start = startPageNumber * resultPageSize;
            page = page.GetRange(Math.Min(start, page.Count), Math.Max(0, Math.Min(resultPageSize, page.Count - start)));
            EngineHost.Post(() => callback(true, "", page));
        }

        public void JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress,
            int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
        {
            MatchInfoSnapshot m = matches.Find(x => x.networkId == netId);
            if (m == null || m.currentSize >= m.maxSize)
            {
                EngineHost.Post(() => callback(false, m == null ? "no such match" : "match is full", null));
                return;
            }
            m.currentSize++;
            ushort node = (ushort)m.currentSize;
            EngineHost.Post(() => callback(true, "", new MatchInfo { networkId = netId, nodeId = (NodeID)node }));
        }

        public void DropConnection(NetworkID netId, NodeID dropNodeId, int requestDomain, BasicResponseDelegate callback)
        {
            MatchInfoSnapshot m = matches.Find(x => x.networkId == netId);
            // dropNodeId is ignored: each call lowers the match's count by one, and the match is
            // removed once the count reaches zero.
            if (m != null && --m.currentSize <= 0) matches.Remove(m);
            EngineHost.Post(() => callback(m != null, m == null ? "no such match" : ""));
        }
    }
}
