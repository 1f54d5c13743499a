using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// vida is static, so every instance and other scripts such as francotiradorprimera share one
/// health value.
/// </summary>
public class Vida : MonoBehaviour
{
    public RectTransform barravida;
    public static float vida = 40;
    public float vidamax = 40;

    public GameObject player;
    public GameObject manager;

    public AudioClip Vidasound;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Example: vida 20 over vidamax 40 scales the bar to 0.5 wide.
        float anchuravida = vida / vidamax;//barra de vida
        barravida.GetComponent<RectTransform>().localScale = new Vector3(anchuravida, 1, 1);
        // Below 1 counts as dead; item 3 with a charge left restores full health and spends one
        // balasrecamara.
        if (vida < 1)//si se ve en negro la pantalla
        {
            if (manager.GetComponent<MENU>().item == 3)//si llevas racion
            {
                if (textobalas_RATION.balasrecamara > 0)//y llevas balas
                {
                    AudioSource.PlayClipAtPoint(Vidasound, player.transform.position);
                    vida = 40;
                    textobalas_RATION.balasrecamara--;
                }
                else//si llevas racion vacia
                {
                    player.GetComponent<ControlenC>().die = true;
                }
            }
            else//si no llevas nada
            {
                player.GetComponent<ControlenC>().die = true;
            }
        }
    }

}
