/*
 * Keeps a score on a UI Text and adds points when tagged objects enter this trigger collider; the
 * higher-value tags also play applause through geklap.
 */
using UnityEngine;
using UnityEngine.UI;

public class Puntentelling : MonoBehaviour
{
    /// <summary>
    /// Set to 0 in Start; only OnTriggerEnter changes it afterwards.
    /// </summary>
    private int currentscore;
    public Text aanduidingScore;
    public AudioSource geklap;
    public AudioClip geklapclip;

    // Use this for initialization
    void Start()
    {
        currentscore = 0;
        aanduidingScore.text = "Score: " + currentscore.ToString() + " Punten";
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each if tests a separate tag, and a GameObject has only one tag, so at most one branch runs
    /// per entry. Points are kleine 1, kalle 2, zijde 3, hoge 4; for example, kleine then hoge
    /// shows "Score: 5 Punten".
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("kleine"))
        {
            currentscore++;
            aanduidingScore.text = "Score: " + currentscore.ToString() + " Punten";
        }

        // Only the 2-, 3- and 4-point hits play the applause, never the 1-point kleine hit.
        if (other.gameObject.CompareTag("kalle"))
        {
            currentscore = currentscore + 2;
            aanduidingScore.text = "Score: " + currentscore.ToString() + " Punten";
            geklap.Play();
        }

        if (other.gameObject.CompareTag("zijde"))
        {
            currentscore = currentscore + 3;
            aanduidingScore.text = "Score: " + currentscore.ToString() + " Punten";
            geklap.Play();
        }

        if (other.gameObject.CompareTag("hoge"))
        {
            currentscore = currentscore + 4;
            aanduidingScore.text = "Score: " + currentscore.ToString() + " Punten";
            geklap.Play();
        }

    }
}
