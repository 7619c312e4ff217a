/*
 * Builds the whole playable scene in code by giving each script's Inspector fields real objects,
 * then adding the card table, the Ouija board, the match objects and the delivery counter, and
 * finally calls EngineHost.Load. Fill uses reflection to walk a component's fields in two passes.
 * It makes an object for each GameObject or Transform field and records it in named and Panels,
 * then gives the other fields components, shaders or arrays. parentOf decides where each new
 * object hangs. The panel it names must already be in named, so the order of the Fill calls in
 * Build matters: SceneController first, then the classes whose fields go under its panels. Objects
 * made under an asset are assets too, so prefab trees such as the cards, the room row and the net
 * player stay out of the scene.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene as the Inspector would hold it: an object per GameObject field, named
/// after the field, with the components that the code looks up on it; the panels active as at
/// launch; the card prefabs, the holders, the trump cards and the string tables.
/// </summary>
public static class GameScene
{
    /// <summary>The objects that stand for GameObject fields: the panels that show lists.</summary>
    public static readonly List<GameObject> Panels = new List<GameObject>();
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    // Panels that show at launch; every other GameObject field starts hidden.
    static readonly HashSet<string> shownAtLaunch = new HashSet<string>
    {
        "Scene1", "fortuneTeller", "TarotQueensText1", "Login", "Camera1", "leaderboard1", "TrumpDeck", "playerSpawn"
    };

    // Where a field's object goes, when not under its owner's default parent.
    static readonly Dictionary<string, string> parentOf = new Dictionary<string, string>
    {
        { "EmailAddress", "Login" }, { "Password", "Login" }, { "UserName", "Login" },
        { "RetrieveUserInput", "retrieveUsuerInput" }, { "UserNameText", "userName" },
        { "tokens2", "optionsMenu" }, { "tickets3", "optionsMenu" },
        { "tokens3", "TEpanel1" }, { "tickets4", "TEpanel1" }, { "PupText", "TEpanel2" },
        { "AdvNumberText", "TarotAdvPanel" }, { "SceneController.AdvText", "TarotAdvPanel" }, { "AdvTimeText", "TarotAdvPanel" },
        { "WinAdvText", "Tickets" }, { "LeaderBoard", "leaderboard1" }, { "LeaderBoard2", "leaderboard2" },
        { "psPlayerName", "playerStatsPanel" }, { "psUserName", "playerStatsPanel" }, { "psEscore", "playerStatsPanel" },
        { "psElevel", "playerStatsPanel" }, { "psEtickets", "playerStatsPanel" }, { "psEtokens", "playerStatsPanel" },
        { "psHscore", "playerStatsPanel" }, { "psHlevel", "playerStatsPanel" }, { "psHtickets", "playerStatsPanel" },
        { "psHtokens", "playerStatsPanel" }, { "mainScene", null }, { "Camera1", null }, { "Camera2", null },
        { "CountDown120", "mainScene" }, { "scoremultiplier", "ScoreMultiplier" }, { "winmultiplier", "WinMultiplier" },
        { "advText", "AdvText" }, { "advScoreText", "AdvText" }, { "advText2", "AdvText2" },
        { "roomNameInput", "NetOptionsPanel" }, { "GRP1", "GRules" }, { "GRP2", "GRules" }, { "GRNext", "GRules" }, { "GrBack", "GRules" }, { "CreateButton", "NetOptionsPanel" },
    };

    /// <summary>
    /// Length that Fill gives a listed array field. Any array field not listed here gets 22, and
    /// "cards" gets an empty array.
    /// </summary>
    static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
    {
        { "MiniGame", 11 }, { "MiniGameNum", 11 }, { "MiniGameText", 11 }, { "MiniGameTime", 11 }, { "minigame", 11 },
        { "elvl", 5 }, { "hlvl", 5 }, { "qbool", 5 }, { "kbool", 5 }, { "pbool", 5 }, { "fivebool", 5 }, { "acebool", 5 },
        { "cards", 0 },
    };

    /// <summary>
    /// Index r stands for rank r + 1, so "A" is 1 and "K" is 13; PlayHost.NaturalRank relies on
    /// this order to read a card's rank back from its name.
    /// </summary>
    public static readonly string[] Ranks = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };

    public static void Build()
    {
        // Panels and named are static, so without the two Clear calls a second Build would keep
        // the objects of the first scene.
        EngineHost.Reset();
        Panels.Clear();
        named.Clear();

        GameObject canvas = new GameObject("Canvas");
        GameObject sceneController = new GameObject("SceneController");
        SceneController tsc = sceneController.AddComponent<SceneController>();
        AdvController tac = sceneController.AddComponent<AdvController>();
        // SceneController's fields hang under the canvas and AdvController's under the controller
        // itself. The lookups below, from Camera1 to NetOptionsPanel, need these two calls to have
        // made the objects first.
        Fill(tsc, canvas.transform);
        Fill(tac, sceneController.transform);
        named["Camera1"].AddComponent<Camera>();
        named["Camera2"].AddComponent<Camera>();
        // Both cameras carry the tag, and Camera.main returns the first active one. Camera1 is in
        // shownAtLaunch and Camera2 is not, so Camera1 is the main camera at launch.
        named["Camera1"].tag = "MainCamera";
        named["Camera2"].tag = "MainCamera";
        named["unityads"].AddComponent<AdManager>();
        new GameObject("PurchaseManager").AddComponent<PurchaseManager>();

        // The card table.
        GameObject mainScene = named["mainScene"];
        GameObject table = Child("Rules", mainScene.transform, true);
        Rules rules = table.AddComponent<Rules>();
        table.AddComponent<Deck>();
        table.AddComponent<Pyramid>();
        CardDealer dealer = table.AddComponent<CardDealer>();
        // Rules and CardDealer are filled only after their components exist. The dealer's deckArea
        // and playingArea, used just below, come from this Fill, and Transform fields always start
        // active.
        Fill(rules, mainScene.transform);
        Fill(dealer, mainScene.transform);
        dealer.deckArea.gameObject.AddComponent<Collider>();
        dealer.deckArea.position = new Vector3(-5f, 0f, -2f);
        for (int i = 0; i < 28; i++)
        {
            // Finds the pyramid row from triangular numbers. For i = 4 the row grows to 2, because
            // 3 <= 4 < 6, and pos = 4 - 3 = 1. The 28 holders make rows 0 to 6, in the same index
            // order that Pyramid and ShowTable use.
            int row = 0;
            while ((row + 1) * (row + 2) / 2 <= i) row++;
            int pos = i - row * (row + 1) / 2;
            GameObject holder = Child("Holder" + i.ToString("00"), dealer.playingArea, true);
            holder.tag = "Holder";
            // Centres each row on x = 0 and moves 0.6 toward the viewer per row. Holder 4 (row 2,
            // pos 1) lands at x = (1 - 1) * 1.2 = 0 and z = 3 - 1.2 = 1.8.
            holder.transform.position = new Vector3((pos - row / 2f) * 1.2f, 0f, 3f - row * 0.6f);
        }
        dealer.playingCards = new List<GameObject>();
        string[] suits = { "c", "d", "h", "s" };
        Card.Suit[] suitNames = { Card.Suit.Club, Card.Suit.Diamond, Card.Suit.Heart, Card.Suit.Spade };
        for (int s = 0; s < 4; s++)
        {
            for (int r = 0; r < 13; r++)
            {
                // The asset's name is rank then suit, such as "10h" or "Qs". PlayHost parses that
                // pattern again to read a card's rank.
                GameObject prefab = EngineHost.CreateAsset(Ranks[r] + suits[s]);
                prefab.tag = "Card";
                Card card = prefab.AddComponent<Card>();
                card.rank = r + 1;
                card.suit = suitNames[s];
                // Only two ranks differ from Ranks here: r = 10 gives "P" plus the suit and r = 11
                // gives "KT" plus the suit, so the jack of hearts is "Ph".
                card.CardName = (r == 10 ? "P" : r == 11 ? "KT" : Ranks[r]) + suits[s];
                card.Magic = new bool[22];
                prefab.AddComponent<Renderer>().sharedMaterial.shader = rules.normalShader;
                prefab.AddComponent<Collider>();
                dealer.playingCards.Add(prefab);
            }
        }
        TrumpedUp[] trumps = new TrumpedUp[22];
        // Runs 23 times: Trump00 to Trump21 fill the trumps array, and the 23rd object,
        // TrumpDealCard, is left out of it with rank -1. Only Trump00 and TrumpDealCard start
        // active.
        for (int i = 0; i <= 22; i++)
        {
            GameObject card = Child(i < 22 ? "Trump" + i.ToString("00") : "TrumpDealCard", rules.TrumpDeck.transform, i == 0 || i == 22);
            card.AddComponent<Collider>();
            TrumpedUp t = card.AddComponent<TrumpedUp>();
            Fill(t, card.transform);
            t.Rank = i < 22 ? i : -1;
            t.Name = i < 22 ? "Trump " + i : "TrumpDealCard";
            for (int k = 0; k < 22; k++) t.tcards[k] = 1;
            if (i < 22) trumps[i] = t;
        }
        rules.trumpedUps = trumps;
        // Rules and SceneController get the same array object, so a change to one trump is seen by
        // both.
        tsc.trumpedUps = trumps;
        // The CountDown's own fields hang under its object, which parentOf places under mainScene.
        Fill(named["CountDown120"].AddComponent<CountDown>(), named["CountDown120"].transform);
        Child("SpawnParent", mainScene.transform, true).AddComponent<SpawnParent>();

        // The Ouija board's card and its Yes and No.
        GameObject ouijaCard = Child("OuijaCard", named["wigiBoard"].transform, true);
        ouijaCard.tag = "Card";
        ouijaCard.AddComponent<Collider>();
        GameObject yes = Child("Yes", named["wigiBoard"].transform, true);
        yes.AddComponent<Collider>();
        yes.AddComponent<YesNoCol>();
        GameObject no = Child("No", named["wigiBoard"].transform, true);
        no.AddComponent<Collider>();
        no.AddComponent<NoCol>();

        // The match: the network manager with the player prefab, hosting, the room list.
        GameObject network = new GameObject("NetworkManager");
        network.AddComponent<NetworkManager>().playerPrefab = NetPlayerPrefab();
        GameObject host = new GameObject("HostGame");
        Fill(host.AddComponent<HostGame>(), named["NetOptionsPanel"].transform);
        GameObject join = new GameObject("JoinGame");
        JoinGame joinGame = join.AddComponent<JoinGame>();
        GameObject rowPrefab = EngineHost.CreateAsset("RoomListItem");
        Button rowButton = rowPrefab.AddComponent<Button>();
        RoomListItem item = rowPrefab.AddComponent<RoomListItem>();
        // The label belongs to the asset row, so it is an asset too (see Child).
        item.roomNameText = Child("roomNameText", rowPrefab.transform, true).AddComponent<Text>();
        rowButton.onClick.AddPersistentListener(item.JoinRoom);
        // Set before Fill, so Fill sees a value and leaves the field alone instead of making an
        // empty object for it.
        Set(joinGame, "roomListItemPrefab", rowPrefab);
        Fill(joinGame, join.transform);

        // The delivery counter.
        GameObject delivery = new GameObject("WFDeliveryScore");
        delivery.AddComponent<WFDeliveryScore>();
        delivery.AddComponent<NetPlayerController>();
        delivery.AddComponent<DeliverySpawn>();
        GameObject netPlay = new GameObject("NetPlay");
        Fill(netPlay.AddComponent<NetPlay>(), netPlay.transform);
        GameObject buttons = new GameObject("ButtonController");
        Fill(buttons.AddComponent<ButtonController>(), buttons.transform);

        // Called only after every object and field has been set up.
        EngineHost.Load();
    }

    /// <summary>
    /// Builds the player asset that the network manager spawns. playerSpawn is set before Fill so
    /// Fill skips it. Fill then makes RematchButton and the other objects as assets, because their
    /// parent is one. The rematch controller gets the Button that was added just before it.
    /// </summary>
    static GameObject NetPlayerPrefab()
    {
        GameObject player = EngineHost.CreateAsset("NetPlayer");
        NetScoreController nsc = player.AddComponent<NetScoreController>();
        nsc.playerSpawn = player;
        Fill(nsc, player.transform);
        nsc.RematchButton.AddComponent<Button>();
        RematchButtonController rematch = nsc.RematchButton.AddComponent<RematchButtonController>();
        rematch.m_CdButton = nsc.RematchButton.GetComponent<Button>();
        return player;
    }

    static GameObject Child(string name, Transform parent, bool active)
    {
        // A child of an asset is made as an asset as well, so a prefab's whole tree stays out of
        // EngineHost.Objects. A null parent gives a root scene object.
        GameObject g = parent != null && IsAsset(parent.gameObject) ? EngineHost.CreateAsset(name) : new GameObject(name);
        g.SetActive(active);
        if (parent != null) g.transform.SetParent(parent);
        return g;
    }

    /// <summary>
    /// Anything not found among the scene's objects (compared by reference) counts as an asset.
    /// </summary>
    static bool IsAsset(GameObject g)
    {
        foreach (GameObject s in EngineHost.Objects) if (ReferenceEquals(s, g)) return false;
        return true;
    }

    static void Set(Component c, string field, object value)
    {
        // Reaches private fields too. A field name that the type does not declare makes GetField
        // return null, and SetValue then throws.
        c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, value);
    }

    /// <summary>Gives each Inspector field that the code uses the object, asset or table it would hold.</summary>
    static void Fill(Component owner, Transform defaultParent)
    {
        // Objects first, so that a label can go under the panel that another field names.
        for (int pass = 0; pass < 2; pass++)
        {
            // DeclaredOnly leaves out fields inherited from base classes. Pass 0 takes only
            // GameObject and Transform fields and pass 1 takes the rest, so objects exist before
            // components that parentOf hangs under them.
            foreach (FieldInfo f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Type t = f.FieldType;
                bool isObject = t == typeof(GameObject) || t == typeof(Transform);
                if ((pass == 0) != isObject) continue;
                // Only public fields, or private ones marked SerializeField, are filled, as the
                // Inspector would show them.
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                // A field that already has a value is kept, unless it is an array; arrays are
                // always replaced.
                if (f.GetValue(owner) != null && !t.IsArray) continue;
                Transform parent = defaultParent;
                // The owner-qualified key wins over the bare field name. SceneController's AdvText
                // looks up "SceneController.AdvText" and goes under TarotAdvPanel. A null entry
                // makes the object a root.
                if (parentOf.TryGetValue(owner.GetType().Name + "." + f.Name, out string p) || parentOf.TryGetValue(f.Name, out p))
                    parent = p == null ? null : named[p].transform;
                if (isObject)
                {
                    // Transform fields always start active; GameObject fields start active only if
                    // shownAtLaunch names them.
                    GameObject g = Child(f.Name, parent, t == typeof(Transform) || shownAtLaunch.Contains(f.Name));
                    if (!named.ContainsKey(f.Name)) named[f.Name] = g;
                    // Only GameObject fields count as panels, which is what PlayHost.Show lists.
                    if (t == typeof(GameObject)) Panels.Add(g);
                    f.SetValue(owner, t == typeof(GameObject) ? (object)g : g.transform);
                }
                else if (t.IsSubclassOf(typeof(Component)))
                {
                    // Each component field gets its own active child object named after the field,
                    // holding a new component of the field's type.
                    f.SetValue(owner, Child(f.Name, parent, true).AddComponent(t));
                }
                else if (t == typeof(Shader))
                {
                    f.SetValue(owner, new Shader(f.Name));
                }
                else if (t.IsArray && t != typeof(TrumpedUp[]))
                {
                    int size = arraySizes.TryGetValue(f.Name, out int n) ? n : 22;
                    Array a = Array.CreateInstance(t.GetElementType(), size);
                    if (t == typeof(string[]))
                        for (int i = 0; i < size; i++) a.SetValue(f.Name + " " + i, i);
                    f.SetValue(owner, a);
                }
            }
        }
    }
}
