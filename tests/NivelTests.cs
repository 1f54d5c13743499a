/*
 * Tests level flow components with a scripted engine. Each test builds objects with Objeto,
 * attaches the component it checks, and drives it with SendMessage trigger and collision calls,
 * screen clicks, and frame or time steps through Motor and Segundos. It then asserts on animation
 * clips, active flags, the loaded scene and PlayerPrefs. Much of the game state sits in static
 * fields such as the textobalas_ counters, Vida.vida and MENU_IDIOMA.english, or in PlayerPrefs.
 * For that reason, tests set those values before the first Motor.Fotograma and reset them when the
 * second half of a test has to start from zero.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Doors, the elevator, level start, menus, objectives and briefings.
/// </summary>
public class NivelTests : Escena
{
	/// <summary>
	/// Sends one click at screen coordinates and then advances one frame, so the next assertion
	/// sees the click after it has been handled.
	/// </summary>
	static void Clic(float x, float y)
	{
		Motor.Clic(new Vector2(x, y));
		Motor.Fotograma();
	}

	[Fact]
	public void la_puerta_abre_con_tarjeta_suficiente_y_se_cierra_al_salir()
	{
		var puerta = Objeto("puerta").AddComponent<PUERTATRIGGER>();
		puerta.Puerta = puerta.gameObject.AddComponent<Animation>();
		// Door level 2 against a card level of 2 is the equal case, which is expected to open.
		puerta.nupuerta = 2;
		var guardia = Objeto("guardia");
		// The collider that enters is tagged Enemy, not the player, so the door also reacts to
		// guards, judged by the same card check.
		guardia.tag = "Enemy";
		// The card level is read from the static textobalas_TargetaLv.balasrecamara, so setting it
		// here is enough to give the player that card.
		textobalas_TargetaLv.balasrecamara = 2;
		puerta.gameObject.SendMessage("OnTriggerEnter", guardia.AddComponent<BoxCollider>());
		Assert.True(puerta.Puerta.IsPlaying("abierto"));
		puerta.gameObject.SendMessage("OnTriggerExit", guardia.GetComponent<Collider>());
		Assert.True(puerta.Puerta.IsPlaying("cerrando"));
	}

	[Fact]
	public void con_tarjeta_menor_luz_roja_y_sigue_cerrada()
	{
		var puerta = Objeto("puerta").AddComponent<PUERTATRIGGER>();
		puerta.Puerta = puerta.gameObject.AddComponent<Animation>();
		// Door 3 with card 2 is the failing case: the door shows the luzroja clip, and on exit it
		// falls back to cerrado instead of cerrando.
		puerta.nupuerta = 3;
		var jugador = Jugador().GetComponent<Collider>();
		textobalas_TargetaLv.balasrecamara = 2;
		puerta.gameObject.SendMessage("OnTriggerEnter", jugador);
		Assert.True(puerta.Puerta.IsPlaying("luzroja"));
		puerta.gameObject.SendMessage("OnTriggerExit", jugador);
		Assert.True(puerta.Puerta.IsPlaying("cerrado"));
	}

	/// <summary>
	/// Builds an elevator whose stop object carries a GraphicRaycaster and an Image on each mobile
	/// control. This lets the tests see those controls being disabled while the elevator menu is
	/// open and enabled again afterwards.
	/// </summary>
	static TRIGGERASCENSOR Ascensor()
	{
		var ascensor = Rellenar(Objeto("ascensor").AddComponent<TRIGGERASCENSOR>());
		var detente = Rellenar(ascensor.Detenteobjeto.AddComponent<lavariableDETENTE>());
		detente.mobilecambas.AddComponent<GraphicRaycaster>();
		foreach (var boton in new[] { detente.movjoystick, detente.movjoystickfondo, detente.botonview, detente.botonjump, detente.botonpunch, detente.botonshoot }) {
			boton.AddComponent<Image>();
		}
		ascensor.Levetoload1 = "nivel2";
		// poslevel 1 is what later makes StartscriptHF3 place the player and camera at
		// posPlayerStart1 and posCameraStart1 rather than at the 0 start.
		ascensor.poslevel = 1;
		return ascensor;
	}

	[Fact]
	public void el_ascensor_guarda_todo_y_el_siguiente_nivel_lo_recupera()
	{
		var ascensor = Ascensor();
		var detente = ascensor.Detenteobjeto.GetComponent<lavariableDETENTE>();
		ascensor.gameObject.SendMessage("OnTriggerEnter", Jugador().GetComponent<Collider>());
		Motor.Fotograma();
		// Entering the elevator should freeze the player through detente, show the elevator text,
		// and hide the pause menu, the shoot button and UI raycasting.
		Assert.True(detente.detente && ascensor.Textoascensor.activeSelf);
		Assert.False(detente.canvasmenu.activeSelf || detente.botonshoot.GetComponent<Image>().enabled || detente.mobilecambas.GetComponent<GraphicRaycaster>().enabled);
		// The counters are set only after the trigger and just before boton1, so whatever boton1
		// stores must reflect these exact values: 30, 7, 4, 2 and 1.
		textobalas_pistola.balascargador = 30;
		textobalas_pistola.balasrecamara = 7;
		textobalas_psg1.balasrecamara = 4;
		textobalas_TargetaLv.balasrecamara = 2;
		textobalas_RATION.balasrecamara = 1;
		ascensor.boton1();
		Assert.Equal("nivel2", Application.loadedLevelName);
		Assert.True(ascensor.Objetoloading.activeSelf);
		Assert.False(detente.detente);
		// One frame after boton1 the mobile UI is expected to be back on, because detente was
		// already cleared.
		Motor.Fotograma();
		Assert.True(detente.canvasmenu.activeSelf && detente.botonshoot.GetComponent<Image>().enabled);

		Motor.Limpiar();
		// The counters and Vida are overwritten after Limpiar, so the values that return on the
		// next frame cannot come from these fields and must have been stored by boton1.
		textobalas_pistola.balascargador = textobalas_pistola.balasrecamara = textobalas_psg1.balasrecamara = 0;
		textobalas_TargetaLv.balasrecamara = textobalas_RATION.balasrecamara = 0;
		Vida.vida = 3;
		var inicio = Rellenar(Objeto("inicio").AddComponent<StartscriptHF3>());
		inicio.intro.SetActive(false);
		inicio.posPlayerStart1.position = new Vector3(5, 0, 5);
		inicio.posCameraStart1.position = new Vector3(5, 2, 1);
		Motor.Fotograma();
		Assert.Equal(new[] { 30, 7, 4, 2, 1 }, new[] { textobalas_pistola.balascargador, textobalas_pistola.balasrecamara, textobalas_psg1.balasrecamara, textobalas_TargetaLv.balasrecamara, textobalas_RATION.balasrecamara });
		// Vida starts this half at 3 and is expected to be 40 after the level start, so the start
		// script sets health itself rather than keeping the previous value.
		Assert.Equal(40, Vida.vida);
		Cerca(new Vector3(5, 0, 5), inicio.Player.position);
		Cerca(new Vector3(5, 2, 1), inicio.Camaraplayer.position);
		Assert.False(inicio.intro.activeSelf);
	}

	[Fact]
	public void salir_del_ascensor_sin_elegir_suelta_al_jugador_y_boton2B_carga_su_escena()
	{
		var ascensor = Ascensor();
		var jugador = Jugador().GetComponent<Collider>();
		ascensor.gameObject.SendMessage("OnTriggerEnter", jugador);
		// Leaving without pressing a button must undo both effects of entering: the freeze and the
		// text.
		ascensor.gameObject.SendMessage("OnTriggerExit", jugador);
		Assert.False(ascensor.Detenteobjeto.GetComponent<lavariableDETENTE>().detente || ascensor.Textoascensor.activeSelf);
		ascensor.gameObject.SendMessage("OnTriggerEnter", jugador);
		ascensor.botoncancel();
		Assert.False(ascensor.Detenteobjeto.GetComponent<lavariableDETENTE>().detente || ascensor.Textoascensor.activeSelf);
		ascensor.Levetoload2B = "nivel3";
		ascensor.boton2B();
		// boton2B loads the fixed scene scifiSCENARIO and records Levetoload2B under SAVELEVEL as
		// the level to continue from.
		Assert.Equal("scifiSCENARIO", Application.loadedLevelName);
		Assert.Equal("nivel3", PlayerPrefs.GetString("SAVELEVEL"));
	}

	[Fact]
	public void una_partida_nueva_borra_lo_guardado_y_empieza_con_la_intro()
	{
		// Saved data is planted first so the test can show that Startscript erases it: a saved
		// start position of 2 and a pistol magazine of 30.
		PlayerPrefs.SetInt("posicionstart", 2);
		PlayerPrefs.SetInt("balaspistolacargador", 30);
		Objeto("intro").AddComponent<StartINTRO>();
		textobalas_pg7.balasrecamara = 3;
		Objeto("start").AddComponent<Startscript>();
		Motor.Fotograma();
		Assert.Equal(0, textobalas_pg7.balasrecamara);
		var inicio = Rellenar(Objeto("inicio").AddComponent<StartscriptHF3>());
		inicio.intro.SetActive(false);
		inicio.posPlayerStart0.position = new Vector3(1, 0, 2);
		Motor.Fotograma();
		// After the wipe the level start falls back to posPlayerStart0, turns the intro on, and
		// leaves the pistol magazine at 0 instead of restoring 30.
		Assert.True(inicio.intro.activeSelf);
		Cerca(new Vector3(1, 0, 2), inicio.Player.position);
		Assert.Equal(0, textobalas_pistola.balascargador);
	}

	[Fact]
	public void menu_principal_y_calidad()
	{
		var menu = Rellenar(Objeto("menu").AddComponent<MenuPrincipalHF>());
		// With no SAVELEVEL stored, continuing goes to avion; once nivel4 is saved, continuing
		// goes there, while newgame still goes to avion.
		menu.continuegame();
		Assert.Equal("avion", Application.loadedLevelName);
		PlayerPrefs.SetString("SAVELEVEL", "nivel4");
		menu.continuegame();
		Assert.Equal("nivel4", Application.loadedLevelName);
		menu.newgame();
		Assert.Equal("avion", Application.loadedLevelName);
		menu.qUALLITYOPTIONS();
		Assert.Equal("QUALITY", Application.loadedLevelName);
		menu.VRMISSION();
		Assert.StartsWith("https://", Application.urlAbierta);
		Objeto("calidad").AddComponent<Qualitysettings>();
		// The click at (400, 275) is expected to set quality level 2 and return to the PRINCIPAL
		// scene.
		Clic(400, 275);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal("PRINCIPAL", Application.loadedLevelName);
	}

	[Fact]
	public void niveles_progreso_y_botones_de_carga()
	{
		var niveles = Rellenar(Objeto("niveles").AddComponent<PRINCIPAL_MENU_NIVELES>());
		niveles.Loadnivel(3);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(niveles.nowloading.activeSelf);
		// With LastLevel 2, button 2 stays active and button 3 is hidden, so a button stays shown
		// while its number is at most LastLevel.
		PlayerPrefs.SetInt("LastLevel", 2);
		var boton2 = Objeto("boton2").AddComponent<botondesactiva>();
		boton2.minivelboton = 2;
		var boton3 = Objeto("boton3").AddComponent<botondesactiva>();
		boton3.minivelboton = 3;
		Rellenar(Objeto("siguiente").AddComponent<NEXTLEVELBUTTON>()).botonnextlevel("nivel5");
		Assert.Equal("nivel5", Application.loadedLevelName);
		Objeto("cargar").AddComponent<LOADLEVEL_ACTIVAR>().NombreLevel = "nivel6";
		Motor.Fotograma();
		Assert.True(boton2.gameObject.activeSelf);
		Assert.False(boton3.gameObject.activeSelf);
		Assert.Equal("nivel6", Application.loadedLevelName);
		// ResetoCERO(0) is expected to write 0 into LastLevel.
		niveles.ResetoCERO(0);
		Assert.Equal(0, PlayerPrefs.GetInt("LastLevel"));
	}

	[Fact]
	public void un_objetivo_cuenta_una_vez_y_la_meta_aparece_al_llegar()
	{
		var contar = Rellenar(Objeto("contar").AddComponent<Condicion_contar_enemigos>());
		contar.objetivosnecesarios = 2;
		contar.Goal.SetActive(false);
		Objetivodisparar Blanco()
		{
			var blanco = Objeto("blanco").AddComponent<Objetivodisparar>();
			blanco.objetivo = blanco.gameObject.AddComponent<Animation>();
			blanco.gameObject.AddComponent<BoxCollider>();
			blanco.contar = contar.gameObject;
			return blanco;
		}
		var bala = Objeto("bala");
		bala.tag = "balaplayer";
		var uno = Blanco();
		// The same player bullet hits twice with a frame in between, and the count stays at 1. The
		// die clip plays, and the goal stays hidden at 1 of the 2 needed.
		uno.gameObject.SendMessage("OnCollisionEnter", new Collision(bala));
		Motor.Fotograma();
		uno.gameObject.SendMessage("OnCollisionEnter", new Collision(bala));
		Assert.Equal(1, contar.objetivos);
		Assert.True(uno.objetivo.IsPlaying("die"));
		Assert.False(contar.Goal.activeSelf);
		// A second target reached by the player's trigger instead of a bullet brings the count to
		// 2, and the goal appears on the next frame.
		Blanco().gameObject.SendMessage("OnTriggerEnter", Jugador().GetComponent<Collider>());
		Motor.Fotograma();
		Assert.True(contar.Goal.activeSelf);
	}

	[Fact]
	public void completar_el_nivel_sube_LastLevel_sin_bajarlo_nunca()
	{
		var jugador = Jugador().GetComponent<Collider>();
		// Finishing scene index 2 raises LastLevel from 1 to 3. It also turns on complete and
		// hides the enemy group and the game objects.
		Application.loadedLevel = 2;
		var fin = Rellenar(Objeto("fin").AddComponent<LevelCompleteTrigger>());
		fin.complete.SetActive(false);
		Motor.Fotograma();
		PlayerPrefs.SetInt("LastLevel", 1);
		fin.gameObject.SendMessage("OnTriggerEnter", jugador);
		Assert.Equal(3, PlayerPrefs.GetInt("LastLevel"));
		Assert.True(fin.complete.activeSelf);
		Assert.False(fin.grupoenemigos.activeSelf || fin.cosasdejuego.activeSelf);
		Motor.Fotograma();
		// Unity's overloaded == reports a destroyed object as null, so this checks that the
		// trigger is gone one frame after completion.
		Assert.True(fin == null);
		var otro = Rellenar(Objeto("fin").AddComponent<LevelCompleteTrigger>());
		Motor.Fotograma();
		// A stored LastLevel of 5 is above what scene 2 would give, so it must stay 5.
		PlayerPrefs.SetInt("LastLevel", 5);
		otro.gameObject.SendMessage("OnTriggerEnter", jugador);
		Assert.Equal(5, PlayerPrefs.GetInt("LastLevel"));
	}

	[Fact]
	public void se_acaba_el_tiempo_fin_del_juego_y_a_los_dos_segundos_se_ocultan()
	{
		var control = Jugador();
		var reloj = Objeto("reloj");
		var texto = reloj.AddComponent<Text>();
		var tiempo = Rellenar(reloj.AddComponent<condiciontiempo>());
		tiempo.player = control.gameObject;
		tiempo.DETENTE.AddComponent<lavariableDETENTE>().enabled = false;
		tiempo.GameOver.SetActive(false);
		// With one second to wait, the text reads "Time Left: 1 sec" on the first frame, and game
		// over has set control.stop and detente by 1.1 s.
		tiempo.tiempoespera = 1;
		Motor.Fotograma();
		Assert.Equal("Time Left: 1 sec", texto.text);
		Segundos(1.1f);
		Assert.True(control.stop && tiempo.GameOver.activeSelf);
		Assert.True(tiempo.DETENTE.GetComponent<lavariableDETENTE>().detente);
		// At 2.9 s the player and enemies are still active, and by 3.1 s they are hidden, which
		// brackets a delay of about two seconds after game over.
		Segundos(1.8f);
		Assert.True(control.gameObject.activeSelf && tiempo.enemies.activeSelf);
		Segundos(0.2f);
		Assert.False(control.gameObject.activeSelf || tiempo.enemies.activeSelf);
		// continuesusados is expected to show the muertes value saved in PlayerPrefs.
		PlayerPrefs.SetInt("muertes", 3);
		var continues = Objeto("continues");
		continues.AddComponent<Text>();
		continues.AddComponent<continuesusados>();
		Motor.Fotograma();
		Assert.Equal("Continues used: 3", continues.GetComponent<Text>().text);
	}

	/// <summary>
	/// Both texts are 100 letters long, which is long enough that one second of typing stays well
	/// short of the end.
	/// </summary>
	static TEXTO_DESCRIPTIVO Informe()
	{
		var informe = Rellenar(Objeto("informe").AddComponent<TEXTO_DESCRIPTIVO>());
		informe.actor.AddComponent<Animation>();
		informe.ENGLISHText = new string('e', 100);
		informe.SPANISHText = new string('s', 100);
		informe.NextObject.SetActive(false);
		return informe;
	}

	[Fact]
	public void el_informe_aparece_a_40_letras_por_segundo_y_Next_lo_completa_y_pasa()
	{
		var informe = Informe();
		Segundos(1);
		// At 40 letters per second, one second gives about 40 letters; the range 38 to 41 leaves
		// room for frame timing.
		Assert.InRange(GUI.textosMostrados[0].Length, 38, 41);
		// The first Next click completes the text without moving on, and only the second click
		// activates NextObject and hides the briefing and its camera.
		Clic(650, 570);
		Motor.Fotograma();
		Assert.Equal(informe.ENGLISHText, GUI.textosMostrados[0]);
		Assert.False(informe.NextObject.activeSelf);
		Clic(650, 570);
		Assert.True(informe.NextObject.activeSelf);
		Assert.False(informe.gameObject.activeSelf || informe.Camara.activeSelf);
	}

	[Fact]
	public void el_informe_en_el_otro_idioma_y_el_cronometrado_pasa_solo()
	{
		// MENU_IDIOMA.english is static and is set before the briefing is created, so the briefing
		// types the SPANISHText string.
		MENU_IDIOMA.english = false;
		var informe = Informe();
		informe.NextTiempoboolean = true;
		informe.NextTiempo = 1;
		// With NextTiempo at 1, the briefing has not moved on at 0.5 s and has moved on by 1.1 s
		// with no click.
		Segundos(0.5f);
		Assert.StartsWith("sssss", GUI.textosMostrados[0]);
		Assert.False(informe.NextObject.activeSelf);
		Segundos(0.6f);
		Assert.True(informe.NextObject.activeSelf);
		Assert.False(informe.gameObject.activeSelf);
	}

	[Fact]
	public void la_opcion_empieza_la_mision_o_lee_el_informe()
	{
		var opcion = Rellenar(Objeto("opcion").AddComponent<TEXTO_DESCRIPTIVO_OPCION>());
		opcion.actor.AddComponent<Animation>();
		opcion.ENGLISHText = new string('e', 100);
		opcion.NextObject.SetActive(false);
		opcion.NombreLevel = "mision";
		// Two clicks at (500, 570) finish the text and then move on, the same pattern as the Next
		// button in the briefing.
		Clic(500, 570);
		Clic(500, 570);
		Assert.True(opcion.NextObject.activeSelf);
		Assert.False(opcion.gameObject.activeSelf);
		opcion.gameObject.SetActive(true);
		// After the object is reactivated, a click at (100, 570) loads NombreLevel and shows the
		// loading object.
		Clic(100, 570);
		Assert.Equal("mision", Application.loadedLevelName);
		Assert.True(opcion.Objetonowloading.activeSelf);
	}

	[Fact]
	public void el_idioma_se_elige_con_las_banderas()
	{
		// The mission texts are static, so they are set before the menu is added and its first
		// frame draws "mission" followed by "LANGUAGE".
		MENU_IDIOMA.misiontextEN = "mission";
		MENU_IDIOMA.misiontextES = "mision";
		Rellenar(Objeto("idioma").AddComponent<MENU_IDIOMA>());
		Motor.Fotograma();
		Assert.Equal(new[] { "mission", "LANGUAGE" }, GUI.textosMostrados);
		// The click at (654, 388) switches to Spanish and the mission text changes on the next
		// frame; the click at (554, 388) switches back.
		Clic(654, 388);
		Motor.Fotograma();
		Assert.False(MENU_IDIOMA.english);
		Assert.Equal("mision", GUI.textosMostrados[0]);
		Clic(554, 388);
		Assert.True(MENU_IDIOMA.english);
	}

	[Fact]
	public void fundido_objeto_a_su_tiempo_y_cuadrado()
	{
		Objeto("fundido").AddComponent<ScreenFader>();
		var activar = Objeto("activar").AddComponent<activartiempo>();
		activar.tiempo = 1;
		activar.objetoactivar = Objeto("objeto");
		activar.objetoactivar.SetActive(false);
		var cuadro = Objeto("cuadro");
		cuadro.AddComponent<RectTransform>();
		cuadro.AddComponent<Cuadrar>();
		// At 0.5 s the object is still off, and by 1.05 s it has been activated, which matches
		// tiempo 1.
		Segundos(0.5f);
		Assert.False(activar.objetoactivar.activeSelf);
		Segundos(0.55f);
		Assert.True(activar.objetoactivar.activeSelf);
		// About 1.05 s into the fade the GUI alpha is expected to lie between 0.65 and 0.72.
		// Cuadrar is expected to make the width 240, checked to three decimals.
		Assert.InRange(GUI.color.a, 0.65f, 0.72f);
		Assert.Equal(240, ((RectTransform)cuadro.transform).sizeDelta.x, 3);
	}
}
