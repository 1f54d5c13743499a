/*
 * Holds the methods that the Metal Gear model's animation events call. They spawn bullets,
 * missiles, foot explosions and the final head explosion at marker transforms, and play one-shot
 * sounds through this object's AudioSource. Caminatrue sets the camina flag on the parent's
 * MetalgearenemyIA. Start and Update do nothing; all work happens when an event fires.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class metalgearevents : MonoBehaviour//MUCHOS EVENTO DE ANIMACION AQUI
{
    public GameObject mgpadre;
    public AudioClip sonidopistola;
    public Rigidbody projectile;//BALAS
    public Transform pos_bala;
    public Transform pos_bala2;
    public GameObject fuego;

    public Transform pos_MISIL;
    public Rigidbody projectileMISIL;//cohete
    public AudioClip sonidoMISIL;

    public Transform pos_pieIzq;//debajo pies metalgear
    public Transform pos_pieDer;//debajo pies metalgear
    public GameObject explosionpie;//balas que salen por debajo metalgear

    public AudioClip sonidoarrastrar;//sonido que hace los pies del metalgear al andar
    public AudioClip sonidodinosaurio;//sonido del metal gear mientras camina
    public AudioClip pasossonido;//sonido al caminar
    public AudioClip metal;//sonido al caminar
    public AudioClip metalsuave;//sonido al caminar
    public AudioClip metalcorredera;//sonido al caminar
    public AudioClip sonidoexplosion;

    public Transform cabeza;//cabeza para explosion final
    public GameObject explosion;//explosion final

    void Start()
    {
        
    }
    void Update()
    {
        
    }

    public void Caminatrue()
    {
        mgpadre.GetComponent<MetalgearenemyIA>().camina = true;//metal gear camina
    }
    public void DisparoMISIL()//misiles
    {
        // The missile gets only the marker's position and rotation; unlike the pistol bullets, no
        // velocity is set here.
        Instantiate(projectileMISIL, pos_MISIL.transform.position, pos_MISIL.transform.rotation);
    }
    public void PIEIZQ()
    {
        Instantiate(explosionpie, pos_pieIzq.transform.position, pos_pieIzq.transform.rotation);
    }
    public void PIEder()
    {
        Instantiate(explosionpie, pos_pieDer.transform.position, pos_pieDer.transform.rotation);
    }
    public void Explosioncabeza()//explosion final
    {
        Instantiate(explosion, cabeza.transform.position, cabeza.transform.rotation);
    }

    public void DisparoPistola()//disparo pistolas
    {
        SONIDODISPARO();
        // The bullet starts at pos_bala and moves at 55 units per second along the marker's
        // forward axis in world space; the fuego effect spawns at the same spot.
        Rigidbody instantiatedProjectile = Instantiate(projectile, pos_bala.transform.position, pos_bala.transform.rotation);
        instantiatedProjectile.velocity = pos_bala.transform.TransformDirection(Vector3.forward * 55);
        Instantiate(fuego, pos_bala.transform.position, pos_bala.transform.rotation);
    }
    /// <summary>
    /// Same as DisparoPistola but fired from the second marker, pos_bala2.
    /// </summary>
    public void DisparoPistola2()
    {
        SONIDODISPARO();
        Rigidbody instantiatedProjectile = Instantiate(projectile, pos_bala2.transform.position, pos_bala2.transform.rotation);
        instantiatedProjectile.velocity = pos_bala2.transform.TransformDirection(Vector3.forward * 55);
        Instantiate(fuego, pos_bala2.transform.position, pos_bala2.transform.rotation);
    }

    void SONIDODISPARO()
    {
        // Pitch is written after PlayOneShot, so this resets to 1 any random pitch left by the
        // dragging or metal sounds.
        GetComponent<AudioSource>().PlayOneShot(sonidopistola, 0.3f);
        GetComponent<AudioSource>().pitch = 1.0f;
    }
    void SONIDOMISIL()
    {
        // Quieter than the pistol, 0.1 against 0.3, and it also resets pitch to 1.
        GetComponent<AudioSource>().PlayOneShot(sonidoMISIL, 0.1f);
        GetComponent<AudioSource>().pitch = 1.0f;
    }

    void SONIDOarrastrar()
    {
        GetComponent<AudioSource>().PlayOneShot(sonidoarrastrar, 0.4f);
        // Each call leaves a random pitch from 0.7 to 1.4 on the shared AudioSource, and it stays
        // for later clips until another sound sets it.
        GetComponent<AudioSource>().pitch = Random.Range(0.7f, 1.4f);
    }

    void SONIDOpasos()
    {
        // Plays at full volume and keeps whatever pitch the previous sound left.
        GetComponent<AudioSource>().PlayOneShot(pasossonido, 1);
    }

    void SONIDOmetal()
    {
        GetComponent<AudioSource>().PlayOneShot(metal, 0.5f);
        // This is the widest pitch range of these sounds, 0.4 to 1.5.
        GetComponent<AudioSource>().pitch = Random.Range(0.4f, 1.5f);
    }
    void SONIDOmetalsuave()
    {
        GetComponent<AudioSource>().PlayOneShot(metalsuave, 0.4f);
        GetComponent<AudioSource>().pitch = Random.Range(0.9f, 1.2f);
    }

    void SONIDOmetalcorredera()
    {
        GetComponent<AudioSource>().PlayOneShot(metalcorredera, 0.4f);
        GetComponent<AudioSource>().pitch = Random.Range(0.9f, 1.2f);
    }
    void SONIDOdinosaurio()
    {
        // Like the footsteps and the explosion, this sound leaves pitch untouched.
        GetComponent<AudioSource>().PlayOneShot(sonidodinosaurio, 0.4f);
    }
    void SONIDOExplosion()
    {
        GetComponent<AudioSource>().PlayOneShot(sonidoexplosion, 0.4f);
    }
}
