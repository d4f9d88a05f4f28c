/*
 * Drives the level scripts through Spel's text steps and checks the state they leave. Each test
 * loads a level, either with Laad or through Spel.Main, and feeds lines such as "knop ...", "esc",
 * "klik", "valt ..." and "raak ... n" to Spel.Stap. A level load clears the level's objects and
 * button bindings, so every test starts from its own level.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the engine's state is static.
public class SpelTests
{
    /// <summary>
    /// Each step's output is discarded; tests check fields instead.
    /// </summary>
    static void Stap(params string[] regels) => Array.ForEach(regels, regel => Spel.Stap(regel));

    static T Laad<T>(int level) where T : Component
    {
        Spel.LaadLevel(level);
        // Single throws unless the level has exactly one script of T.
        return Spel.Alle<T>().Single();
    }

    [Fact]
    public void StartmenuKiestSpelvormEnDagOfNacht()
    {
        var start = Laad<Startmenu>(0);
        Assert.StartsWith("onbekend", Spel.Stap("knop boom"));
        // The assertion expects vrijOefenenKnop on and dagKnop off after these two presses.
        Stap("knop dagKnop", "knop startKnop");
        Assert.True(start.vrijOefenenKnop.enabled && !start.dagKnop.enabled);
        Stap("knop vrijOefenenKnop", "knop dagKnop");
        Assert.Equal(1, Application.loadedLevel);
        Laad<Startmenu>(0);
        Stap("knop startKnop", "knop vrijOefenenKnop", "knop nachtKnop");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void StopknopBeeindigtHetSpel()
    {
        var uitvoer = new StringWriter();
        // Main reads these lines as its input; the test expects stopKnop to end the loop, so the
        // second line's output never appears.
        Console.SetIn(new StringReader("knop stopKnop\nknop startKnop\n"));
        Console.SetOut(uitvoer);
        Spel.Main();
        Assert.DoesNotContain("vrijOefenenKnop", uitvoer.ToString());
    }

    [Fact]
    public void KlikSchietAlleenMetHetMenuDicht()
    {
        var spel = Laad<Spelmenu>(1);
        // Exactly one projectile is expected, from the click after the menu is closed.
        Stap("esc", "klik", "knop spelHervatten", "klik");
        Assert.Equal(new Vector3(0, 35, 0), Spel.Alle<Rigidbody>().Single().velocity);
        Assert.Equal("Schoten: 1", spel.aantalScheutenTekst.text);
        Assert.True(spel.lossenSchot.isPlaying);
    }

    [Fact]
    public void EscapeOpentHetPauzemenuMetUitleg()
    {
        var spel = Laad<Spelmenu>(2);
        Stap("knop uitleg");
        Assert.False(spel.spelMenu.enabled);
        Stap("esc");
        Assert.True(spel.spelMenu.enabled && Cursor.visible && Time.timeScale == 0);
        Stap("knop uitleg");
        Assert.True(spel.uitlegScroll.enabled);
        Stap("knop begrepen");
        Assert.True(spel.spelHervatten.enabled && !spel.uitlegScroll.enabled);
        Stap("knop spelHervatten");
        Assert.False(spel.spelMenu.enabled || Cursor.visible || Time.timeScale == 0);
    }

    [Fact]
    public void HerstartLaadtHetLevelOpnieuwEnStoppenHetStartmenu()
    {
        var spel = Laad<Spelmenu>(2);
        Stap("knop spelHerstarten");
        Assert.Same(spel, Spel.menu);
        // Stap runs this action only while the spelMenu canvas is enabled; the assertions expect
        // the first press to do nothing and the press after esc to reload the level.
        Stap("esc", "knop spelHerstarten");
        Assert.NotSame(spel, Spel.menu);
        Assert.Equal(2, Application.loadedLevel);
        Stap("esc", "knop spelStoppen");
        Assert.IsType<Startmenu>(Spel.menu);
    }

    [Fact]
    public void PuntentellingTeltPerTag()
    {
        var score = Laad<Puntentelling>(1);
        Stap("valt kleine");
        Assert.False(score.geklap.isPlaying);
        Stap("valt kalle", "valt zijde", "valt hoge");
        Assert.True(score.geklap.isPlaying);
        Stap("valt boom");
        // Expects this total after the five falling objects.
        Assert.Equal("Score: 10 Punten", score.aanduidingScore.text);
    }

    [Fact]
    public void GlasBreektBijEenHardeTreffer()
    {
        var glas = Laad<Glasstuk>(1);
        // LaadLevel sets the pane's threshold to 10, so speed 3 leaves it whole and speed 30
        // breaks it.
        Stap("raak glas 3");
        Assert.Single(Spel.Alle<Glasstuk>());
        Stap("raak glas 30");
        Assert.Empty(Spel.Alle<Glasstuk>());
        var stuk = GameObject.alleInLevel.Single(obj => obj.name == "brokenObject(Clone)").transform;
        // The broken copy takes the pane's position and scale.
        Assert.Equal((glas.transform.position, glas.transform.localScale), (stuk.position, stuk.localScale));
        Assert.True(glas.glasStuk.isPlaying);
    }

    [Fact]
    public void KlankAlleenBijEenHardeTreffer()
    {
        var klank = Laad<Audiohit>(1);
        // Audiohit's threshold is 5, so only the hit at speed 30 plays the sound.
        Stap("raak klank 3");
        Assert.False(klank.Geluid.isPlaying);
        Stap("raak klank 30");
        Assert.True(klank.Geluid.isPlaying);
    }
}
