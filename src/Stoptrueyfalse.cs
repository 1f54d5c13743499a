using UnityEngine;

/// <summary>
/// Handler for animation events that sets ControlenC flags, fires weapons, hits in melee and plays
/// sounds; the method names must match the events.
/// </summary>
public class Stoptrueyfalse : MonoBehaviour {
	//player component
	public GameObject Player;
	public Rigidbody projectile ;
	public Rigidbody projectilerpg ;
	public GameObject RUIDO;
	//camaras component
	public Transform pos_CamaraPrimera;
	public Transform pos_CamaraTercera;
	//particulas
	public GameObject fuego;
	public GameObject bolarodar;
	public GameObject bolapunch;
	public LayerMask layerMask;
	public GameObject CosasdelPlayer;
	public GameObject GameOver;


    bool primeraperpregunta;
    public AudioClip sonidopistola;
	public AudioClip sonidoviento;
	public AudioClip sonidopasos;
	public AudioClip sonidorocket;
	public AudioClip sonidodisparador;
	public AudioClip sonidorecarga;
	public AudioClip sonidohitme;
	public AudioClip sonidohitme2;
	public AudioClip sonidogolpe;
	public AudioClip sonidoarrastrar;
	AudioSource audio;
	public GameObject triggerahorcar;
	
	
	
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
			// Looks up the player object by name every frame; the firing methods read the camera
			// mode cached here.
			Player = GameObject.Find("PLAYER");
        primeraperpregunta = Player.GetComponent <ControlenC>().primeraper;
		
	}
	void desactivarAhorcar (){
		Player.GetComponent <ControlenC>().ahorcar = false;
	}
	void desactivarAtack (){
		Player.GetComponent <ControlenC>().atack = false;
	}

	void Stoptrue (){
		Player.GetComponent <ControlenC>().stop = true;
	}
	void Stopfalse (){
		Player.GetComponent <ControlenC>().stop = false;
	}
	void rodarfalse (){
		Player.GetComponent <ControlenC>().rodar = false;
	}
	void stopositiontrue (){
		Player.GetComponent <ControlenC>().stoposition = true;
	}
	void stopositionfalse (){
		Player.GetComponent <ControlenC>().stoposition = false;
	}
	void activabolarodar() {
		bolarodar.SetActive(true);
	}
	void desactivabolarodar() {
		bolarodar.SetActive(false);
	}
	void activabolaPUNCH() {
		RaycastHit hit;
		
		// Melee reaches two units ahead, limited to layerMask; every hit object must carry
		// Enemy_mesh_IA.
		if (Physics.Raycast(Player.transform.position, Player.transform.forward, out hit, 2.0f,layerMask)){
			Debug.Log ("enemigo le pego");
			// Each punch removes one point of conscious health and sets the enemy's hit flag.
			hit.transform.GetComponent<Enemy_mesh_IA> ().vidaconsciente --;
			hit.transform.GetComponent<Enemy_mesh_IA> ().hitme = true;
		}
	}
	void desactivabolaPUNCH() {
		bolapunch.SetActive(false);
	}
	void activabolaPatada() {
		// The kick borrows the punch object with the roll tag and puts the punch tag back in
		// desactivabolaPatada.
		bolapunch.gameObject.tag = "rodarplayer";//cambiamos el tag del arma
		bolapunch.SetActive(true);
	}
	void desactivabolaPatada() {
		bolapunch.SetActive(false);
		bolapunch.gameObject.tag = "balaplayerpunch";//cambiamos el tag del arma
	}
	
	
	
	//los siguientes seran para el disparo:  creado [6-26-2015]
	void DisparoMETRALLETA(){
				// An empty chamber only plays the dry-fire click and spends nothing.
				if (textobalas_metralleta.balasrecamara > 0)
				{
			SONIDODISPARO ();
			//dependiendo en la camara (primera o terecera persona) dispara desde posiciones diferente
			if (primeraperpregunta) {
				
				// The bullet spawns at the first or third person muzzle point, matching the active
				// camera.
				Rigidbody instantiatedProjectile = Instantiate (projectile, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
				//instancia pequeños efectos de disparo, repetimos el code anterior 2 veces para mejorar la balistica
				Instantiate (fuego, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
				//aumentamos la balistica de la bala
				instantiatedProjectile.velocity = pos_CamaraPrimera.TransformDirection (Vector3.forward * 35);
				// The RUIDO object spawned at the player is the shot's noise.
				Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
				
			} else {
				//si presionamos una tecla como "B" en teclado seremos pasados a la camra en primera persona y el ray cast empieza areplicar el centro de las coordenadas en la pantalla 
				Rigidbody instantiatedProjectile = Instantiate (projectile, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
				Instantiate (fuego, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
				//efectos adiccionales de sonidos de las balas perdidas 
				instantiatedProjectile.velocity = pos_CamaraTercera.TransformDirection (Vector3.forward * 35);
				Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
			}

			// One shot spends one round from the chamber.
			textobalas_metralleta.balasrecamara --;
		}
		else
		{
			SONIDOdisparador ();
		}
	}
	/// <summary>
	/// Reload of up to 30 rounds from reserve. Example: 45 in reserve gives 30 loaded and 15 left;
	/// 20 gives 20 loaded and 0 left.
	/// </summary>
	void Recargametralleta(){
				if (textobalas_metralleta.balascargador > 0)
				{
						//Recarga segun el tambor del arma es el arma que plaeyr posea en las mano, cambiar asi solo y unicamente la cifra 30 y 90
						if (textobalas_metralleta.balascargador > 30)
						{
								// Rounds still in the chamber are replaced, not added, so they are
								// lost on reload.
								textobalas_metralleta.balascargador -= 30;
								textobalas_metralleta.balasrecamara = 30;
						}else{
							//si son menos de tres decenas las balas que posea en el arsenal entonces las tomara
								textobalas_metralleta.balasrecamara = textobalas_metralleta.balascargador;
								textobalas_metralleta.balascargador = 0;
							}
			
				}
		}
	/// <summary>
	/// Rifle bullets reuse the pistol projectile at speed 65, the fastest of the weapons.
	/// </summary>
	void DisparoRIFLE(){
				if (textobalas_psg1.balasrecamara > 0)
				{
			SONIDODISPARO ();
			if (primeraperpregunta) {
				
				Rigidbody instantiatedProjectile = Instantiate (projectile, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
				//instancia pequeños efectos de disparo, repetimos el code anterior 2 veces para mejorar la balistica
				Instantiate (fuego, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
				//aumentamos la balistica de la bala
				instantiatedProjectile.velocity = pos_CamaraPrimera.TransformDirection (Vector3.forward * 65);
				Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
				textobalas_psg1.balasrecamara --;
			} else {
				//si presionamos una tecla como "B" en teclado seremos pasados a la camra en primera persona y el ray cast empieza areplicar el centro de las coordenadas en la pantalla 
				Rigidbody instantiatedProjectile = Instantiate (projectile, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
				Instantiate (fuego, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
				//efectos adiccionales de sonidos de las balas perdidas 
				instantiatedProjectile.velocity = pos_CamaraTercera.TransformDirection (Vector3.forward * 65);
				Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
				textobalas_psg1.balasrecamara --;
			}
			
			
		}
		else
		{
			SONIDOdisparador ();
		}
		
	}
	//aqui se modifica los datos para usar una pistola, estudiar bien el libro URP para saber la funcion de cada codi, recuerden usar la tecla mayus para experimentar y compilar. Recuerden que texto: balas en el canvas tambien debe ser modificado segun el tipo de arma insertada
	void DisparoPistola(){
				if (textobalas_pistola.balasrecamara > 0)
				{
			SONIDODISPARO ();
							//camara (primeraPersona) es true
				if (primeraperpregunta) {
					
						Rigidbody instantiatedProjectile = Instantiate (projectile, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
						//instancia pequeños efectos de disparo, repetimos el code anterior 2 veces para mejorar la balistica
						Instantiate (fuego, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
						//aumentamos la balistica de la bala
						instantiatedProjectile.velocity = pos_CamaraPrimera.TransformDirection (Vector3.forward * 35);
					Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
					
				} else {
								//si presionamos una tecla como "B" en teclado seremos pasados a la camra en primera persona y el ray cast empieza areplicar el centro de las coordenadas en la pantalla 
					Rigidbody instantiatedProjectile = Instantiate (projectile, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
					Instantiate (fuego, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
						//efectos adiccionales de sonidos de las balas perdidas 
						instantiatedProjectile.velocity = pos_CamaraTercera.TransformDirection (Vector3.forward * 35);
					Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
				}

							textobalas_pistola.balasrecamara --;
			}
		else
		{
			SONIDOdisparador ();
		}
	}
	
	/// <summary>
	/// Pistol reload of up to 15 rounds. Example: 40 in reserve gives 15 loaded and 25 left; 10
	/// gives 10 and 0.
	/// </summary>
	void RecargaPistola(){
				if (textobalas_pistola.balascargador > 0)
				{
						//Recarga segun el tambor del arma es el arma que plaeyr posea en las mano, cambiar asi solo y unicamente la cifra 15 15, esto significa, que el las balas seran quitadas de las balascargador para ser puestas en las balasrecamara segun si la cantidad es inferior a 15, mas tarde las balasrecamara son las municiones que en realidad disponemos para disparar y son estas las que apareceran en pantalla o canvas
						if (textobalas_pistola.balascargador > 15)
						{
							textobalas_pistola.balascargador -= 15;
							textobalas_pistola.balasrecamara = 15;
						}else{
							//si son menos de tres decenas las balas que posea en el arsenal entonces las tomara
							textobalas_pistola .balasrecamara = textobalas_pistola.balascargador;
							textobalas_pistola.balascargador = 0;
							}
			
				}
		}
	
///THIS SCRIPT FOLLOW IS TO DO A WEAPON  THAT FIRE A GRENADE FOR DESTROY  AN ENEMY OR OBJECT

			void DisparoRPG(){
						// The launcher fires the separate rocket projectile at speed 15, the
						// slowest.
						if (textobalas_pg7.balasrecamara > 0)
						{
				SONIDODISPARORPG ();
							if (primeraperpregunta) {
					
								Rigidbody instantiatedProjectile = Instantiate (projectilerpg, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
								//instancia pequeños efectos de disparo, repetimos el code anterior 2 veces para mejorar la balistica
								Instantiate (fuego, pos_CamaraPrimera.position, pos_CamaraPrimera.rotation);
								//aumentamos la balistica de la bala
								instantiatedProjectile.velocity = pos_CamaraPrimera.TransformDirection (Vector3.forward * 15);
									Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
								textobalas_pg7.balasrecamara --;
					
							} else {
								//si presionamos una tecla como "B" en teclado seremos pasados a la camra en primera persona y el ray cast empieza areplicar el centro de las coordenadas en la pantalla 
								Rigidbody instantiatedProjectile = Instantiate (projectilerpg, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
								Instantiate (fuego, pos_CamaraTercera.position, pos_CamaraTercera.rotation);
								//efectos adiccionales de sonidos de las balas perdidas 
								instantiatedProjectile.velocity = pos_CamaraTercera.TransformDirection (Vector3.forward * 15);
									Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);
								textobalas_pg7.balasrecamara --;
							}
				}
			else
			{
				SONIDOdisparador ();
			}
				
		}


	
//script para ocacionar ruido en el escenario y provocar que el encargado de seguridad se acerque
		void hacerRUIDO(){

		// Noise object at the player; guards are meant to come toward it.
		Instantiate (RUIDO, Player.transform.position, Player.transform.rotation);

	}
	void hitmefalse (){
		Player.GetComponent <ControlenC>().hitme = false;
	}
	void hitme2false (){
		Player.GetComponent <ControlenC>().hitme2 = false;
	}
	void primeraperfalse (){
		Player.GetComponent <ControlenC>().primeraper = false;
	}
	/// <summary>
	/// Restores health to 40 before hiding the player parts and showing the game over panel.
	/// </summary>
	void GAMEOVER (){
		Vida.vida = 40;
		CosasdelPlayer.SetActive(false);
		GameOver.SetActive(true);

	}
	//recuerda que en el animator tiene que estar la animacion y estar colgado con triggarahorcartrue para que se active
	//y luego la animacion en el animator tiene que llamar la funcion triggerahorcarfalse para que termine  el proceso
void Triggerahorcartrue (){
		// The choke trigger is active only between these two animation events.
		triggerahorcar.GetComponent<BoxCollider>().enabled = true;
	}
	void Triggerahorcarfalse (){
		triggerahorcar.GetComponent<BoxCollider>().enabled = false;
	}
	//sonidosdelplayer
	//--1
	void SONIDODISPARO(){
		// Pitch 1 is set before the clip starts, so a step's random pitch does not reach the shot.
		audio.pitch = 1;
		audio.PlayOneShot (sonidopistola, 1.0f);
	}
	//--2
	void SONIDODISPARORPG(){
		audio.pitch = 1;
		audio.PlayOneShot (sonidorocket, 1.0f);
	}
	//--3
	void SONIDOPASOS(){
		audio.PlayOneShot (sonidopasos, 0.03f);
		// Steps, wind and dragging leave a random pitch from 0.7 to 1.4 that carries into the next
		// sound.
		audio.pitch = Random.Range(0.7f, 1.4f);
	}
	//--4
	void SONIDOVIENTO(){
		audio.PlayOneShot (sonidoviento, 0.1f);
		audio.pitch = Random.Range(0.7f, 1.4f);//para que me suene mas rapido o mas lento variandola
	}
	//--5
	void SONIDOrecarga(){
		audio.PlayOneShot (sonidorecarga, 1.0f);
		audio.pitch = 1;
	}
	//--6
	void SONIDOdisparador(){
		// The click does not reset pitch, so it may play at a random pitch left by the last step.
		audio.PlayOneShot (sonidodisparador, 1.0f);
	}
	//--7
	void SONIDOrhitme(){
		audio.PlayOneShot (sonidohitme, 1.0f);
		audio.pitch = 1;
	}
	//--8
	void SONIDOhitme2(){
		audio.PlayOneShot (sonidohitme2, 1.0f);
		audio.pitch = 1;
	}
	//--9
	void SONIDOgolpe(){
		audio.PlayOneShot (sonidogolpe, 1.0f);
		audio.pitch = 1;
	}
	//--10
	void SONIDOarrastrar(){
		audio.PlayOneShot (sonidoarrastrar, 0.4f);
		audio.pitch = Random.Range(0.7f, 1.4f);
	}
}
