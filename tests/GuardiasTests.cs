using UnityEngine;
using Xunit;

/// <summary>
/// J1-J4: guards, the alarm and surveillance cameras.
/// </summary>
public class GuardiasTests : Escena
{
	GameObject alarma = Objeto("ALARMA");
	GameObject jugador = Objeto("PLAYER", 0, 0, 20);
	Animator animjugador;

	public GuardiasTests()
	{
		alarma.AddComponent<ALARMA>();
		jugador.tag = "Player";
		animjugador = jugador.AddComponent<Animator>();
	}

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
		ia.alarmamanager = alarma;
		ia.target = jugador.transform;
		ia.interrogacion = Objeto("interrogacion");
		ia.estrellitas = Objeto("estrellitas");
		ia.pos_ahorcar = Objeto("pos_ahorcar").transform;
		ia.patrolWayPoints = System.Array.ConvertAll(puntos, p => Objeto("punto", p.x, p.y, p.z).transform);
		return ia;
	}

	[Fact]
	public void J1_el_guardia_patrulla_sus_puntos_esperando_en_cada_uno()
	{
		var ia = Guardia(new Vector3(0, 0, 4), new Vector3(4, 0, 4));
		ia.patrolSpeed = 2;
		Segundos(1);
		Assert.True(ia.anim.GetBool("camina"));
		Segundos(1.5f);
		Cerca(new Vector3(0, 0, 4), ia.transform.position);
		Assert.False(ia.anim.GetBool("camina"));
		Segundos(2.7f);
		Cerca(new Vector3(4, 0, 4), ia.transform.position);
		Segundos(3);
		Cerca(new Vector3(0, 0, 4), ia.transform.position);
	}
}
