/*
 * Controls a boss on a NavMeshAgent that heads for target every frame. Public methods set speed
 * and sliding, fire projectiles and teleport. Apart from SONIDODISPARO, which DisparoPistola
 * calls, none of these methods, MENOSVIDA, lookatplayer or the sound helpers are called from this
 * class. Player hits only set Animator triggers or agent speed, and vida drops only through
 * MENOSVIDA. When vida reaches 0 or less, objetoactivar is activated and the boss is destroyed.
 */
using UnityEngine;

public class NavmeshBOSS : MonoBehaviour {
    public float patrolSpeed;
    public float angularSpeed = 50f;
    /// <summary>
    /// Starts at 40. MENOSVIDA removes 3 per call, so the 14th call takes vida to -2 and Update
    /// ends the fight.
    /// </summary>
    public float vida = 40;
    public Transform target;
    private NavMeshAgent nav;
    public Rigidbody projectile;
    public Rigidbody projectile2;
    public Transform pos_bala;
    public Transform pos_bala2;
    public Animator anim;
    public bool lookat;
    public bool mecaigo;
    public GameObject objetoactivar;
    public Transform teletransport1;
    public Transform teletransport2;
    public Transform teletransport3;
    public Transform teletransport4;
    public bool camina;
    public AudioClip sonidopistola;
    public AudioClip sonidohitme;
    public AudioClip sonidohitme2;
    public AudioClip sonidogolpe;
    public AudioClip sonidoviento;
    public void caetrue()
    {
        mecaigo = true;
    }
    public void caefalse()
    {
        mecaigo = false;
    }
    /// <summary>
    /// CAMINA and CORRE end the slide and head for target at speed 1 or 3. Velocidadvariable does
    /// the same with any given speed.
    /// </summary>
    public void CAMINA()
    {
        mecaigo = false;
        nav.destination = target.position;
        nav.speed = 1f;
    }
    public void CORRE()
    {
        mecaigo = false;
        nav.destination = target.position;
        nav.speed = 3f;
    }
    /// <summary>
    /// Plays the shot sound and spawns projectile at pos_bala, moving 20 units per second along
    /// pos_bala's forward. The 2 and 3 variants fire projectile2 from pos_bala or pos_bala2 without
    /// a sound.
    /// </summary>
    public void DisparoPistola()
    {
        SONIDODISPARO();
        Rigidbody instantiatedProjectile = Instantiate(projectile, pos_bala.transform.position, pos_bala.transform.rotation);
        instantiatedProjectile.velocity = pos_bala.transform.TransformDirection(Vector3.forward * 20);
    }
    public void DisparoPistola2()
    {
        Rigidbody instantiatedProjectile = Instantiate(projectile2, pos_bala.transform.position, pos_bala.transform.rotation);
        instantiatedProjectile.velocity = pos_bala.transform.TransformDirection(Vector3.forward * 20);
    }
    public void DisparoPistola3()
    {
        Rigidbody instantiatedProjectile = Instantiate(projectile2, pos_bala2.transform.position, pos_bala2.transform.rotation);
        instantiatedProjectile.velocity = pos_bala2.transform.TransformDirection(Vector3.forward * 20);
    }
    public void hitme () {
		nav.speed = 0;
		anim.SetTrigger ("hitme1");
	}
    void lookatplayer()
    {
        transform.LookAt(new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z));
    }
    void MENOSVIDA()
    {
        vida -= 3;
    }
	/// <summary>
	/// A bullet fires the parabala trigger and turns the boss fully toward target. A punch sets
	/// agent speed to -1. A roll fires hitme2 only while vida is above 0. None of these lower vida.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.transform.tag == "balaplayer") {
			anim.SetTrigger ("parabala");
			transform.LookAt (target.transform.position);
		}
		if (col.transform.tag == "balaplayerpunch") {
			nav.speed= -1;
		}
        if (col.transform.tag == "rodarplayer" && vida > 0) {
            anim.SetTrigger ("hitme2");
            transform.LookAt (target.transform.position);
		}
	}
	// Use this for initialization
	void Start () {
        nav = GetComponent<NavMeshAgent>();
        nav.speed = 1f;
  
    }
    // Update is called once per frame
    void Update () {
        // The destination is refreshed every frame, so the boss keeps tracking target even while
        // sliding back at 2 units per second under mecaigo.
        nav.destination = target.position;
       
            if (mecaigo == true)
            {
                transform.position -= transform.forward * 2f * Time.deltaTime ;
            }
           
        
        if (vida <= 0)
        {
            objetoactivar.SetActive(true);
            Destroy(this.gameObject);
		}
	}
    public void Velocidadvariable(float velvar)
    {
        mecaigo = false;
        nav.destination = target.position;
        nav.speed = velvar;
    }
    /// <summary>
    /// The argument is replaced by Random.Range(1, 5), which yields 1 to 4 with equal odds and
    /// picks one of the four teleport points.
    /// </summary>
    public void teletransportar(int posicionrandom)
    {
         posicionrandom = Random.Range(1, 5);
        if (posicionrandom == 1)
        {
            transform.position = teletransport1.position;
        }
        if (posicionrandom == 2)
        {
            transform.position = teletransport2.position;
        }
        if (posicionrandom == 3)
        {
            transform.position = teletransport3.position;
        }
        if (posicionrandom == 4)
        {
            transform.position = teletransport4.position;
        }
    }
    /// <summary>
    /// Each sound helper plays one clip on this object's AudioSource at a fixed volume, then sets
    /// its pitch to 1.
    /// </summary>
    void SONIDODISPARO()
    {
        GetComponent<AudioSource>().PlayOneShot (sonidopistola, 0.2f);
        GetComponent<AudioSource>().pitch = 1;
    }
    void SONIDOhitme2()
    {
        GetComponent<AudioSource>().PlayOneShot (sonidohitme2, 0.3f);
        GetComponent<AudioSource>().pitch = 1;
    }
    void SONIDOhitme1()
    {
        GetComponent<AudioSource>().PlayOneShot (sonidohitme, 0.3f);
        GetComponent<AudioSource>().pitch = 1;
    }
    void SONIDOgolpe()
    {
        GetComponent<AudioSource>().PlayOneShot (sonidogolpe, 0.2f);
        GetComponent<AudioSource>().pitch = 1;
    }
}
