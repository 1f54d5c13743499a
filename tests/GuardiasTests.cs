/*
 * Builds a small level for each test: an alarm manager, a player on layer 8 five units ahead on z,
 * and guards or cameras wired to both. Each test then sends trigger and collision messages by
 * name, steps frames, and checks positions, animator flags, health counts and the shared alarm.
 * Guards get a player mask of layer 8 and a wall mask of layer 9, which match the layers given to
 * the player and to the walls here.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Guards, the alarm and surveillance cameras.
/// </summary>
public class GuardiasTests : Escena
{
	/// <summary>
	/// Shared by every guard and camera in a test; its ALARMA holds the alarm flag and countdown
	/// that the assertions read.
	/// </summary>
	GameObject manager;
	ALARMA alarma;
	/// <summary>
	/// The player's animator is handed to guards and cameras, so setting "item" or "Speed" on it
	/// changes whether they report seeing him.
	/// </summary>
	GameObject jugador;
	Animator animjugador;

	public GuardiasTests()
	{
		manager = Objeto("manager");
		jugador = Objeto("PLAYER", 0, 0, 5);
		alarma = manager.AddComponent<ALARMA>();
		jugador.tag = "Player";
		jugador.layer = 8;
		jugador.AddComponent<BoxCollider>();
		animjugador = jugador.AddComponent<Animator>();
	}

	/// <summary>
	/// Builds a guard at the origin facing +z, then runs one frame before returning.
	/// Physics.Raycast skips a sphere that the ray starts inside, so rays cast from the guard do
	/// not hit its own radius-10 sphere.
	/// </summary>
	Enemy_mesh_IA Guardia(params Vector3[] puntos)
	{
		var guardia = Objeto("soldado");
		guardia.tag = "Enemy";
		guardia.AddComponent<NavMeshAgent>().stoppingDistance = 0.2f;
		guardia.AddComponent<SphereCollider>().radius = 10;
		guardia.AddComponent<Rigidbody>();
		var ia = guardia.AddComponent<Enemy_mesh_IA>();
		ia.anim = guardia.AddComponent<Animator>();
		ia.animplayer = animjugador;
		ia.alarmamanager = manager;
		ia.target = jugador.transform;
		ia.layerplayer = 1 << 8;
		ia.layerpared = 1 << 9;
		ia.interrogacion = Objeto("interrogacion");
		ia.estrellitas = Objeto("estrellitas");
		ia.pos_ahorcar = Objeto("pos_ahorcar").transform;
		// Each point becomes its own object, named "punto", at the given coordinates.
		ia.patrolWayPoints = System.Array.ConvertAll(puntos, p => Objeto("punto", p.x, p.y, p.z).transform);
		Motor.Fotograma();
		return ia;
	}

	/// <summary>
	/// The tag equals the name so the receiver can tell what touched it, and the sphere gives
	/// Collision.collider something to find.
	/// </summary>
	static GameObject Con(string etiqueta, float x = 0, float z = 0)
	{
		var objeto = Objeto(etiqueta, x, 0, z);
		objeto.tag = etiqueta;
		objeto.AddComponent<SphereCollider>();
		return objeto;
	}

	/// <summary>
	/// The checks fall at 1, 2.5, 4, 5.2 and 8.2 s. The guard should be walking at 1 s and stopped
	/// on the first point by 2.5 s, which 4 units at 2 a second allow. It should face +x, toward
	/// the second point, at 4 s, stand on that point at 5.2 s and be back on the first at 8.2 s.
	/// </summary>
	[Fact]
	public void el_guardia_patrulla_sus_puntos_esperando_en_cada_uno()
	{
		var ia = Guardia(new Vector3(0, 0, 4), new Vector3(4, 0, 4));
		ia.patrolSpeed = 2;
		Segundos(1);
		Assert.True(ia.anim.GetBool("camina"));
		Segundos(1.5f);
		Cerca(new Vector3(0, 0, 4), ia.transform.position);
		Assert.False(ia.anim.GetBool("camina"));
		Segundos(1.5f);
		Cerca(Vector3.right, ia.transform.forward);
		Segundos(1.2f);
		Cerca(new Vector3(4, 0, 4), ia.transform.position);
		Segundos(3);
		Cerca(new Vector3(0, 0, 4), ia.transform.position);
	}

	/// <summary>
	/// A route of one point one unit ahead still moves the guard onto it within 3 s.
	/// </summary>
	[Fact]
	public void un_centinela_de_un_solo_punto_patrulla_tambien()
	{
		var ia = Guardia(new Vector3(0, 0, 1));
		Segundos(3);
		Cerca(new Vector3(0, 0, 1), ia.transform.position);
	}

	/// <summary>
	/// The noise is three units to the left and is reported once; within a second the question mark
	/// shows and the guard has passed x -0.4. Two frames after the noise is destroyed, the mark is
	/// hidden and the destination is the first patrol point again.
	/// </summary>
	[Fact]
	public void un_ruido_lo_atrae_hasta_que_desaparece()
	{
		var ia = Guardia(new Vector3(0, 0, 4), new Vector3(4, 0, 4));
		var ruido = Con("RUIDO", -3);
		ia.gameObject.SendMessage("OnTriggerStay", ruido.GetComponent<Collider>());
		Segundos(1);
		Assert.True(ia.interrogacion.activeSelf);
		Assert.True(ia.transform.position.x < -0.4f);
		Object.Destroy(ruido);
		Fotogramas(2);
		Assert.False(ia.interrogacion.activeSelf);
		Cerca(new Vector3(0, 0, 4), ia.GetComponent<NavMeshAgent>().destination);
	}

	/// <summary>
	/// A ray along +z meets the player's unit box at 4.5. The speed is expected to drop to 0 at
	/// once, while "teveo" is only expected after the next frame.
	/// </summary>
	[Fact]
	public void ve_al_jugador_de_frente_y_se_para()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		ia.gameObject.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Assert.Equal(0, ia.GetComponent<NavMeshAgent>().speed);
		Motor.Fotograma();
		Assert.True(ia.anim.GetBool("teveo"));
	}

	/// <summary>
	/// The wall's unit box at z 2 is met at 1.5, before the player at 4.5. Deactivating the wall
	/// removes it from raycasts; "item" 2 with "Speed" 0 still goes unseen, while "Speed" 0.5 is
	/// seen.
	/// </summary>
	[Fact]
	public void no_ve_tras_un_muro_ni_una_caja_quieta_pero_si_una_caja_que_anda()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		var muro = Objeto("muro", 0, 0, 2);
		muro.layer = 9;
		muro.AddComponent<BoxCollider>();
		ia.gameObject.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Motor.Fotograma();
		Assert.False(ia.anim.GetBool("teveo"));

		muro.SetActive(false);
		animjugador.SetInteger("item", 2);
		ia.gameObject.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Motor.Fotograma();
		Assert.False(ia.anim.GetBool("teveo"));

		animjugador.SetFloat("Speed", 0.5f);
		ia.gameObject.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Motor.Fotograma();
		Assert.True(ia.anim.GetBool("teveo"));
	}

	/// <summary>
	/// With the player at z 8, the sighting resets the count from 3 to 10 and starts shooting;
	/// about two seconds of shooting are followed by about two seconds of waiting.
	/// </summary>
	[Fact]
	public void con_alarma_lejos_dispara_dos_segundos_y_espera_otros_dos()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		jugador.transform.position = new Vector3(0, 0, 8);
		alarma.alarma = true;
		alarma.contador = 3;
		Motor.Fotograma();
		ia.gameObject.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Assert.Equal(10, alarma.contador);
		Assert.True(ia.puededisparar);
		Segundos(2.1f);
		Assert.False(ia.puededisparar);
		Assert.True(ia.nopuededisparar);
		Segundos(2);
		Assert.False(ia.nopuededisparar);
	}

	/// <summary>
	/// At half a unit away, one frame of alarm should start one of the two close moves.
	/// </summary>
	[Fact]
	public void con_alarma_cerca_golpea_o_retrocede()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		jugador.transform.position = new Vector3(0, 0, 0.5f);
		alarma.alarma = true;
		alarma.contador = 10;
		Motor.Fotograma();
		Assert.True(ia.culatazo || ia.atras);
	}

	/// <summary>
	/// From 3 health and 6 consciousness, a bullet costs 1 health and sets hitme, a punch costs 1
	/// consciousness, and a roll costs another and knocks the guard down.
	/// </summary>
	[Fact]
	public void balas_golpes_y_rodar_hieren_al_guardia()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		ia.gameObject.SendMessage("OnCollisionEnter", new Collision(Con("balaplayer")));
		Assert.Equal(2, ia.vida);
		Assert.True(ia.hitme);
		ia.gameObject.SendMessage("OnCollisionEnter", new Collision(Con("balaplayerpunch")));
		Assert.Equal(5, ia.vidaconsciente);
		ia.gameObject.SendMessage("OnCollisionEnter", new Collision(Con("rodarplayer")));
		Assert.Equal(4, ia.vidaconsciente);
		Assert.True(ia.caer && ia.stop && ia.mecaigo);
	}

	/// <summary>
	/// Asleep, neither hit changes a count; awake, a roll from 1 takes consciousness to 0 but
	/// leaves mecaigo unset.
	/// </summary>
	[Fact]
	public void dormido_nada_le_hiere_y_un_rodar_que_lo_deja_a_cero_no_lo_tumba()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		ia.dormir = true;
		ia.gameObject.SendMessage("OnCollisionEnter", new Collision(Con("balaplayer")));
		ia.gameObject.SendMessage("OnCollisionEnter", new Collision(Con("rodarplayer")));
		Assert.Equal(3, ia.vida);
		Assert.Equal(6, ia.vidaconsciente);
		ia.dormir = false;
		ia.vidaconsciente = 1;
		ia.gameObject.SendMessage("OnCollisionEnter", new Collision(Con("rodarplayer")));
		Assert.Equal(0, ia.vidaconsciente);
		Assert.False(ia.mecaigo);
	}

	/// <summary>
	/// From the blast at x 2, the guard at x 5.1 is 3.1 away and unhurt, while one near the origin,
	/// about 2 away, loses all health. After a frame, a second guard just as close is unhurt.
	/// </summary>
	[Fact]
	public void la_explosion_alcanza_a_tres_unidades_y_solo_una_vez()
	{
		var cerca = Guardia(new Vector3(0, 0, 4));
		var otro = Guardia(new Vector3(0, 0, 4));
		var lejos = Guardia(new Vector3(0, 0, 4));
		lejos.transform.position = new Vector3(5.1f, 0, 0);
		var explosion = Objeto("explosion", 2, 0, 0).AddComponent<ExplosionEnemies>();
		explosion.gameObject.SendMessage("OnTriggerStay", lejos.GetComponent<Collider>());
		Assert.Equal(3, lejos.vida);
		explosion.gameObject.SendMessage("OnTriggerStay", cerca.GetComponent<Collider>());
		Assert.Equal(0, cerca.vida);
		Assert.True(cerca.caer && cerca.mecaigo && cerca.stop);
		Motor.Fotograma();
		explosion.gameObject.SendMessage("OnTriggerStay", otro.GetComponent<Collider>());
		Assert.Equal(3, otro.vida);
	}

	/// <summary>
	/// Health stays at 0 for three frames, yet the count rises only to 1.
	/// </summary>
	[Fact]
	public void un_soldado_abatido_cuenta_una_vez()
	{
		var ia = Guardia(new Vector3(0, 0, 4));
		var contador = Objeto("contador").AddComponent<Condicion_contar_enemigos>();
		contador.objetivosnecesarios = 5;
		contador.Goal = Objeto("Goal");
		ia.gameObject.AddComponent<codicionSoldado>().Contadorweapon = contador.gameObject;
		ia.vida = 0;
		Fotogramas(3);
		Assert.Equal(1, contador.objetivos);
	}

	GameObject Vigilancia()
	{
		var vision = Objeto("vision");
		var camara = vision.AddComponent<Trigger_Camera>();
		camara.animplayer = animjugador;
		camara.alarmamanager = manager;
		camara.luzverde = Objeto("luzverde");
		camara.luzroja = Objeto("luzroja");
		Motor.Fotograma();
		return vision;
	}

	/// <summary>
	/// The alarm and its count of 10 are set at once; the lights only switch on the next frame.
	/// </summary>
	[Fact]
	public void la_camara_da_la_alarma_y_sus_luces_pasan_a_rojo()
	{
		var vision = Vigilancia();
		var camara = vision.GetComponent<Trigger_Camera>();
		Assert.True(camara.luzverde.activeSelf && !camara.luzroja.activeSelf);
		vision.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Assert.True(alarma.alarma);
		Assert.Equal(10, alarma.contador);
		Motor.Fotograma();
		Assert.True(!camara.luzverde.activeSelf && camara.luzroja.activeSelf);
	}

	/// <summary>
	/// As with guards, "item" 2 while still is unseen, and moving at 0.5 is seen.
	/// </summary>
	[Fact]
	public void la_camara_no_ve_una_caja_quieta_pero_si_una_que_anda()
	{
		var vision = Vigilancia();
		animjugador.SetInteger("item", 2);
		vision.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Assert.False(alarma.alarma);
		animjugador.SetFloat("Speed", 0.5f);
		vision.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Assert.True(alarma.alarma);
	}

	/// <summary>
	/// With a count of 1, the alarm is still on at 0.5 s and off by 1.1 s.
	/// </summary>
	[Fact]
	public void la_alarma_termina_cuando_el_contador_llega_a_cero()
	{
		alarma.alarma = true;
		alarma.contador = 1;
		Segundos(0.5f);
		Assert.True(alarma.alarma);
		Segundos(0.6f);
		Assert.False(alarma.alarma);
	}

	/// <summary>
	/// A player bullet plays "die" and, after a frame, hides the vision object, both lights and the
	/// cone; after that, a sighting message no longer raises the alarm.
	/// </summary>
	[Fact]
	public void un_disparo_apaga_la_camara_de_vigilancia()
	{
		var vision = Vigilancia();
		var camara = Objeto("camara");
		var golpe = camara.AddComponent<HitmevigilanciaCamara>();
		golpe.camara = camara.AddComponent<Animation>();
		golpe.vision = vision;
		golpe.luzroja = vision.GetComponent<Trigger_Camera>().luzroja;
		golpe.luzverde = vision.GetComponent<Trigger_Camera>().luzverde;
		golpe.cono = Objeto("cono");
		camara.SendMessage("OnCollisionEnter", new Collision(Con("balaplayer")));
		Motor.Fotograma();
		Assert.True(golpe.camara.IsPlaying("die"));
		Assert.False(vision.activeSelf || golpe.luzroja.activeSelf || golpe.luzverde.activeSelf || golpe.cono.activeSelf);
		vision.SendMessage("OnTriggerStay", jugador.GetComponent<Collider>());
		Assert.False(alarma.alarma);
	}
}
