/*
 * Drives the start menu as a staged reveal. Start hides the mode and day/night choices.
 * SpelVormenJa shows the two mode buttons with their post-it images and texts, and
 * SpelVormenTijdJa also shows the day and night buttons with the sun and moon images and texts.
 * Choosing day or night loads build scene 1 or 2, and the stop button quits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class Startmenu : MonoBehaviour

{
    public Button startKnop;
    public Button stopKnop;
    public Button vrijOefenenKnop;
    public Button kampioenschapKnop;
    public Button dagKnop;
    public Button nachtKnop;
    public Image postItOefening;
    public Image postItKampioenschap;
    public Image zonAfbeelding;
    public Image maanAfbeelding;
    public Text vrijOefenenTekst;
    public Text kampioenschapTekst;
    public Text dagTekst;
    public Text nachtTekst;

    // Use this for initialization
    void Start()
    {
        startKnop = startKnop.GetComponent<Button>();
        stopKnop = stopKnop.GetComponent<Button>();
        vrijOefenenKnop = vrijOefenenKnop.GetComponent<Button>();
        kampioenschapKnop = kampioenschapKnop.GetComponent<Button>();
        dagKnop = dagKnop.GetComponent<Button>();
        nachtKnop = nachtKnop.GetComponent<Button>();
        postItKampioenschap = postItKampioenschap.GetComponent<Image>();
        postItOefening = postItOefening.GetComponent<Image>();
        zonAfbeelding = zonAfbeelding.GetComponent<Image>();
        maanAfbeelding = maanAfbeelding.GetComponent<Image>();
        // Every choice element starts hidden; startKnop and stopKnop are not changed here, so they
        // keep the state the scene gives them.
        vrijOefenenKnop.enabled = false;
        kampioenschapKnop.enabled = false;
        postItOefening.enabled = false;
        postItKampioenschap.enabled = false;
        vrijOefenenKnop.enabled = false;
        vrijOefenenTekst.enabled = false;
        kampioenschapKnop.enabled = false;
        kampioenschapTekst.enabled = false;
        dagKnop.enabled = false;
        nachtKnop.enabled = false;
        zonAfbeelding.enabled = false;
        maanAfbeelding.enabled = false;
        dagTekst.enabled = false;
        nachtTekst.enabled = false;



    }

    /// <summary>
    /// Second stage: the mode choices become visible and the day/night parts are hidden explicitly,
    /// so calling this after SpelVormenTijdJa collapses the menu back.
    /// </summary>
    public void SpelVormenJa()
    {
        vrijOefenenKnop.enabled = true;
        kampioenschapKnop.enabled = true;
        postItOefening.enabled = true;
        postItKampioenschap.enabled = true;
        vrijOefenenKnop.enabled = true;
        kampioenschapKnop.enabled = true;
        vrijOefenenTekst.enabled = true;
        kampioenschapTekst.enabled = true;
        dagKnop.enabled = false;
        nachtKnop.enabled = false;
        zonAfbeelding.enabled = false;
        maanAfbeelding.enabled = false;
        dagTekst.enabled = false;
        nachtTekst.enabled = false;
    }

    /// <summary>
    /// Third stage: the same mode elements plus all six day/night elements, so it works whether or
    /// not SpelVormenJa ran first.
    /// </summary>
    public void SpelVormenTijdJa()
    {
        vrijOefenenKnop.enabled = true;
        kampioenschapKnop.enabled = true;
        postItOefening.enabled = true;
        postItKampioenschap.enabled = true;
        vrijOefenenKnop.enabled = true;
        kampioenschapKnop.enabled = true;
        vrijOefenenTekst.enabled = true;
        kampioenschapTekst.enabled = true;
        dagKnop.enabled = true;
        nachtKnop.enabled = true;
        zonAfbeelding.enabled = true;
        maanAfbeelding.enabled = true;
        dagTekst.enabled = true;
        nachtTekst.enabled = true;
    }


    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor.
    /// </summary>
    public void SpelStoppen()
    {
        Application.Quit();
    }

    /// <summary>
    /// Loads build scene 1 for day practice; the night variant below loads scene 2.
    /// </summary>
    public void StartSpelOefeningDag()
    {
        Application.LoadLevel(1);
    }

    public void StartSpelOefeningNacht()
    {
        Application.LoadLevel(2);
    }

    void Update()
    {

    }
}
