/*
 * Builds the level's objects in code, points each script's fields at them, and then drives 360
 * frames through Motor.Fotograma. The player's one Animator is shared with the menu, the guard and
 * the surveillance camera. The guard and the camera both point at the manager object, which
 * carries MENU, pause_manager and ALARMA. Before each frame the loop plays the player's part;
 * after it the player is held at y 0, and once a second the state is printed.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for one level: the level's objects built in code as its scene holds them,
/// then frames run through the stand-in's loop while the player's part is played.
/// </summary>
public static class Program
{
	/// <summary>
	/// Each object starts on the ground at y 0, and the GameObject constructor also puts it in the
	/// scene that Motor.Fotograma runs.
	/// </summary>
	static GameObject Objeto(string nombre, float x = 0, float z = 0)
	{
		var objeto = new GameObject(nombre);
		objeto.transform.position = new Vector3(x, 0, z);
		return objeto;
	}

	public static void Main()
	{
		// What the previous level's elevator saved.
		PlayerPrefs.SetInt("posicionstart", 1);
		// These are set before the first frame, which is when Motor calls every script's Start.
		PlayerPrefs.SetInt("balaspistolacargador", 30);

		var camara = Objeto("Camaraplayer");
		var player = Objeto("PLAYER");
		player.tag = "Player";
		player.layer = 8;
		// This collider is what GetComponent<Collider>() hands to the camera's OnTriggerStay in
		// the loop.
		player.AddComponent<BoxCollider>();
		player.AddComponent<CharacterController>();
		var control = player.AddComponent<ControlenC>();
		// The same Animator goes to MENU, the guard and the camera below, so they all hold the
		// Animator that ControlenC writes its flags and "Speed" into each frame.
		control.anim = player.AddComponent<Animator>();
		control.cameraTransform = camara.transform;

		var modelo = Objeto("modelo");
		modelo.AddComponent<AudioSource>();
		var eventos = modelo.AddComponent<Stoptrueyfalse>();
		eventos.projectile = Objeto("bala").AddComponent<Rigidbody>();
		eventos.projectile.tag = "balaplayer";
		eventos.fuego = Objeto("fuego");
		eventos.RUIDO = Objeto("ruido");
		eventos.RUIDO.tag = "RUIDO";
		// It is inactive, so GameObject.FindWithTag skips it and a SendMessage to it does nothing
		// until it is activated.
		eventos.RUIDO.SetActive(false);
		eventos.pos_CamaraPrimera = Objeto("canon primera").transform;
		eventos.pos_CamaraTercera = Objeto("canon tercera").transform;

		var manager = Objeto("manager");
		var menu = manager.AddComponent<MENU>();
		menu.player = player;
		menu.anim = control.anim;
		menu.animbrazos = Objeto("brazos").AddComponent<Animator>();
		menu.pausemanager = manager;
		manager.AddComponent<pause_manager>();
		menu.menuarma = Objeto("menuarma");
		menu.menuitem = Objeto("menuitem");
		menu.panelcaja = Objeto("panelcaja");
		menu.armaselect0 = Objeto("arma0");
		menu.armaselect1 = Objeto("arma1");
		menu.armaselect2 = Objeto("arma2");
		menu.armaselect3 = Objeto("arma3");
		menu.armaselect4 = Objeto("arma4");
		menu.itemselect0 = Objeto("item0");
		menu.itemselect1 = Objeto("item1");
		menu.itemselect2 = Objeto("item2");
		menu.itemselect3 = Objeto("item3");
		menu.itemselect4 = Objeto("item4");
		// The alarm sits on the manager object, which the guard's and the camera's alarmamanager
		// fields get below; its alarma and contador are printed once a second.
		var alarma = manager.AddComponent<ALARMA>();

		var vida = Objeto("vida").AddComponent<Vida>();
		vida.barravida = Objeto("barravida").AddComponent<RectTransform>();
		vida.player = player;
		vida.manager = manager;
		var textobalas = Objeto("textobalas_pistola");
		var municion = textobalas.AddComponent<Text>();
		// Each frame, textobalas_pistola's Update writes its static chamber and reserve counts
		// into this Text, and the loop prints that text as ammo.
		textobalas.AddComponent<textobalas_pistola>();

		var inicio = manager.AddComponent<StartscriptHF3>();
		inicio.intro = Objeto("intro");
		inicio.intro.SetActive(false);
		inicio.Player = player.transform;
		inicio.Camaraplayer = camara.transform;
		inicio.posPlayerStart0 = Objeto("start0").transform;
		// Each start pairs a player spot with a camera spot 4 units behind it on z, at x 0, 2, 20
		// and 40.
		inicio.posCameraStart0 = Objeto("start0 camara", 0, -4).transform;
		inicio.posPlayerStart1 = Objeto("start1", 2, 0).transform;
		inicio.posCameraStart1 = Objeto("start1 camara", 2, -4).transform;
		inicio.posPlayerStart2 = Objeto("start2", 20, 0).transform;
		inicio.posCameraStart2 = Objeto("start2 camara", 20, -4).transform;
		inicio.posPlayerStart3 = Objeto("start3", 40, 0).transform;
		inicio.posCameraStart3 = Objeto("start3 camara", 40, -4).transform;

		var guardia = Objeto("soldado", -6, 12);
		guardia.tag = "Enemy";
		guardia.AddComponent<NavMeshAgent>().stoppingDistance = 0.5f;
		guardia.AddComponent<SphereCollider>().radius = 10;
		guardia.AddComponent<Rigidbody>();
		var ia = guardia.AddComponent<Enemy_mesh_IA>();
		ia.patrolSpeed = 1;
		ia.anim = guardia.AddComponent<Animator>();
		ia.animplayer = control.anim;
		ia.alarmamanager = manager;
		ia.target = player.transform;
		ia.interrogacion = Objeto("interrogacion");
		ia.estrellitas = Objeto("estrellitas");
		ia.pos_ahorcar = Objeto("pos_ahorcar").transform;
		// The two patrol points lie 2 units to either side of the guard's start, at z 14 and 10;
		// Motor moves the enabled NavMeshAgent each frame.
		ia.patrolWayPoints = new[] { Objeto("punto 1", -6, 14).transform, Objeto("punto 2", -6, 10).transform };

		var volumen = Objeto("camara de vigilancia", 2, 8);
		var vigilancia = volumen.AddComponent<Trigger_Camera>();
		vigilancia.animplayer = control.anim;
		vigilancia.alarmamanager = manager;
		vigilancia.luzverde = Objeto("luz verde");
		vigilancia.luzroja = Objeto("luz roja");

		// Six seconds at 60 frames a second, the stick pushed half forward.
		Input.PonerEje("Vertical", 0.5f);
		for (int fotograma = 1; fotograma <= 360; fotograma++) {
			if (fotograma == 60) {
				modelo.SendMessage("RecargaPistola");
			}
			if (fotograma == 120) {
				modelo.SendMessage("DisparoPistola");
			}
			// The camera's volume reaches 3 units around it; physics reports the player inside.
			if (Vector3.Distance(player.transform.position, volumen.transform.position) < 3) {
				// The message is delivered at once, ahead of this frame's Update calls.
				volumen.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
			}
			// One frame of 1/60 s runs Start for scripts not yet started, then FixedUpdate,
			// Update, due coroutines, agent and rigidbody moves, OnGUI and the frame's destroys.
			Motor.Fotograma();
			// The floor holds the player up against gravity, as the engine's collisions would.
			if (player.transform.position.y < 0) {
				player.transform.position.y = 0;
			}
			// Runs on every 60th frame, so fotograma / 60 prints the whole seconds 1 to 6.
			if (fotograma % 60 == 0) {
				var p = player.transform.position;
				var g = guardia.transform.position;
				System.Console.WriteLine($"{fotograma / 60} s: player ({p.x:F1}, {p.z:F1})  guard ({g.x:F1}, {g.z:F1})  alarma {alarma.alarma}  contador {alarma.contador:F1}  ammo {municion.text}");
			}
		}
	}
}
