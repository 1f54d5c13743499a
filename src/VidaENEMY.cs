using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boss health: once below 1 it shows Goal, plays the death animation, stops MetalgearenemyIA and
/// removes this object.
/// </summary>
public class VidaENEMY : MonoBehaviour
{
    public RectTransform barravida;
    public float vida = 40;
    public float vidamax = 40;

    public Animator anim;
    public GameObject mg;
    public GameObject Goal;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float anchuravida = vida / vidamax;//barra de vida
        barravida.GetComponent<RectTransform>().localScale = new Vector3(anchuravida, 1, 1);
        if (vida < 1)
        {
            Goal.SetActive(true);
            anim.SetTrigger("die");
            mg.GetComponent<MetalgearenemyIA>().enabled = false;
            // Destroying this object stops the check, so the death sequence runs only once.
            Destroy(this.gameObject);
           
        }

    }
}
