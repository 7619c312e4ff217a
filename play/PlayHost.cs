/*
 * Plays the game from typed lines: Run takes the first word as the command and hands the rest of
 * the line to a handler. Each handler checks its input against the scene and throws CommandError
 * on failure. Run prints that error with a "!" and keeps the loop going, while any other exception
 * passes out of Run. Actions that change the game run inside EngineHost.Run and are followed by
 * one EngineHost.Frame, so their effects have shown by the next "show". Show gathers a text view
 * of what is active: panels, texts, the pyramid table, sounds and effects, the two tween samples,
 * and the last frame's GUI.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: typed commands stand for the player's clicks and key presses, and show prints
/// what the screen would show. A bad command says why and the game goes on.
/// </summary>
public static class PlayHost
{
    public const string Help = "commands: press Type.Method [arg] | press <object> | type Type.field text | click <object> | " +
                               "drop <card> <trigger> | wait <seconds> | gui <button text> | show | quit";

    /// <summary>Runs one command line; false when the player quits.</summary>
    public static bool Run(string line)
    {
        // Splits off only the command word and keeps the rest whole. A blank line gives no words
        // and is ignored, and Run returns true.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string rest = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "quit": return false;
                case "show": Console.WriteLine(Show()); break;
                case "wait": Wait(rest); break;
                case "press": Press(rest); break;
                case "type": TypeInto(rest); break;
                case "click": Click(rest); break;
                case "drop": Drop(rest); break;
                case "gui": PressGui(rest); break;
                default: Say("unknown command '" + words[0] + "'. " + Help); break;
            }
        }
        catch (CommandError e)
        {
            Say(e.Message);
        }
        return true;
    }

    /// <summary>
    /// This is the only exception type Run catches.
    /// </summary>
    class CommandError : Exception { public CommandError(string m) : base(m) { } }

    static void Say(string message) { Console.WriteLine("! " + message); }

    static void PressGui(string text)
    {
        // Looks at the GUI of the last frame drawn. The press is stored, and the next frame's
        // GUILayout.Button call with the same text returns true once.
        if (!GUILayout.Screen.Contains("button: " + text)) throw new CommandError("no GUI button '" + text + "' on the screen");
        GUILayout.Press(text);
        EngineHost.Frame();
    }

    static void Wait(string rest)
    {
        if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
            throw new CommandError("wait takes a number of seconds, e.g. wait 2");
        // Turns seconds into whole frames at the fixed deltaTime of 1/30: "wait 2" runs 60 frames,
        // "wait 0" runs none. The invariant culture means "1.5" is read with a dot.
        EngineHost.Frames((int)Math.Round(seconds / Time.deltaTime));
    }

    static GameObject Object(string name)
    {
        GameObject g = EngineHost.FindObject(name);
        if (g == null) throw new CommandError("there is no object '" + name + "' in the scene");
        return g;
    }

    /// <summary>
    /// Matches on the type's short name and returns the first active match. If the only matches are
    /// inactive, it names the object so the player knows it is hidden.
    /// </summary>
    static Component ActiveComponent(string typeName)
    {
        foreach (Component c in EngineHost.FindAll<Component>(false))
            if (c.GetType().Name == typeName) return c;
        foreach (Component c in EngineHost.FindAll<Component>(true))
            if (c.GetType().Name == typeName) throw new CommandError(typeName + " is on '" + c.name + "', which is not showing");
        throw new CommandError("no " + typeName + " in the scene");
    }

    static void Press(string rest)
    {
        if (rest.Length == 0) throw new CommandError("press what? e.g. press SceneController.StartQuickGameHard, or press <object>");
        // Only the first space splits, so "press Deck.SetDealCards 1" gives the method and one
        // argument.
        string[] parts = rest.Split(' ', 2);
        int dot = parts[0].IndexOf('.');
        if (dot < 0)
        {
            // With no dot, the whole rest is the object's name, so a name with spaces still works.
            // The object must have a Button and be active in the hierarchy.
            GameObject g = Object(rest);
            Button button = g.GetComponent<Button>();
            if (button == null) throw new CommandError("'" + rest + "' is not a button");
            if (!g.activeInHierarchy) throw new CommandError("'" + rest + "' is not showing");
            EngineHost.Run(() => button.onClick.Invoke());
            EngineHost.Frame();
            return;
        }
        Component target = ActiveComponent(parts[0].Substring(0, dot));
        string methodName = parts[0].Substring(dot + 1);
        MethodInfo method = null;
        foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
            if (m.Name == methodName && m.GetParameters().Length == (parts.Length > 1 ? 1 : 0)) method = m;
        if (method == null)
            throw new CommandError(target.GetType().Name + " has no button method '" + methodName + "'" + (parts.Length > 1 ? " that takes an argument" : ""));
        object[] args = null;
        if (parts.Length > 1)
        {
            // The typed text is converted to the parameter's type, so "1" becomes an int for
            // SetDealCards. Any conversion failure becomes a CommandError.
            try { args = new[] { Convert.ChangeType(parts[1], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) }; }
            catch (Exception) { throw new CommandError("'" + parts[1] + "' is not a " + method.GetParameters()[0].ParameterType.Name); }
        }
        EngineHost.Run(() => method.Invoke(target, args));
        EngineHost.Frame();
    }

    static void TypeInto(string rest)
    {
        string[] parts = rest.Split(' ', 2);
        int dot = parts[0].IndexOf('.');
        if (dot < 0) throw new CommandError("type Type.field text, e.g. type SceneController.EmailAddress me@example.org");
        Component owner = ActiveComponent(parts[0].Substring(0, dot));
        // Private fields count too, but the field's declared type must be exactly InputField.
        FieldInfo f = owner.GetType().GetField(parts[0].Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (f == null || f.FieldType != typeof(InputField)) throw new CommandError(owner.GetType().Name + " has no input field '" + parts[0].Substring(dot + 1) + "'");
        InputField field = (InputField)f.GetValue(owner);
        if (!field.gameObject.activeInHierarchy) throw new CommandError("'" + field.name + "' is not showing");
        // With no text after the field name the input is emptied.
        field.text = parts.Length > 1 ? parts[1] : "";
        EngineHost.Frame();
    }

    static void Click(string rest)
    {
        GameObject g = Object(rest);
        // The object must be active in the hierarchy; EngineHost.Click then does the click.
        if (!g.activeInHierarchy) throw new CommandError("'" + rest + "' is not showing");
        EngineHost.Click(g);
    }

    static void Drop(string rest)
    {
        string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length != 2) throw new CommandError("drop <card> <trigger>, e.g. drop OuijaCard Yes");
        GameObject card = Object(parts[0]);
        GameObject trigger = Object(parts[1]);
        if (!card.activeInHierarchy || !trigger.activeInHierarchy) throw new CommandError("both must be showing");
        Collider collider = card.GetComponent<Collider>();
        if (collider == null) throw new CommandError("'" + parts[0] + "' has no collider");
        // Moves the card onto the trigger and then sends OnTriggerEnter with the card's collider,
        // in place of a physics contact. "drop OuijaCard Yes" reaches the YesNoCol on Yes.
        card.transform.position = trigger.transform.position;
        EngineHost.Run(() => trigger.SendMessage("OnTriggerEnter", collider));
        EngineHost.Frame();
    }

    // ---- show
    public static string Show()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "== screen at {0:F1} s", Time.time));
        List<string> panels = new List<string>();
        foreach (GameObject g in EngineHost.Objects)
            if (g.activeInHierarchy && (GameScene.Panels.Contains(g) || GameScene.Panels.Contains(EngineHost.SourceOf(g)))) panels.Add(g.name);
        if (panels.Count > 0) sb.AppendLine("panels: " + string.Join(", ", panels));
        foreach (Component c in EngineHost.FindAll<Component>(false))
        {
            // Only TextMeshPro, Text and InputField components print; line breaks show as " / ".
            string text = c is TextMeshProUGUI tmp ? tmp.text : c is Text t ? t.text : c is InputField i ? i.text : null;
            if (text != null) sb.AppendLine("  " + c.name + (c is InputField ? " [input]" : "") + ": " + text.Replace("\n", " / "));
        }
        // The samples scene has no Rules, so the table is skipped there.
        Rules rules = UnityEngine.Object.FindObjectOfType<Rules>();
        if (rules != null) ShowTable(sb, rules);
        List<string> playing = new List<string>();
        foreach (AudioSource a in EngineHost.FindAll<AudioSource>(false)) if (a.isPlaying) playing.Add(a.name);
        foreach (ParticleSystem p in EngineHost.FindAll<ParticleSystem>(false)) if (p.isPlaying) playing.Add(p.name);
        if (playing.Count > 0) sb.AppendLine("playing: " + string.Join(", ", playing));
        foreach (MonoBehaviour m in EngineHost.FindAll<MonoBehaviour>(false))
            if (m is MoveSample || m is RotateSample)
                sb.AppendLine("  " + m.name + ": position " + m.transform.position + ", rotation " + m.transform.eulerAngles);
        foreach (string item in GUILayout.Screen) sb.AppendLine("  gui " + item.Replace("\n", " / "));
        return sb.ToString().TrimEnd();
    }

    static void ShowTable(StringBuilder sb, Rules rules)
    {
        Pyramid pyramid = rules.GetComponent<Pyramid>();
        Deck deck = rules.GetComponent<Deck>();
        // The held card lives in the private selectedCard1 field and is read by reflection.
        GameObject held = (GameObject)typeof(Rules).GetField("selectedCard1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rules);
        sb.AppendLine("table (* free, + held, ^ under the pointer):");
        for (int row = 0; row < 7; row++)
        {
            List<string> cells = new List<string>();
            for (int p = 0; p <= row; p++)
            {
                // Uses the same triangular indexing as Pyramid: row 2, place 1 is index 4. Each
                // row is indented by (6 - row) * 3 spaces, so the apex sits 18 spaces in and the
                // bottom row not at all.
                GameObject card = pyramid.cards[row * (row + 1) / 2 + p];
                cells.Add(card == null ? "--" : CardText(card, pyramid.IsFree(card), held));
            }
            sb.AppendLine("  " + new string(' ', (6 - row) * 3) + string.Join(" ", cells));
        }
        sb.Append("  draw pile: " + deck.pile.Count + " cards; waste: ");
        if (deck.waste.Count == 0) sb.AppendLine("empty");
        else
        {
            List<string> waste = new List<string>();
            // The waste is printed bottom first, so the last card shown is the only one
            // Deck.IsFree reports as free.
            foreach (GameObject card in deck.waste) waste.Add(CardText(card, deck.IsFree(card), held));
            sb.AppendLine(string.Join(" ", waste) + " (top last)");
        }
        List<string> shown = new List<string>(), inUse = new List<string>(), changed = new List<string>();
        foreach (TrumpedUp t in rules.trumpedUps) if (t.gameObject.activeInHierarchy) shown.Add(t.name + " (rank " + t.Rank + ")");
        // An index counts as in use when either Tcards or Tmagic is set for it.
        for (int i = 0; i < rules.Tcards.Length; i++) if (rules.Tcards[i] || rules.Tmagic[i]) inUse.Add(i.ToString());
        foreach (Card c in EngineHost.FindAll<Card>(false))
            if (c.rank != NaturalRank(c.name)) changed.Add(c.name + " is " + c.rank);
        sb.AppendLine("  trump shown: " + (shown.Count == 0 ? "none" : string.Join(", ", shown)) +
                      "; trumps in use: " + (inUse.Count == 0 ? "none" : string.Join(", ", inUse)) +
                      (changed.Count == 0 ? "" : "; ranks changed: " + string.Join(", ", changed)));
    }

    static string CardText(GameObject card, bool free, GameObject held)
    {
        Card c = card.GetComponent<Card>();
        // Marks are added in the order free, held, under the pointer, so a free, held seven of
        // hearts reads "7h(7)*+".
        return card.name + "(" + c.rank + ")" + (free ? "*" : "") + (card == held ? "+" : "") + (card == EngineHost.Pointer ? "^" : "");
    }

    static int NaturalRank(string name)
    {
        // Drops the suit letter and looks the rest up in Ranks: "10h" gives 10 and "Qs" gives 12.
        // A name whose prefix is not a rank gives 0.
        return Array.IndexOf(GameScene.Ranks, name.Substring(0, name.Length - 1)) + 1;
    }
}
