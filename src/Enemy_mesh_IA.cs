/*
 * Drives a guard on a NavMeshAgent through patrol, noise investigation, detection, chase and a
 * timed shooting cycle, and copies its state flags into its Animator every frame. Update reads the
 * alarm flag on alarmamanager's ALARMA component to choose between Patrolling and Persigue.
 * OnTriggerStay sets teveo and ruido and can start a shot. OnCollisionEnter lowers vida or
 * vidaconsciente and raises the knockdown flags. Many flags are public, so other components can
 * set or clear them, and Update acts on whatever values they hold.
 */
using UnityEngine;

public class Enemy_mesh_IA : MonoBehaviour {

	public float patrolSpeed = 0.5f;                              
	public float speedatras = 1f;  
	public float chaseWaitTime = 5f;                  
	public float patrolWaitTime = 1f;        
	private NavMeshAgent nav;             
	public int vida = 3;
	public int vidaconsciente = 6;
	public Transform target;
	private int wayPointIndex;
	public Transform[] patrolWayPoints;
	private float patrolTimer;
    public GameObject ruido;
	public LayerMask layerplayer;
	public LayerMask layerpared;
	public float fieldOfViewAngle = 110f;   
	private float range = 10f;
	private SphereCollider col;
	private GameObject player;
	public Animator anim;
	public Animator animplayer;
	public GameObject alarmamanager;
    /// <summary>
    /// Set by the sight check in OnTriggerStay and sent to the animator as teveo. It is reset to
    /// false when the player is outside the view cone, blocked by a wall, or seen while the alarm
    /// is already on.
    /// </summary>
    private bool teveo;
	public bool puededisparar;
	public bool nopuededisparar;
	/// <summary>
	/// Seconds elapsed in the current shooting phase. Both the firing phase and the cooldown after
	/// it use this value, and it is reset to 0 at each switch.
	/// </summary>
	public float tiempo;
	public bool culatazo;
	public bool atras;
	public bool hitme;
	public bool stop;
	public bool caer;
	public bool mecaigo;
    public Rigidbody myrigidbody;
	public bool ahorcar;
	public Transform pos_ahorcar;
	public GameObject interrogacion;
	public GameObject estrellitas;
	public bool dormir;
	void Start () {
		nav = GetComponent <NavMeshAgent> ();
		// wayPointIndex starts at 0, so patrolWayPoints needs at least one entry before the first
		// destination can be set.
		nav.destination = patrolWayPoints[wayPointIndex].position;
		col = GetComponent<SphereCollider>();
		player = GameObject.FindGameObjectWithTag ("Player");
        myrigidbody= GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update () {
		// Every flag is sent to the Animator each frame, so a change made by a collision or
		// trigger shows on the next Update.
		anim.SetBool ("teveo", teveo);
		anim.SetBool ("dispara", puededisparar);
		anim.SetBool ("culatazo", culatazo);
		anim.SetBool ("hitme", hitme);
		anim.SetBool ("stop", stop);
		anim.SetInteger ("vida", vida);
		anim.SetInteger ("vidaconsciente", vidaconsciente);
		anim.SetBool ("alarma",alarmamanager.GetComponent<ALARMA> ().alarma);
		anim.SetBool ("mecaigo", mecaigo);
		anim.SetBool ("caer", caer);
		anim.SetBool ("ahorcar", ahorcar);
		anim.SetBool ("atras", atras);
		anim.SetBool ("dormir", dormir);
		// While dormir is true, collisions are off and the stars effect is shown. Collisions come
		// back on as soon as dormir is false.
		if (dormir) {
            myrigidbody.detectCollisions = false;
			estrellitas.SetActive (true);
			transform.position = transform.position;
		} else {
			estrellitas.SetActive (false);
		}
		if (hitme) {
			
		}
		if (!dormir) {
            myrigidbody.detectCollisions = true;
		}
		// While ahorcar is true, the target transform is pinned to pos_ahorcar's position and
		// rotation every frame.
		if (ahorcar) {
			target.transform.position = pos_ahorcar.transform.position;
			target.transform.rotation = pos_ahorcar.transform.rotation;
		}
		// A knocked-down guard that is awake stops its agent and slides backward at 4 units per
		// second, which is about 0.067 units a frame at 60 fps.
		if (mecaigo&! dormir) {
			nav.speed = 0;
			if (!dormir) {
				transform.position -= transform.forward * 4f * Time.deltaTime;
			}
		}
		// Once vida is below 1, hitme is cleared every frame, so it stays false from then on.
		if (vida < 1) {
			hitme = false;
		}
		// Backing off halts the agent and moves the guard backward at speedatras units per second.
		if (atras) {
			nav.speed = 0;
			transform.position -= transform.forward * speedatras * Time.deltaTime;
		}
		// With the alarm off, the guard patrols and investigates noise. With it on, the guard
		// chases and the question mark is hidden.
		if (alarmamanager.GetComponent<ALARMA> ().alarma == false) {
			Patrolling ();
		} else {
			interrogacion.SetActive (false);
			Persigue ();
		}
		// This runs after Patrolling and Persigue, so stop overrides any speed they just set.
		if (stop) {
			nav.speed = 0;
		} else {
			
		}
		// In the firing phase the guard turns toward the player on the horizontal plane for 2
		// seconds, then the nopuededisparar cooldown runs for 2 more. After that both flags are
		// false, and Disparofunction can start another round. While atras is true, the
		// firing-phase timer does not advance.
		if (puededisparar && !nopuededisparar && !atras) {
			transform.LookAt (new Vector3 (player.transform.position.x, transform.position.y, player.transform.position.z));
			tiempo += Time.deltaTime;
			if (tiempo >= 2) {
				tiempo = 0;
				puededisparar = false;
				nopuededisparar = true;
			}						
		}
		if (nopuededisparar) {
			tiempo += Time.deltaTime;
			if(tiempo >= 2) {
				tiempo = 0;
				nopuededisparar = false;
				puededisparar = false;
			}
		}
	}

	/// <summary>
	/// Runs every physics step while a collider is inside the sphere trigger. A RUIDO-tagged object
	/// becomes the noise to investigate, and the player is tested against the view cone and a
	/// raycast.
	/// </summary>
	void OnTriggerStay(Collider other){ //esto es como el onsoftcollision y el oncollisionstay
        if (other.transform.tag == "RUIDO" && !dormir)
        {
            ruido = other.gameObject;
        }
        if (other.gameObject == player&&!dormir) {
           
				Vector3 direction = target.transform.position - transform.position;
				float angle = Vector3.Angle (direction, transform.forward);
				// The cone spans half of fieldOfViewAngle on each side of forward. With the
				// default 110, the player must be within 55 degrees.
				if (angle < fieldOfViewAngle * 0.5f) {
					RaycastHit hit;
					// The ray reaches col.radius and tests both masks, so a wall hit before the
					// player blocks sight.
					if (Physics.Raycast (transform.position, direction.normalized, out hit, col.radius, layerplayer+layerpared)) {
						if (hit.collider.gameObject.tag == "Player") {
						if (alarmamanager.GetComponent<ALARMA> ().alarma == false) {
							// Before the alarm, a player holding item 2 and standing still (Speed
							// below 0.1) is not spotted. A moving player, or one holding any other
							// item, sets teveo and halts the agent.
							if (animplayer.GetInteger ("item") == 2) {
								if (animplayer.GetFloat ("Speed") < 0.1f) {
									Debug.Log ("veo una caja");
								} else {
									teveo = true;
									nav.speed = 0;
								}
							} else {
								teveo = true;
								nav.speed = 0;
							}
						} else {
							// With the alarm on, seeing the player refills the ALARMA counter to
							// 10. It fires only if no firing phase or cooldown is running and the
							// guard is more than stoppingDistance + 2 from its destination.
							teveo = false;
							alarmamanager.GetComponent<ALARMA> ().contador = 10;
							if (!puededisparar && !nopuededisparar && nav.remainingDistance > nav.stoppingDistance + 2f) {
								Disparofunction ();
							}
						}
					} else {
						teveo = false;
					}
				
				}	
				} else {
					teveo = false;
				}
			
		}
	}

	void OnTriggerExit(Collider other){//No se utiliza
		if (other.gameObject == player) {

		}
	}

	/// <summary>
	/// On arrival (remainingDistance below stoppingDistance), the guard idles until patrolTimer
	/// reaches patrolWaitTime. It then advances to the next waypoint, wrapping from the last one
	/// back to 0. Any frame spent moving resets the timer.
	/// </summary>
	void Patrolling(){//Quiero que ponga el movimiento de patrulla de los enemigos
        if (nav.remainingDistance < nav.stoppingDistance )
        {
            
            patrolTimer += Time.deltaTime;
			anim.SetBool ("camina", false);
            
            if (patrolTimer >= patrolWaitTime)
            {
                
				nav.speed = patrolSpeed;
				
				if (wayPointIndex == patrolWayPoints.Length - 1)
				{
					wayPointIndex = 0;
				}
				else
				{
					wayPointIndex++;
				}
                patrolTimer = 0;
            }
        }
		else
        {
			
        
			nav.speed = patrolSpeed;
			
			anim.SetBool ("camina", true);
            patrolTimer = 0;
        }
        // While the alarm is off, a non-null ruido takes priority over the waypoint and shows the
        // question mark. This class never sets ruido back to null.
        if(ruido==null){
                interrogacion.SetActive(false);
				nav.destination = patrolWayPoints [wayPointIndex].position;
		}
		else
        {
           
            if (alarmamanager.GetComponent<ALARMA>().alarma == false)
            {
                interrogacion.SetActive(true);
				nav.destination = ruido.transform.position;
			}
			else{
                interrogacion.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Chasing only happens when the guard is not in the firing phase, not butting, not backing off
	/// and not stopped. Speed becomes 3 × patrolSpeed, which is 1.5 with the default 0.5, and the
	/// destination is target.
	/// </summary>
	void Persigue(){
		if (!puededisparar) {
			if (!culatazo) {
				if (!atras && !stop) {
					if (!stop) {
						
						nav.speed = patrolSpeed * 3f;
					} else {
						nav.speed = patrolSpeed * 0f;
					}
					nav.destination = target.position;
					// Within stoppingDistance + 0.5, Random.Range(2, 4) returns 2 or 3 with equal
					// odds. A 3 starts a butt strike and a 2 starts backing off.
					if (nav.remainingDistance < nav.stoppingDistance + 0.5 ) {
						int random = Random.Range (2, 4);

						if (random == 3) {
							culatazo = true;
							culatazofunction ();
						} else {
							atras = true;
						}
					} 
				}
			}
		}
	}
	/// <summary>
	/// Enters the 2-second firing phase and halts the agent; Update runs the timing.
	/// </summary>
	void Disparofunction(){
		puededisparar = true;
		nopuededisparar = false;
		nav.speed = 0;
	}
	void culatazofunction(){
		nav.speed = patrolSpeed * 0f;
	}
	public void atrasfunction(){
		atras = true;
	}


	/// <summary>
	/// Player bullets cost one vida, and punches and rolls cost one vidaconsciente. A roll that
	/// leaves vidaconsciente above 0 knocks the guard down and stops it. A sleeping guard ignores
	/// all of these hits. Touching the player while the player holds item 2 triggers the butt
	/// strike even during sleep.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.transform.tag == "balaplayer" && !dormir) {
			vida--;
			hitme = true;
			transform.LookAt (player.transform.position);
		}
		if (col.transform.tag == "balaplayerpunch" && !dormir) {
			vidaconsciente--;
			hitme = true;
			transform.LookAt (player.transform.position);
		}
		if (col.transform.tag == "rodarplayer" && !dormir) {
			vidaconsciente -- ;
			if (vidaconsciente > 0) {
				transform.LookAt (col.transform.position);
				caer = true;
				stop = true;
				mecaigo = true;
			}
		}
		if (col.transform.tag == "Player" && animplayer.GetInteger ("item") == 2) {
			culatazo = true;
			culatazofunction ();
		}
	}
}
