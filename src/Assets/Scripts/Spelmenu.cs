/*
 * Runs the in-game pause menu and the player's shooting. Start hides both canvases and unpauses.
 * Escape opens the menu and pauses through Time.timeScale, and the public handlers switch between
 * the menu, an explanation panel and resuming, or load another scene. While the menu canvas is
 * hidden, each left click launches a projectile, counts the shot and plays a firing sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spelmenu : MonoBehaviour
{
    public Canvas spelMenu;
    public Canvas uitlegScroll;
    public Button spelHervatten;
    public Button spelHerstarten;
    public Button spelStoppen;
    public Button uitleg;
    public Button begrepen;
    /// <summary>
    /// Shots fired in this level, reset to 0 in Start and shown in aantalScheutenTekst.
    /// </summary>
    private int aantalScheuten;
    public Text aantalScheutenTekst;
    public Rigidbody projectiel;
    public Transform vertrekpunt;
    public Transform mikpunt;
    private Rigidbody clone;
    public int snelheidPijl = 35;
    public AudioSource lossenSchot;
    public AudioClip lossenSchotclip;

    // Use this for initialization
    void Start()
    {
        spelMenu = spelMenu.GetComponent<Canvas>();
        uitlegScroll = uitlegScroll.GetComponent<Canvas>();
        spelHervatten = spelHervatten.GetComponent<Button>();
        spelHerstarten = spelHerstarten.GetComponent<Button>();
        spelStoppen = spelStoppen.GetComponent<Button>();
        uitleg = uitleg.GetComponent<Button>();
        spelMenu.enabled = false;
        uitlegScroll.enabled = false;
        // Time.timeScale is global and survives scene loads, so a level reloaded from the paused
        // menu would otherwise stay frozen at 0.
        Time.timeScale = 1;
        Cursor.visible = false;
        aantalScheuten = 0;
        aantalScheutenTekst.text = "Schoten: " + aantalScheuten.ToString();
    }

    /// <summary>
    /// Opens the menu as Escape does, but with the uitleg button disabled.
    /// </summary>
    public void JaMenuDruk()
    {
        spelMenu.enabled = true;
        spelHervatten.enabled = true;
        spelHerstarten.enabled = true;
        spelStoppen.enabled = true;
        uitleg.enabled = false;
        uitlegScroll.enabled = false;
        Time.timeScale = 0;
        Cursor.visible = true;
    }

    /// <summary>
    /// Resume: hides every menu part and restores timeScale 1; the hidden canvas also lets Update
    /// fire again.
    /// </summary>
    public void NeeMenuDruk()
    {
        spelMenu.enabled = false;
        spelHervatten.enabled = false;
        spelHerstarten.enabled = false;
        spelStoppen.enabled = false;
        uitleg.enabled = false;
        uitlegScroll.enabled = false;
        Time.timeScale = 1;
        Cursor.visible = false;
    }

    public void SpelStoppen()
    {
        Application.LoadLevel(0);
    }

    /// <summary>
    /// WelkLvLaden is a build scene index; passing the current level's index restarts it.
    /// </summary>
    public void HerstartSpel(int WelkLvLaden)
    {
        Application.LoadLevel(WelkLvLaden);
    }

    /// <summary>
    /// Shows the explanation over the menu without touching timeScale, so the game stays paused
    /// when this is opened from the menu.
    /// </summary>
    public void JaUitlegDruk()
    {
        spelMenu.enabled = true;
        uitlegScroll.enabled = true;
        spelHervatten.enabled = false;
        spelHerstarten.enabled = false;
        spelStoppen.enabled = false;
        uitleg.enabled = false;
        begrepen.enabled = true;
        Cursor.visible = true;
    }

    void Update()
    {

        // Only the menu canvas flag blocks shooting, not timeScale.
        if (spelMenu.enabled == false && Input.GetMouseButtonDown(0))
        {
            clone = Instantiate(projectiel, vertrekpunt.position, vertrekpunt.rotation) as Rigidbody;
            // Velocity is along the start point's up axis; with the default snelheidPijl of 35
            // that is 35 units per second.
            clone.velocity = vertrekpunt.transform.up * snelheidPijl;
            // Each clone is removed 7 seconds after firing, so projectiles do not pile up.
            Destroy(clone.gameObject, 7);
            aantalScheuten++;
            aantalScheutenTekst.text = "Schoten: " + aantalScheuten.ToString();
            lossenSchot.Play();
        }

        // Reacts on key release; each Escape reopens the menu and pauses, and it never toggles the
        // menu closed.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            spelMenu.enabled = true;
            spelHervatten.enabled = true;
            spelHerstarten.enabled = true;
            spelStoppen.enabled = true;
            uitleg.enabled = true;
            uitlegScroll.enabled = false;
            Time.timeScale = 0;
            Cursor.visible = true;
        }


    }
}
