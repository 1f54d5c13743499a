/*
 * Sets up the walking boss with its health bar and attack zone, the final boss and two kinds of
 * missile. The tests step frames and send animation-event and collision messages by name, then
 * check positions, speeds, spawned copies and destroyed objects. Copia finds the newest object
 * with a template's name, so spawn points and velocities are read from the latest copy.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The walking boss, the final boss and missiles.
/// </summary>
public class JefesTests : Escena
{
	MetalgearenemyIA metalgear;
	TRImetalgeardispara zona;
	VidaENEMY vida;
	Collider jugador;

	/// <summary>
	/// The walker starts at the origin, heading for a target ten units ahead where the player
	/// stands. The zone and the health bar share its animator, so every flag shows on one object.
	/// </summary>
	void Metalgear()
	{
		jugador = Jugador(0, 10).GetComponent<Collider>();
		metalgear = Objeto("metalgear").AddComponent<MetalgearenemyIA>();
		metalgear.gameObject.AddComponent<NavMeshAgent>();
		metalgear.anim = metalgear.gameObject.AddComponent<Animator>();
		metalgear.target = Objeto("objetivo", 0, 0, 10).transform;
		metalgear.patrolSpeed = 2;
		metalgear.camina = true;
		vida = Rellenar(Objeto("vida").AddComponent<VidaENEMY>());
		vida.barravida = vida.gameObject.AddComponent<RectTransform>();
		vida.anim = metalgear.anim;
		vida.mg = metalgear.gameObject;
		vida.Goal.SetActive(false);
		zona = Objeto("zona").AddComponent<TRImetalgeardispara>();
		zona.anim = metalgear.anim;
		zona.mgpadre = metalgear.gameObject;
		zona.ataque = "pisoton";
		zona.VidaEnemy = vida.gameObject;
	}

	/// <summary>
	/// The walker should be two units along after 1 s and hold there while "pisoton" is set with
	/// the player inside the zone. In the second after the player leaves, it should cover two more
	/// units.
	/// </summary>
	[Fact]
	public void el_jefe_anda_hasta_que_la_zona_de_ataque_lo_para_y_vuelve_a_andar()
	{
		Metalgear();
		Segundos(1);
		Cerca(new Vector3(0, 0, 2), metalgear.transform.position, 0.1f);
		Assert.True(metalgear.anim.GetBool("camina"));
		zona.gameObject.SendMessage("OnTriggerEnter", jugador);
		zona.gameObject.SendMessage("OnTriggerStay", jugador);
		Assert.True(metalgear.anim.GetBool("pisoton"));
		Segundos(1);
		Cerca(new Vector3(0, 0, 2), metalgear.transform.position, 0.1f);
		zona.gameObject.SendMessage("OnTriggerExit", jugador);
		Segundos(1);
		Cerca(new Vector3(0, 0, 4), metalgear.transform.position, 0.1f);
	}

	/// <summary>
	/// Each event is sent once, in order. The walker still faces +z, so the bullet leaves (2, 3, 0)
	/// at 55 along z. Two "misil" objects mean the template plus one copy.
	/// </summary>
	[Fact]
	public void los_eventos_de_animacion_disparan_balas_misiles_y_explosiones()
	{
		Metalgear();
		var eventos = Rellenar(Objeto("eventos").AddComponent<metalgearevents>());
		eventos.gameObject.AddComponent<AudioSource>();
		eventos.mgpadre = metalgear.gameObject;
		eventos.projectile = Objeto("bala").AddComponent<Rigidbody>();
		eventos.projectileMISIL = Objeto("misil").AddComponent<Rigidbody>();
		eventos.pos_bala2.position = new Vector3(2, 3, 0);
		eventos.pos_pieIzq.position = new Vector3(-1, 0, 0);
		eventos.cabeza.position = new Vector3(0, 5, 0);
		metalgear.camina = false;
		foreach (var evento in new[] { "DisparoPistola2", "DisparoMISIL", "PIEIZQ", "Explosioncabeza", "Caminatrue" }) {
			eventos.gameObject.SendMessage(evento);
		}
		Cerca(new Vector3(2, 3, 0), Copia("bala").transform.position);
		Cerca(new Vector3(0, 0, 55), Copia("bala").GetComponent<Rigidbody>().velocity);
		Cerca(new Vector3(2, 3, 0), Copia("fuego").transform.position);
		Assert.Equal(2, Motor.objetos.Count(o => o.name == "misil"));
		Cerca(new Vector3(-1, 0, 0), Copia("explosionpie").transform.position);
		Cerca(new Vector3(0, 5, 0), Copia("explosion").transform.position);
		Assert.True(metalgear.camina);
	}

	/// <summary>
	/// 20 health gives a bar scale of 0.5, that is 20 of a full 40. At 0 health, one frame shows
	/// the goal, sets "die", disables the walker and destroys both the health object and the zone,
	/// so both compare equal to null.
	/// </summary>
	[Fact]
	public void sin_vida_muestra_la_meta_deja_de_andar_y_se_va_con_su_zona()
	{
		Metalgear();
		vida.vida = 20;
		Motor.Fotograma();
		Assert.Equal(0.5f, vida.barravida.localScale.x);
		Assert.True(zona != null);
		vida.vida = 0;
		Motor.Fotograma();
		Assert.True(vida.Goal.activeSelf && metalgear.anim.GetBool("die"));
		Assert.False(metalgear.enabled);
		Assert.True(vida == null && zona == null);
	}

	NavmeshBOSS Jefe()
	{
		var jefe = Rellenar(Objeto("jefe").AddComponent<NavmeshBOSS>());
		jefe.gameObject.AddComponent<NavMeshAgent>();
		jefe.gameObject.AddComponent<AudioSource>();
		jefe.anim = jefe.gameObject.AddComponent<Animator>();
		jefe.target.position = new Vector3(0, 0, 20);
		jefe.projectile = Objeto("bala").AddComponent<Rigidbody>();
		jefe.projectile2 = Objeto("bala2").AddComponent<Rigidbody>();
		jefe.objetoactivar.SetActive(false);
		Motor.Fotograma();
		return jefe;
	}

	/// <summary>
	/// After 1 s the boss is one unit along. Running sets speed 3 and clears mecaigo,
	/// "Velocidadvariable" uses its argument as the speed, a punch sets -1, and "MENOSVIDA" leaves
	/// 37 health.
	/// </summary>
	[Fact]
	public void el_jefe_final_persigue_cambia_de_paso_dispara_y_reacciona()
	{
		var jefe = Jefe();
		var agente = jefe.GetComponent<NavMeshAgent>();
		Segundos(1);
		Cerca(new Vector3(0, 0, 1), jefe.transform.position, 0.1f);
		jefe.mecaigo = true;
		jefe.CORRE();
		Assert.Equal(3, agente.speed);
		Assert.False(jefe.mecaigo);
		jefe.gameObject.SendMessage("Velocidadvariable", 2.5f);
		Assert.Equal(2.5f, agente.speed);
		jefe.gameObject.SendMessage("DisparoPistola3");
		Cerca(jefe.pos_bala2.position, Copia("bala2").transform.position);
		Cerca(new Vector3(0, 0, 20), Copia("bala2").GetComponent<Rigidbody>().velocity);
		var golpe = Objeto("golpe");
		golpe.tag = "balaplayerpunch";
		jefe.gameObject.SendMessage("OnCollisionEnter", new Collision(golpe));
		Assert.Equal(-1, agente.speed);
		golpe.tag = "balaplayer";
		jefe.gameObject.SendMessage("OnCollisionEnter", new Collision(golpe));
		Assert.True(jefe.anim.GetBool("parabala"));
		jefe.gameObject.SendMessage("MENOSVIDA");
		Assert.Equal(37, jefe.vida);
		jefe.gameObject.SendMessage("teletransportar", 0);
		Assert.Contains(jefe.transform.position, new[] { jefe.teletransport1, jefe.teletransport2, jefe.teletransport3, jefe.teletransport4 }.Select(t => t.position));
	}

	/// <summary>
	/// At 0 health a roll leaves "hitme2" off, and at 1 it sets it. The boss outlives the next
	/// frame with the object still hidden; only "MENOSVIDA" plus another frame destroys it and
	/// shows the object.
	/// </summary>
	[Fact]
	public void rodar_solo_le_afecta_con_vida_y_se_va_a_cero_pero_no_a_uno()
	{
		var jefe = Jefe();
		var rodar = Objeto("rodar");
		rodar.tag = "rodarplayer";
		jefe.vida = 0;
		jefe.gameObject.SendMessage("OnCollisionEnter", new Collision(rodar));
		Assert.False(jefe.anim.GetBool("hitme2"));
		jefe.vida = 1;
		jefe.gameObject.SendMessage("OnCollisionEnter", new Collision(rodar));
		Assert.True(jefe.anim.GetBool("hitme2"));
		Motor.Fotograma();
		Assert.True(jefe != null);
		Assert.False(jefe.objetoactivar.activeSelf);
		jefe.gameObject.SendMessage("MENOSVIDA");
		Motor.Fotograma();
		Assert.True(jefe == null);
		Assert.True(jefe.objetoactivar.activeSelf);
	}

	/// <summary>
	/// With the player 2000 units ahead, the missile moves at 5 along z after 1 s. Moving the
	/// player to +x should leave it, 2 s later, at a speed of 10 to 15 with x velocity above 4 and
	/// its nose within 30 degrees of the player. On a hit it spawns the explosion where it is and
	/// is gone a frame later.
	/// </summary>
	[Fact]
	public void el_misil_teledirigido_acelera_gira_hacia_el_jugador_y_explota()
	{
		var jugador = Jugador(0, 2000);
		var misil = Objeto("misil").AddComponent<MISILTELEDIRIGIDO>();
		var cuerpo = misil.gameObject.AddComponent<Rigidbody>();
		misil.explosion = Objeto("explosion");
		Segundos(1);
		Cerca(new Vector3(0, 0, 5), cuerpo.velocity);
		jugador.transform.position = new Vector3(2000, 0, 0);
		Segundos(2);
		Assert.InRange(cuerpo.velocity.magnitude, 10, 15);
		Assert.True(cuerpo.velocity.x > 4);
		Assert.True(Vector3.Angle(misil.transform.forward, jugador.transform.position - misil.transform.position) < 30);
		var donde = misil.transform.position;
		misil.gameObject.SendMessage("OnCollisionEnter", new Collision(Objeto("pared")));
		Cerca(donde, Copia("explosion").transform.position);
		Motor.Fotograma();
		Assert.True(misil == null);
	}

	/// <summary>
	/// The wall turned 90 degrees about y faces +x; the explosion should appear at (3, 1, 2) facing
	/// the same way.
	/// </summary>
	[Fact]
	public void el_misil_del_jefe_explota_donde_estaba_girado_como_lo_tocado()
	{
		var misil = Objeto("misil", 3, 1, 2).AddComponent<MISILBOSSFINAL1>();
		misil.explosion = Objeto("explosion");
		var pared = Objeto("pared");
		pared.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		misil.gameObject.SendMessage("OnCollisionEnter", new Collision(pared));
		Cerca(new Vector3(3, 1, 2), Copia("explosion").transform.position);
		Cerca(Vector3.right, Copia("explosion").transform.forward);
		Motor.Fotograma();
		Assert.True(misil == null);
	}
}
