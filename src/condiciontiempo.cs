using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Countdown of tiempoespera seconds; once at zero it stops the player, silences the music,
/// pauses the touch controls and shows GameOver.
/// </summary>
public class condiciontiempo : MonoBehaviour
{
    public float tiempo;

    public GameObject Alarmamanager;
    public GameObject GameOver;
    public GameObject DETENTE;

    public GameObject player;
    public GameObject Musicas;
    public GameObject manager;
    public GameObject enemies;

    public float tiempoespera = 60;
    float maxtiempo = 2;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Format "#" drops decimals, so 59.6 shows as "60" and a value under 0.5 shows an empty
        // number.
        GetComponent<Text>().text = "Time Left: " + tiempoespera.ToString("#") + " sec";
        tiempoespera = Mathf.Max(tiempoespera - Time.deltaTime, 0);
        if (tiempoespera <= 0)
        {
            player.GetComponent<ControlenC>().stop = true;
            Musicas.SetActive(false);
            DETENTE.GetComponent<lavariableDETENTE>().detente = true;
            GameOver.SetActive(true);
            manager.SetActive(false);
            // tiempo counts the time since the countdown ran out; past maxtiempo the player and
            // enemies are hidden.
            tiempo += Time.deltaTime;
            if (tiempo > maxtiempo)
            {
                player.SetActive(false);
                enemies.SetActive(false);
            }
        }
    }
}
