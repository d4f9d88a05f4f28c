// The start: it does the Unity engine's part, as README.md says.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Spel
{
    /// <summary>
    /// Maps a button name to its action and, for buttons inside a menu panel, the canvas that must
    /// be enabled for a press to count. It is emptied on every level load, and a second Koppel for
    /// a name replaces the first.
    /// </summary>
    static readonly Dictionary<string, (Action actie, Canvas canvas)> knoppen = new();
    /// <summary>
    /// The loaded level's menu script; Stap finds its Button fields by name and lists its enabled
    /// Behaviour fields.
    /// </summary>
    public static MonoBehaviour menu;

    public static void Main()
    {
        var gestopt = false;
        // Application.Quit raises this, so the loop ends after printing the result of the line
        // that quit.
        Application.quitting += () => gestopt = true;
        LaadLevel(0);
        string regel;
        while (!gestopt && (regel = Console.ReadLine()) != null)
        {
            Console.WriteLine(Stap(regel));
        }
    }

    public static List<T> Alle<T>() where T : Component => GameObject.alleInLevel.Select(obj => obj.GetComponent<T>()).Where(c => c != null).ToList();

    public static void LaadLevel(int level)
    {
        // Clears the pending load first, so a load requested in one step is not repeated on the
        // next.
        Application.teLaden = null;
        Application.loadedLevel = level;
        GameObject.alleInLevel.Clear();
        knoppen.Clear();
        if (level == 0)
        {
            var start = Maak<Startmenu>("startmenu");
            menu = start;
            Koppel("startKnop", start.SpelVormenJa);
            Koppel("stopKnop", start.SpelStoppen);
            Koppel("vrijOefenenKnop", start.SpelVormenTijdJa);
            Koppel("dagKnop", start.StartSpelOefeningDag);
            Koppel("nachtKnop", start.StartSpelOefeningNacht);
        }
        else
        {
            var spel = Maak<Spelmenu>("spelmenu");
            menu = spel;
            Koppel("spelHervatten", spel.NeeMenuDruk, spel.spelMenu);
            Koppel("spelHerstarten", () => spel.HerstartSpel(level), spel.spelMenu);
            Koppel("spelStoppen", spel.SpelStoppen, spel.spelMenu);
            Koppel("uitleg", spel.JaUitlegDruk, spel.spelMenu);
            Koppel("begrepen", spel.JaMenuDruk, spel.uitlegScroll);
            Maak<Puntentelling>("score");
            var glas = Maak<Glasstuk>("glas");
            glas.magnitudeCol = 10;
            glas.transform.position = new Vector3(0, 2, 10);
            glas.transform.localScale = new Vector3(2, 3, 0.1f);
            Maak<Audiohit>("klank").magnitudeCol = 5;
            // The projectile and broken-glass objects made by Maak only serve as originals for
            // Instantiate; out of the level, they get no Start or Update and Alle skips them, so
            // only the copies show up.
            GameObject.alleInLevel.Remove(spel.projectiel.gameObject);
            GameObject.alleInLevel.Remove(glas.brokenObject.gameObject);
        }
        // Start is sent only once every script has its fields filled; the list is copied because
        // Start may create objects.
        GameObject.alleInLevel.ToList().ForEach(obj => obj.SendMessage("Start"));
    }

    // Puts the script on an object of its own and fills its fields, as the scene does.
    static T Maak<T>(string naam) where T : MonoBehaviour
    {
        var script = new GameObject(naam).AddComponent<T>();
        // Only public fields are filled: each component field gets a new object named after the
        // field, which joins the level too, and a Transform field takes that object's own
        // transform.
        foreach (var veld in typeof(T).GetFields())
        {
            if (veld.FieldType == typeof(AudioClip))
            {
                veld.SetValue(script, new AudioClip());
            }
            else if (typeof(Component).IsAssignableFrom(veld.FieldType))
            {
                var obj = new GameObject(veld.Name);
                veld.SetValue(script, veld.FieldType == typeof(Transform) ? obj.transform : obj.AddComponent(veld.FieldType));
            }
        }
        return script;
    }

    static void Koppel(string knop, Action actie, Canvas canvas = null) => knoppen[knop] = (actie, canvas);

    public static string Stap(string regel)
    {
        // Sounds count as playing only in the step that started them.
        Alle<AudioSource>().ForEach(bron => bron.isPlaying = false);
        var woorden = regel.Split(' ');
        // Input holds only this step's click or Escape; any other line clears both.
        Input.linksOmlaag = regel == "klik";
        Input.toetsOmhoog = regel == "esc" ? KeyCode.Escape : null;
        switch (woorden[0])
        {
            case "klik" or "esc" when woorden.Length == 1:
                break;
            // A name that is not a Button field of the menu makes the line unknown.
            case "knop" when woorden.Length == 2 && menu.GetType().GetField(woorden[1])?.GetValue(menu) is Button knop:
                // The action runs only if the button is enabled and bound, and its canvas is
                // absent or enabled; otherwise the step still runs a frame.
                if (knop.enabled && knoppen.TryGetValue(woorden[1], out var koppeling) && koppeling.canvas?.enabled != false)
                {
                    koppeling.actie();
                }
                break;
            case "valt" when woorden.Length == 2 && Alle<Puntentelling>().FirstOrDefault() is Puntentelling score:
                // "valt boom" sends a new object tagged boom, which stays in the level.
                score.gameObject.SendMessage("OnTriggerEnter", new GameObject(woorden[1]) { tag = woorden[1] }.AddComponent<Collider>());
                break;
            // "raak glas 30" hits the first object named glas with relative velocity (0, 0, 30),
            // magnitude 30.
            case "raak" when woorden.Length == 3 && GameObject.alleInLevel.Find(obj => obj.name == woorden[1]) is GameObject doel && int.TryParse(woorden[2], out var snelheid):
                doel.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, snelheid) });
                break;
            default:
                // Unknown lines return before Update, so no frame passes.
                return "onbekend: " + regel;
        }
        GameObject.alleInLevel.ToList().ForEach(obj => obj.SendMessage("Update"));
        // A load requested during Update happens only after every object's Update.
        if (Application.teLaden is int level)
        {
            LaadLevel(level);
        }
        var aan = menu.GetType().GetFields().Where(v => v.GetValue(menu) is Behaviour { enabled: true } and not AudioSource);
        // Instantiate names a copy after its original plus (Clone), so this finds the broken
        // glass.
        var stuk = GameObject.alleInLevel.Find(obj => obj.name == "brokenObject(Clone)")?.transform;
        return $"level {Application.loadedLevel}, tijd {Time.timeScale}, cursor {(Cursor.visible ? "aan" : "uit")} | aan: {string.Join(" ", aan.Select(v => v.Name))}"
            + string.Concat(Alle<Text>().Where(t => t.text != null).Select(t => " | " + t.text))
            + string.Concat(Alle<AudioSource>().Where(bron => bron.isPlaying).Select(bron => " | geluid " + bron.gameObject.name))
            + string.Concat(Alle<Rigidbody>().Select(pijl => " | pijl " + pijl.velocity))
            + (menu is Startmenu ? "" : stuk == null ? " | glas heel" : $" | glas stuk, stuk op {stuk.position} schaal {stuk.localScale}");
    }
}
