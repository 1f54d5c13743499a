/*
 * Builds the player, a weapon model with bullet, rocket and noise templates, the menu manager, and
 * the scope, health, wall-press and camera scripts, then drives them with axis values, button
 * events, named messages and frames. Ammunition and health counts are static and the base
 * constructor resets them, so each test sets the rounds it needs. Spawned copies are counted by
 * name, and the template is among the objects counted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The player's movement, weapons, melee, menus, scope, health, wall press and camera.
/// </summary>
public class JugadorTests : Escena
{
	/// <summary>
	/// A result of 1 means only the template exists and nothing was spawned; 2 means one copy.
	/// </summary>
	static int Cuantos(string nombre) => Motor.objetos.Count(o => o.name == nombre);

	/// <summary>
	/// The third-person muzzle is turned 90 degrees about y, so it faces +x, while the first-person
	/// muzzle faces +z; a bullet's velocity therefore shows which muzzle it left. The AudioSource
	/// lets a test read back the last clip played.
	/// </summary>
	static Stoptrueyfalse Armas()
	{
		var modelo = Objeto("modelo");
		modelo.AddComponent<AudioSource>();
		var armas = Rellenar(modelo.AddComponent<Stoptrueyfalse>());
		armas.projectile = Objeto("bala").AddComponent<Rigidbody>();
		armas.projectilerpg = Objeto("cohete").AddComponent<Rigidbody>();
		armas.RUIDO.tag = "RUIDO";
		armas.pos_CamaraPrimera.position = new Vector3(0, 1.6f, 0.3f);
		armas.pos_CamaraTercera.position = new Vector3(1, 1.5f, -2);
		armas.pos_CamaraTercera.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		armas.sonidodisparador = new AudioClip();
		Motor.Fotograma();
		return armas;
	}

	/// <summary>
	/// Puts the menu on an object that also carries the pause manager and gives it the player's
	/// animator; both menus start hidden.
	/// </summary>
	static MENU Menu(ControlenC control)
	{
		var manager = Objeto("manager");
		manager.AddComponent<pause_manager>();
		var menu = Rellenar(manager.AddComponent<MENU>());
		menu.player = control.gameObject;
		menu.pausemanager = manager;
		menu.anim = control.anim;
		menu.animbrazos = manager.AddComponent<Animator>();
		menu.audio = manager.AddComponent<AudioSource>();
		menu.menuarma.SetActive(false);
		menu.menuitem.SetActive(false);
		return menu;
	}

	/// <summary>
	/// With the camera turned toward +x, a stick held at 0.8 for 1 s moves the player 4 units along
	/// x and turns him to face +x. Setting stop and rodar freezes him, zeroes "Speed" and passes
	/// both flags to the animator.
	/// </summary>
	[Fact]
	public void el_stick_mueve_al_jugador_respecto_a_la_camara()
	{
		var control = Jugador();
		control.cameraTransform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Input.PonerEje("Vertical", 0.8f);
		Segundos(1);
		var posicion = control.transform.position;
		Cerca(new Vector3(4, 0, 0), new Vector3(posicion.x, 0, posicion.z));
		Cerca(new Vector3(1, 0, 0), control.transform.forward);
		Assert.Equal(0.8f, control.anim.GetFloat("Speed"));
		control.stop = true;
		control.rodar = true;
		Segundos(1);
		Assert.Equal(posicion.x, control.transform.position.x);
		Assert.Equal(0, control.anim.GetFloat("Speed"));
		Assert.True(control.anim.GetBool("stop") && control.anim.GetBool("rodar"));
	}

	/// <summary>
	/// Reloading from 20 and firing once gives "14/5": six rounds moved out of 20, and one fired.
	/// The bullet starts at the third-person muzzle at 35 along its +x, and the noise copy appears
	/// at the player with the "RUIDO" tag.
	/// </summary>
	[Fact]
	public void la_pistola_recarga_y_dispara_desde_el_canon_de_tercera_persona()
	{
		var control = Jugador();
		var armas = Armas();
		var hud = Objeto("textobalas_pistola");
		var texto = hud.AddComponent<Text>();
		hud.AddComponent<textobalas_pistola>();
		textobalas_pistola.balascargador = 20;
		armas.gameObject.SendMessage("RecargaPistola");
		armas.gameObject.SendMessage("DisparoPistola");
		var bala = Copia("bala");
		Assert.Equal(2, Cuantos("bala"));
		Cerca(armas.pos_CamaraTercera.position, bala.transform.position);
		Cerca(new Vector3(35, 0, 0), bala.GetComponent<Rigidbody>().velocity);
		Assert.Equal(2, Cuantos("fuego"));
		Cerca(control.transform.position, Copia("RUIDO").transform.position);
		Assert.Equal("RUIDO", Copia("RUIDO").tag);
		Motor.Fotograma();
		Assert.Equal("14/5", texto.text);
	}

	/// <summary>
	/// With one round in each chamber, the three bullets after the template leave the first-person
	/// muzzle at 35, 35 and 65 along z, in the order the messages were sent. The rocket leaves at
	/// 15, and every chamber ends empty.
	/// </summary>
	[Fact]
	public void en_primera_persona_cada_arma_sale_del_canon_de_primera_a_su_velocidad()
	{
		var control = Jugador();
		var armas = Armas();
		control.primeraper = true;
		Motor.Fotograma();
		textobalas_pistola.balasrecamara = textobalas_metralleta.balasrecamara = textobalas_psg1.balasrecamara = textobalas_pg7.balasrecamara = 1;
		foreach (var disparo in new[] { "DisparoPistola", "DisparoMETRALLETA", "DisparoRIFLE", "DisparoRPG" }) {
			armas.gameObject.SendMessage(disparo);
		}
		var balas = Motor.objetos.Where(o => o.name == "bala").Skip(1).ToArray();
		Assert.Equal(new[] { 35f, 35f, 65f }, balas.Select(b => (float)System.Math.Round(b.GetComponent<Rigidbody>().velocity.z)));
		Assert.All(balas, b => Cerca(armas.pos_CamaraPrimera.position, b.transform.position));
		Cerca(new Vector3(0, 0, 15), Copia("cohete").GetComponent<Rigidbody>().velocity);
		Assert.Equal(0, textobalas_pistola.balasrecamara + textobalas_metralleta.balasrecamara + textobalas_psg1.balasrecamara + textobalas_pg7.balasrecamara);
	}

	/// <summary>
	/// An empty pistol spawns nothing and plays the trigger clip. A machine-gun reload with only 10
	/// in reserve moves all 10.
	/// </summary>
	[Fact]
	public void sin_balas_solo_suena_el_gatillo_y_la_recarga_toma_lo_que_queda()
	{
		Jugador();
		var armas = Armas();
		armas.gameObject.SendMessage("DisparoPistola");
		Assert.Equal(1, Cuantos("bala"));
		Assert.Same(armas.sonidodisparador, armas.GetComponent<AudioSource>().ultimoClip);
		Assert.Equal(0, textobalas_pistola.balasrecamara);
		textobalas_metralleta.balascargador = 10;
		armas.gameObject.SendMessage("Recargametralleta");
		Assert.Equal(10, textobalas_metralleta.balasrecamara);
		Assert.Equal(0, textobalas_metralleta.balascargador);
	}

	/// <summary>
	/// Only layer 10 is struck. A unit box centred at z 3 has its near face 2.5 from the player at
	/// the origin, so consciousness stays 6; at z 1.5 the face is 1 away and it drops to 5. The
	/// guard script is disabled so that its own frames change nothing.
	/// </summary>
	[Fact]
	public void el_punetazo_alcanza_a_un_guardia_a_menos_de_dos_unidades()
	{
		var control = Jugador();
		var armas = Armas();
		armas.layerMask = 1 << 10;
		control.transform.position = Vector3.zero;
		var guardia = Objeto("guardia", 0, 0, 3);
		guardia.layer = 10;
		guardia.AddComponent<BoxCollider>();
		var ia = guardia.AddComponent<Enemy_mesh_IA>();
		ia.enabled = false;
		armas.gameObject.SendMessage("activabolaPUNCH");
		Assert.Equal(6, ia.vidaconsciente);
		guardia.transform.position = new Vector3(0, 0, 1.5f);
		armas.gameObject.SendMessage("activabolaPUNCH");
		Assert.Equal(5, ia.vidaconsciente);
		Assert.True(ia.hitme);
	}

	/// <summary>
	/// The kick reuses the punch ball under the "rodarplayer" tag and puts the "balaplayerpunch"
	/// tag back when it ends.
	/// </summary>
	[Fact]
	public void los_eventos_ponen_y_quitan_las_banderas_y_la_patada_cambia_la_etiqueta()
	{
		var control = Jugador();
		var armas = Armas();
		armas.gameObject.SendMessage("Stoptrue");
		Assert.True(control.stop);
		control.rodar = control.hitme = true;
		armas.gameObject.SendMessage("rodarfalse");
		armas.gameObject.SendMessage("hitmefalse");
		Assert.False(control.rodar || control.hitme);
		armas.gameObject.SendMessage("activabolaPatada");
		Assert.Equal("rodarplayer", armas.bolapunch.tag);
		Assert.True(armas.bolapunch.activeSelf);
		armas.gameObject.SendMessage("desactivabolaPatada");
		Assert.Equal("balaplayerpunch", armas.bolapunch.tag);
		Assert.False(armas.bolapunch.activeSelf);
	}

	/// <summary>
	/// Attack pressed while the player is in the trigger starts the strangle for both. After 1 s
	/// the player stands at (3, 0, 3), and 2.1 s after the start the trigger is destroyed.
	/// </summary>
	[Fact]
	public void estrangular_fija_al_jugador_y_el_trigger_se_va_a_los_dos_segundos()
	{
		var control = Jugador();
		var guardia = Objeto("guardia").AddComponent<Enemy_mesh_IA>();
		guardia.enabled = false;
		var trigger = Rellenar(Objeto("trigger").AddComponent<Triggerahorccar>());
		trigger.Player = control.gameObject;
		trigger.enemy = guardia.gameObject;
		trigger.alarmamanager.AddComponent<ALARMA>();
		trigger.pos_ahorcar.position = new Vector3(3, 0, 3);
		Motor.Fotograma();
		Input.Pulsar("atack");
		trigger.gameObject.SendMessage("OnTriggerStay", control.GetComponent<Collider>());
		Assert.True(control.ahorcar && guardia.ahorcar);
		Segundos(1);
		Cerca(new Vector3(3, 0, 3), control.transform.position);
		Segundos(1.1f);
		Assert.True(trigger == null);
	}

	/// <summary>
	/// "GAMEOVER" at 0 health restores the static health to 40, hides the player's things and shows
	/// the game-over screen.
	/// </summary>
	[Fact]
	public void fin_del_juego()
	{
		Jugador();
		var armas = Armas();
		armas.GameOver.SetActive(false);
		Vida.vida = 0;
		armas.gameObject.SendMessage("GAMEOVER");
		Assert.Equal(40, Vida.vida);
		Assert.False(armas.CosasdelPlayer.activeSelf);
		Assert.True(armas.GameOver.activeSelf);
	}

	/// <summary>
	/// Opening the weapon menu stops time. Horizontal pressed with the axis at -1 picks weapon 3,
	/// closes the menu and restarts time; a frame later only the third selection mark shows and the
	/// animator's "arma" is 3.
	/// </summary>
	[Fact]
	public void el_menu_de_armas_para_el_tiempo_y_una_direccion_elige_y_cierra()
	{
		var menu = Menu(Jugador());
		Input.Soltar("Menuarma");
		Motor.Fotograma();
		Assert.True(menu.menuarma.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Input.Pulsar("Horizontal");
		Input.PonerEje("Horizontal", -1);
		Motor.Fotograma();
		Assert.Equal(3, menu.arma);
		Assert.False(menu.menuarma.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Motor.Fotograma();
		Assert.True(menu.armaselect3.activeSelf && !menu.armaselect0.activeSelf);
		Assert.Equal(3, menu.anim.GetInteger("arma"));
	}

	/// <summary>
	/// The item menu is opened first, so the weapon menu stays shut. An axis of 1 picks item 1 and
	/// time runs again; each pausar call then toggles time, off and back on.
	/// </summary>
	[Fact]
	public void un_menu_no_abre_con_el_otro_abierto_y_la_pausa_mantiene_el_tiempo_parado()
	{
		var menu = Menu(Jugador());
		Input.Soltar("Menuitem");
		Motor.Fotograma();
		Input.Soltar("Menuarma");
		Motor.Fotograma();
		Assert.True(menu.menuitem.activeSelf);
		Assert.False(menu.menuarma.activeSelf);
		Input.Pulsar("Vertical");
		Input.PonerEje("Vertical", 1);
		Motor.Fotograma();
		Assert.Equal(1, menu.item);
		Assert.Equal(1, Time.timeScale);
		menu.GetComponent<pause_manager>().pausar();
		Motor.Fotograma();
		Assert.Equal(0, Time.timeScale);
		menu.GetComponent<pause_manager>().pausar();
		Motor.Fotograma();
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// Without a ration the kit does nothing; with one, it fills health to 40, spends the ration
	/// and sets the item to 3.
	/// </summary>
	[Fact]
	public void USEKIT_gasta_una_racion_por_la_salud_entera_y_sin_racion_no_hace_nada()
	{
		var menu = Menu(Jugador());
		Vida.vida = 10;
		menu.USEKIT();
		Assert.Equal(10, Vida.vida);
		textobalas_RATION.balasrecamara = 1;
		menu.USEKIT();
		Assert.Equal(40, Vida.vida);
		Assert.Equal(0, textobalas_RATION.balasrecamara);
		Assert.Equal(3, menu.item);
	}

	/// <summary>
	/// Going from weapon 3 to 1 releases first person and stop. Item 2 clears the weapon after a
	/// frame, and a hit clears the item after another.
	/// </summary>
	[Fact]
	public void dejar_el_arma_3_libera_al_jugador_y_la_caja_cae_con_un_golpe()
	{
		var control = Jugador();
		var menu = Menu(control);
		menu.arma = 3;
		control.primeraper = control.stop = true;
		menu.armafuntion(1);
		Assert.False(control.primeraper || control.stop);
		Assert.Equal(1, menu.arma);
		menu.itemfuntion(2);
		Motor.Fotograma();
		Assert.Equal(0, menu.arma);
		control.hitme = true;
		Motor.Fotograma();
		Assert.Equal(0, menu.item);
	}

	/// <summary>
	/// Weapon 2 turns off the pistol's renderer and weapon 1 turns it back on. Only the pistol's
	/// static pickup flag is set, so only its button shows.
	/// </summary>
	[Fact]
	public void solo_se_ve_el_arma_en_la_mano_y_los_botones_de_las_armas_recogidas()
	{
		var menu = Menu(Jugador());
		var arma = Objeto("pistola").AddComponent<Renderer>();
		var desactivo = Objeto("desactivo").AddComponent<desactivoarma>();
		desactivo.armaobjeto = arma.gameObject;
		desactivo.menu = menu.gameObject;
		var botones = Rellenar(Objeto("botones").AddComponent<GetObjectMENU>());
		GetObjectMENU.GetPistola = true;
		GetObjectMENU.GetMETRALLETA = GetObjectMENU.GetRPG = GetObjectMENU.GetPSG = false;
		menu.arma = 2;
		Motor.Fotograma();
		Assert.False(arma.enabled);
		Assert.True(botones.pistolaboton.activeSelf);
		Assert.False(botones.metralletaboton.activeSelf || botones.rpgboton.activeSelf || botones.psgboton.activeSelf);
		menu.arma = 1;
		Motor.Fotograma();
		Assert.True(arma.enabled);
	}

	/// <summary>
	/// Item 4 puts the luminous array itself on the body's renderer and switches to the thermal
	/// camera; item 1 restores the original array, checked by reference.
	/// </summary>
	[Fact]
	public void las_gafas_termicas_cambian_materiales_y_camara()
	{
		var menu = Menu(Jugador());
		var cuerpo = Objeto("cuerpo");
		var normal = new[] { new Material() };
		cuerpo.AddComponent<Renderer>().materials = normal;
		var termico = cuerpo.AddComponent<MaterialTermico>();
		termico.materialluminoso = new[] { new Material() };
		termico.manager = menu.gameObject;
		var gafas = Rellenar(Objeto("gafas").AddComponent<THERMALGLASSESACTIVE>());
		gafas.managerMenu = menu.gameObject;
		menu.item = 4;
		Motor.Fotograma();
		Assert.Same(termico.materialluminoso, termico.mirend.materials);
		Assert.True(gafas.Termalcamera.activeSelf && !gafas.francocamera.activeSelf);
		menu.item = 1;
		Motor.Fotograma();
		Assert.Same(normal, termico.mirend.materials);
		Assert.False(gafas.Termalcamera.activeSelf);
	}

	/// <summary>
	/// Camera components are added to both scope cameras so their field of view can be read.
	/// </summary>
	francotiradorprimera Mira(ControlenC control, MENU menu)
	{
		var mira = Rellenar(Objeto("mira").AddComponent<francotiradorprimera>());
		mira.menuarma = menu.gameObject;
		mira.player = control.gameObject;
		mira.camaraFrancocamara = mira.camaraFranco.AddComponent<Camera>();
		mira.camaraThermscamera = mira.camaraTherms.AddComponent<Camera>();
		return mira;
	}

	/// <summary>
	/// Weapon 3 shows the scope and forces first person with stop. Attack zooms to a field of view
	/// of 8 and Jump returns to 36; with item 4, attack zooms the thermal camera instead, and item
	/// 0 brings back the sniper camera. Health of 0.5 clears the weapon and ends first person.
	/// </summary>
	[Fact]
	public void el_rifle_pone_la_mira_en_primera_persona_y_hace_zoom()
	{
		var control = Jugador();
		var menu = Menu(control);
		var mira = Mira(control, menu);
		menu.arma = 3;
		Motor.Fotograma();
		Assert.True(mira.Mirillatex.activeSelf && mira.camaraFranco.activeSelf);
		Assert.True(control.primeraper && control.stop);
		Input.Soltar("atack");
		Motor.Fotograma();
		Assert.Equal(8, mira.camaraFrancocamara.fieldOfView);
		Input.Soltar("Jump");
		Motor.Fotograma();
		Assert.Equal(36, mira.camaraFrancocamara.fieldOfView);
		menu.item = 4;
		Input.Soltar("atack");
		Motor.Fotograma();
		Assert.True(mira.camaraTherms.activeSelf && !mira.camaraFranco.activeSelf);
		Assert.Equal(8, mira.camaraThermscamera.fieldOfView);
		menu.item = 0;
		Motor.Fotograma();
		Assert.True(mira.camaraFranco.activeSelf && !mira.camaraTherms.activeSelf);
		Vida.vida = 0.5f;
		Motor.Fotograma();
		Assert.Equal(0, menu.arma);
		Assert.False(control.primeraper || mira.camaraFranco.activeSelf);
	}

	/// <summary>
	/// Weapon 1 hides the scope, resets its zoom from 8 to 36 and leaves first person; weapon 4
	/// sets first person and stop.
	/// </summary>
	[Fact]
	public void otra_arma_oculta_la_mira_y_el_arma_4_fija_la_primera_persona()
	{
		var control = Jugador();
		var menu = Menu(control);
		var mira = Mira(control, menu);
		mira.camaraFrancocamara.fieldOfView = 8;
		menu.arma = 1;
		Motor.Fotograma();
		Assert.False(mira.Mirillatex.activeSelf || mira.camaraFranco.activeSelf);
		Assert.Equal(36, mira.camaraFrancocamara.fieldOfView);
		Assert.False(control.primeraper);
		menu.arma = 4;
		Motor.Fotograma();
		Assert.True(control.primeraper && control.stop);
	}

	Vida Salud(ControlenC control, MENU menu)
	{
		var vida = Objeto("vida").AddComponent<Vida>();
		vida.barravida = Objeto("barra").AddComponent<RectTransform>();
		vida.player = control.gameObject;
		vida.manager = menu.gameObject;
		return vida;
	}

	/// <summary>
	/// 10 health of 40 scales the bar to 0.25. With the ration chosen and one in stock, falling to
	/// 0 restores 40 and spends it, so the player lives.
	/// </summary>
	[Fact]
	public void la_barra_sigue_a_la_salud_y_una_racion_salva_al_jugador()
	{
		var control = Jugador();
		var menu = Menu(control);
		var vida = Salud(control, menu);
		Vida.vida = 10;
		Motor.Fotograma();
		Assert.Equal(0.25f, vida.barravida.localScale.x);
		menu.item = 3;
		textobalas_RATION.balasrecamara = 1;
		Vida.vida = 0;
		Motor.Fotograma();
		Assert.Equal(40, Vida.vida);
		Assert.Equal(0, textobalas_RATION.balasrecamara);
		Assert.False(control.die);
	}

	/// <summary>
	/// Without a ration, two frames at 0 health set die on the player and "die" on his animator.
	/// </summary>
	[Fact]
	public void sin_racion_el_jugador_muere()
	{
		var control = Jugador();
		var menu = Menu(control);
		Salud(control, menu);
		menu.item = 3;
		Vida.vida = 0;
		Fotogramas(2);
		Assert.True(control.die);
		Assert.True(control.anim.GetBool("die"));
	}

	/// <summary>
	/// The wall spans x -1.5 to 1.5 with its near face at z 0.6. Along +z, a ray from the left
	/// origin at x -2 passes outside it, while one from the right origin at x 1 meets it; the left
	/// flag ends set and the right one clear. Pushing turns the model from 45 degrees to face +z
	/// and takes "SpeedMov" from the horizontal axis; letting go clears the flags.
	/// </summary>
	[Fact]
	public void empujar_hacia_una_pared_cercana_apoya_al_jugador_y_soltar_lo_despega()
	{
		var control = Jugador();
		var pared = Objeto("pared", 0, 0, 0.7f);
		pared.layer = 9;
		pared.AddComponent<BoxCollider>().size = new Vector3(3, 2, 0.2f);
		var modelo = Objeto("modelo");
		modelo.transform.rotation = Quaternion.Euler(new Vector3(0, 45, 0));
		var apoyo = Rellenar(modelo.AddComponent<apoyarpared>());
		apoyo.layerMask = 1 << 9;
		apoyo.Player = control.transform;
		apoyo.anim = control.anim;
		apoyo.origenIZQ.position = new Vector3(-2, 0, 0);
		apoyo.origenDER.position = new Vector3(1, 0, 0);
		Input.PonerEje("Vertical", 1);
		Input.PonerEje("Horizontal", 0.3f);
		Fotogramas(2);
		Assert.True(control.pared);
		Cerca(Vector3.forward, modelo.transform.forward);
		Assert.Equal(0.3f, control.anim.GetFloat("SpeedMov"));
		Assert.True(control.camparedIZQ);
		Assert.False(control.camparedDER);
		Input.PonerEje("Vertical", 0);
		Input.PonerEje("Horizontal", 0);
		Motor.Fotograma();
		Assert.False(control.pared || control.camparedIZQ);
	}

	/// <summary>
	/// The camera backs away from its origin by at most 4 and rises by at most 1.5, colliding only
	/// with layer 9.
	/// </summary>
	ZoomCamera Zoom(float x, float y, float z)
	{
		var zoom = Objeto("camara", x, y, z).AddComponent<ZoomCamera>();
		zoom.origen = Objeto("origen").transform;
		zoom.distmaxorigen = 4;
		zoom.distmaxorigenup = 1.5f;
		zoom.layerMask = 1 << 9;
		return zoom;
	}

	/// <summary>
	/// With nothing in the way, 2 s bring the camera to both limits.
	/// </summary>
	[Fact]
	public void la_camara_se_aleja_hasta_su_tope_atras_y_su_tope_arriba()
	{
		var zoom = Zoom(0, 0, 0);
		Segundos(2);
		Cerca(new Vector3(0, 1.5f, -4), zoom.transform.position, 0.2f);
	}

	/// <summary>
	/// The wall's near face is at z -2.4 and the ceiling's underside is at y 1.1. An up limit of 10
	/// leaves the ceiling as the only cap, so the camera settles near both faces.
	/// </summary>
	[Fact]
	public void una_pared_detras_o_un_techo_acercan_la_camara()
	{
		var zoom = Zoom(0, 3, -4);
		zoom.distmaxorigenup = 10;
		var pared = Objeto("pared", 0, 0, -2.5f);
		pared.layer = 9;
		pared.AddComponent<BoxCollider>().size = new Vector3(4, 4, 0.2f);
		var techo = Objeto("techo", 0, 1.2f, 0);
		techo.layer = 9;
		techo.AddComponent<BoxCollider>().size = new Vector3(4, 0.2f, 4);
		Segundos(1);
		Cerca(new Vector3(0, 1.1f, -2.4f), zoom.transform.position, 0.35f);
	}

	/// <summary>
	/// One frame at speed 6 covers 6 × 1/60 = 0.1 of the 10 units, hence x 1. The copier faces +x
	/// at once, and the watcher, 5 units behind on z, looks along +z. After 3 s the follower has
	/// reached the target and faces +x.
	/// </summary>
	[Fact]
	public void seguir_igualar_y_mirar_al_objetivo()
	{
		var objetivo = Objeto("objetivo", 10, 0, 0);
		objetivo.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		var sigue = Objeto("sigue").AddComponent<Followpositionandrotation>();
		sigue.target = objetivo.transform;
		sigue.SpeedPosition = sigue.SpeedRotation = 6;
		var iguala = Objeto("iguala").AddComponent<igualarrotacion>();
		iguala.targuet = objetivo.transform;
		var mira = Objeto("mira", 10, 0, -5).AddComponent<lookat>();
		mira.target = objetivo.transform;
		Motor.Fotograma();
		Cerca(new Vector3(1, 0, 0), sigue.transform.position);
		Cerca(new Vector3(1, 0, 0), iguala.transform.forward);
		Cerca(new Vector3(0, 0, 1), mira.transform.forward);
		Segundos(3);
		Cerca(new Vector3(10, 0, 0), sigue.transform.position);
		Cerca(new Vector3(1, 0, 0), sigue.transform.forward);
	}
}
