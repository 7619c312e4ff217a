// Stand-ins for Firebase: FirebaseApp (the SDK's start-up; its check answers Available) and
// Firebase.Auth (the sign-in service) are plain stand-ins. Firebase.Database is a small working
// replacement of the realtime database, held in memory for the run: references, ordered queries,
// value listeners (their events reach the game at a later frame) and transactions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableDisabled, UnavailableInvalid, UnavilableMissing, UnavailablePermission, UnavailableUpdaterequired, UnavailableUpdating, UnavailableOther }

    public class AppOptions
    {
        public Uri DatabaseUrl { get; set; }
    }

    public class FirebaseApp
    {
        static FirebaseApp instance;
        public static FirebaseApp DefaultInstance { get { return instance ?? (instance = new FirebaseApp()); } }
        public AppOptions Options { get; } = new AppOptions();
        /// <summary>
        /// The check always answers Available, whereas the real SDK reports whether the device's
        /// required services are present and usable.
        /// </summary>
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync() { return Task.FromResult(DependencyStatus.Available); }
    }
}

namespace Firebase.Unity.Editor
{
    public static class FirebaseEditorExtensions
    {
        public static void SetEditorDatabaseUrl(this FirebaseApp app, string url) { app.Options.DatabaseUrl = new Uri(url); }
        public static void SetEditorDatabaseUrl(this FirebaseApp app, Uri url) { app.Options.DatabaseUrl = url; }
    }
}

namespace Firebase.Auth
{
    public class FirebaseUser
    {
        public string Email { get; internal set; }
    }

    /// <summary>Plain stand-in of the sign-in service: every sign-up and sign-in is answered at once.</summary>
    public class FirebaseAuth
    {
        static readonly FirebaseAuth instance = new FirebaseAuth();
        public static FirebaseAuth DefaultInstance { get { return instance; } }
        public FirebaseUser CurrentUser { get; private set; }

        public Task<FirebaseUser> CreateUserWithEmailAndPasswordAsync(string email, string password) { return SignIn(email); }
        public Task<FirebaseUser> SignInWithEmailAndPasswordAsync(string email, string password) { return SignIn(email); }

        /// <summary>
        /// The password is ignored, so every sign-in succeeds and a sign-up succeeds even for an
        /// email already used, unlike Firebase Authentication, which fails on a wrong password or
        /// an existing account.
        /// </summary>
        Task<FirebaseUser> SignIn(string email)
        {
            CurrentUser = new FirebaseUser { Email = email };
            return Task.FromResult(CurrentUser);
        }
    }
}

namespace Firebase.Database
{
    public class DatabaseError
    {
        public string Message { get; internal set; }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public DatabaseError DatabaseError { get; internal set; }
        public DataSnapshot Snapshot { get; internal set; }
    }

    public class DataSnapshot
    {
        readonly object data;
        readonly string orderBy;
        public string Key { get; }

        internal DataSnapshot(string key, object data, string orderBy) { Key = key; this.data = data; this.orderBy = orderBy; }

        public object Value { get { return FirebaseDatabase.Export(data); } }
        public long ChildrenCount { get { return data is Dictionary<string, object> d ? d.Count : 0; } }

        public IEnumerable<DataSnapshot> Children
        {
            get
            {
                if (!(data is Dictionary<string, object> d)) return new DataSnapshot[0];
                IEnumerable<KeyValuePair<string, object>> kids = d.OrderBy(k => k.Key, Comparer<string>.Create(FirebaseDatabase.CompareKeys));
                if (orderBy != null) kids = kids.OrderBy(k => (k.Value as Dictionary<string, object>)?.GetValueOrDefault(orderBy), Comparer<object>.Create(FirebaseDatabase.CompareValues));
                return kids.Select(k => new DataSnapshot(k.Key, k.Value, null)).ToList();
            }
        }

        public DataSnapshot Child(string path)
        {
            return new DataSnapshot(path.Split('/').Last(), FirebaseDatabase.At(data, path.Split('/')), null);
        }
    }

    public class MutableData
    {
        public object Value { get; set; }
        public long ChildrenCount
        {
            get { return Value is IDictionary<string, object> d ? d.Count : Value is List<object> l ? l.Count : 0; }
        }
    }

    public class TransactionResult
    {
        internal bool success;
        internal MutableData data;
        public static TransactionResult Success(MutableData resultData) { return new TransactionResult { success = true, data = resultData }; }
        public static TransactionResult Abort() { return new TransactionResult(); }
    }

    public class Query
    {
        internal readonly FirebaseDatabase db;
        internal readonly string[] path;
        internal readonly string orderBy;

        internal Query(FirebaseDatabase db, string[] path, string orderBy) { this.db = db; this.path = path; this.orderBy = orderBy; }

        public Query OrderByChild(string childKey) { return new Query(db, path, childKey); }

        /// <summary>Fires once with the current value, then after each change at or under this path.</summary>
        public event EventHandler<ValueChangedEventArgs> ValueChanged
        {
            add { db.listeners.Add(new Listener { query = this, handler = value }); db.Notify(this, value); }
            // Removing a handler drops it from every query it was added to, not just from this one
            // as in the real client.
            remove { db.listeners.RemoveAll(l => l.handler == value); }
        }
    }

    public class DatabaseReference : Query
    {
        internal DatabaseReference(FirebaseDatabase db, string[] path) : base(db, path, null) { }

        public string Key { get { return path.Length == 0 ? null : path.Last(); } }

        public Task<DataSnapshot> RunTransaction(Func<MutableData, TransactionResult> transaction)
        {
            MutableData current = new MutableData { Value = FirebaseDatabase.Export(FirebaseDatabase.At(db.root, path)) };
            // The handler runs once, on the stored value, and the task completes at once, whereas
            // the real client may first call it with a cached or null value and run it again after
            // the server's answer.
            TransactionResult result = transaction(current);
            if (result != null && result.success)
            {
                db.Write(path, FirebaseDatabase.Import(result.data.Value));
            }
            return Task.FromResult(new DataSnapshot(Key, FirebaseDatabase.At(db.root, path), null));
        }
    }

    internal class Listener
    {
        public Query query;
        public EventHandler<ValueChangedEventArgs> handler;
    }

    public class FirebaseDatabase
    {
        static FirebaseDatabase instance;
        static FirebaseDatabase() { EngineHost.Resetting += () => instance = null; }
        public static FirebaseDatabase DefaultInstance { get { return instance ?? (instance = new FirebaseDatabase()); } }

        internal Dictionary<string, object> root = new Dictionary<string, object>();
        internal readonly List<Listener> listeners = new List<Listener>();

        public DatabaseReference GetReference(string path)
        {
            return new DatabaseReference(this, path.Split('/', StringSplitOptions.RemoveEmptyEntries));
        }

        internal void Write(string[] path, object value)
        {
            Dictionary<string, object> node = root;
            for (int i = 0; i < path.Length - 1; i++)
            {
                if (!(node.TryGetValue(path[i], out object next) && next is Dictionary<string, object> d))
                {
                    d = new Dictionary<string, object>();
                    node[path[i]] = d;
                }
                node = d;
            }
            if (path.Length == 0) root = value as Dictionary<string, object> ?? new Dictionary<string, object>();
            else if (value == null) node.Remove(path.Last());
            else node[path.Last()] = value;
            foreach (Listener l in listeners.ToList())
            {
                int n = Math.Min(l.query.path.Length, path.Length);
                if (l.query.path.Take(n).SequenceEqual(path.Take(n))) Notify(l.query, l.handler);
            }
        }

        /// <summary>The snapshot is taken now; the event reaches the game at the next frame.</summary>
        internal void Notify(Query q, EventHandler<ValueChangedEventArgs> handler)
        {
            object data = Import(Export(At(root, q.path)));
            ValueChangedEventArgs e = new ValueChangedEventArgs { Snapshot = new DataSnapshot(q.path.LastOrDefault(), data, q.orderBy) };
            EngineHost.Post(() => handler(q, e));
        }

        internal static object At(object node, IEnumerable<string> path)
        {
            foreach (string key in path)
            {
                if (node is Dictionary<string, object> d && d.TryGetValue(key, out object next)) node = next;
                else return null;
            }
            return node;
        }

        /// <summary>Stored form: maps only (a list becomes keys 0..n-1), whole numbers as long.</summary>
        internal static object Import(object value)
        {
            switch (value)
            {
                case null: return null;
                case string s: return s;
                case bool b: return b;
                case int or long or short or byte or uint: return Convert.ToInt64(value);
                case float or double or decimal: return Convert.ToDouble(value);
                case System.Collections.IDictionary map:
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    foreach (System.Collections.DictionaryEntry e in map) { object v = Import(e.Value); if (v != null) d[e.Key.ToString()] = v; }
                    return d.Count == 0 ? null : d;
                case System.Collections.IList list:
                    Dictionary<string, object> byIndex = new Dictionary<string, object>();
                    for (int i = 0; i < list.Count; i++) { object v = Import(list[i]); if (v != null) byIndex[i.ToString()] = v; }
                    return byIndex.Count == 0 ? null : byIndex;
                default: return value.ToString();
            }
        }

        /// <summary>As the server returns it: a map keyed 0..n-1 comes back as a list.</summary>
        internal static object Export(object stored)
        {
            if (!(stored is Dictionary<string, object> d)) return stored;
            bool isList = d.Count > 0 && d.Keys.All(k => int.TryParse(k, out int i) && i >= 0 && i < d.Count * 2);
            if (isList)
            {
                int max = d.Keys.Max(k => int.Parse(k));
                List<object> list = new List<object>();
                for (int i = 0; i <= max; i++) list.Add(d.TryGetValue(i.ToString(), out object v) ? Export(v) : null);
                return list;
            }
            return d.ToDictionary(k => k.Key, k => Export(k.Value));
        }

        internal static int CompareKeys(string a, string b)
        {
            bool an = long.TryParse(a, out long x), bn = long.TryParse(b, out long y);
            if (an && bn) return x.CompareTo(y);
            if (an != bn) return an ? -1 : 1;
            return string.CompareOrdinal(a, b);
        }

        internal static int CompareValues(object a, object b)
        {
            int Rank(object v) { return v == null ? 0 : v is bool ? 1 : v is long || v is double ? 2 : v is string ? 3 : 4; }
            int ra = Rank(a), rb = Rank(b);
            if (ra != rb) return ra.CompareTo(rb);
            if (ra == 2) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            if (ra == 1) return ((bool)a).CompareTo((bool)b);
            if (ra == 3) return string.CompareOrdinal((string)a, (string)b);
            return 0;
        }
    }
}
