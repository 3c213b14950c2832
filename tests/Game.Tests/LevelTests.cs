/*
 * Tests level gameplay components in a simulated scene. Each test builds objects with the
 * inherited Make and Body helpers and wires component fields through tuple assignment. It then
 * advances frames or seconds with Run, Wait, Press, Enter or ClickAt, and checks drawn textures,
 * GUI texts, component flags and the loaded level. Static fields such as objetivos.QTD and
 * traduzir.@bool are read and written directly. Spawner, Switcher, Hunter, Zone and Trap build the
 * fixtures several tests share.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	/// <summary>
	/// A second texture distinct from the inherited tex, so Drawn can tell which of two images a
	/// component put on screen.
	/// </summary>
	static readonly Texture2D other = new Texture2D(60, 20);

	// A spawner of type T at (x, 0, z) whose enemy waits at the origin.
	static T Spawner<T>(GameObject player, float x, float z, float reach) where T : MonoBehaviour, new()
	{
		GameObject point = Make(x, 0, z);
		// The audio source is added before the spawner so the spawner has one to play audioP on,
		// which later tests read back through audio.lastOneShot.
		point.AddComponent<AudioSource>();
		// Held as dynamic because T may be Spawner or SpawnerMaster, whose same-named fields the
		// MonoBehaviour constraint does not expose. The assignments below bind at run time.
		dynamic spawner = point.AddComponent<T>();
		(spawner.target, spawner.enemy, spawner.playerMan, spawner.reachRange, spawner.audioP) = (point.transform, Make().transform, player.transform, reach, new AudioClip());
		// Every spawner built for one player reuses the player's single ScreenOverlay, so enabling
		// it through one spawner is seen by all of them.
		spawner.Overlay = player.GetComponent<ScreenOverlay>() ?? player.AddComponent<ScreenOverlay>();
		return (T)spawner;
	}

	/// <summary>
	/// Builds a HUD holding the objective counter, and a switcher with fourteen Spawners and one
	/// SpawnerMaster, all placed 50 units along z with reach 1.
	/// </summary>
	static habilitarSpawners Switcher(GameObject player)
	{
		GameObject hud = Make();
		hud.AddComponent<objetivos>();
		habilitarSpawners switcher = hud.AddComponent<habilitarSpawners>();
		switcher.audiS = hud.AddComponent<AudioSource>();
		switcher.spawn = Enumerable.Range(0, 14).Select(i => Spawner<Spawner>(player, 0, 50, 1)).ToArray();
		switcher.masterSpawner = Spawner<SpawnerMaster>(player, 0, 50, 1);
		return switcher;
	}

	/// <summary>
	/// Traces the whole placing sequence: out of range nothing happens, then in range the prompt is
	/// drawn, then holding E counts the objective and wakes the spawners.
	/// </summary>
	[Fact]
	public void HoldingEAtASpotPlacesACameraCountsTheObjectiveAndStartsTheSpawners()
	{
		GameObject player = Make();
		GameObject spot = Make(3, 0, 0);
		spot.AddComponent<Renderer>();
		ColocarCamera place = spot.AddComponent<ColocarCamera>();
		(place.player, place.target, place.cameraP, place.butaoE, place.progressBarFull) = (player.transform, spot.transform, Make(0, -50, 0), tex, other);
		habilitarSpawners switcher = Switcher(player);
		// With the player at the origin and the spot 3 units away, holding E draws no prompt,
		// keeps the count at 0 and leaves every spawner and the alarm audio off.
		Run(1, KeyCode.E);
		Assert.Contains("Objetivo: 0/6", Texts);
		Assert.Null(Drawn(tex));
		Assert.False(switcher.audiS.enabled);
		Assert.DoesNotContain(switcher.spawn, s => s.enabled);
		// Moving to x = 2.5 puts the player 0.5 units from the spot, which is close enough for the
		// E prompt to appear.
		player.transform.position = new Vector3(2.5f, 0, 0);
		Run(1);
		Assert.NotNull(Drawn(tex));
		// After 50 frames of holding E the progress bar is drawn at width 30 and the count is
		// still 0. Another 51 frames, 101 in all, complete the placing.
		Run(50, KeyCode.E);
		Assert.Equal(30, Drawn(other).rect.width, 0);
		Assert.Equal(0, objetivos.QTD);
		Run(51, KeyCode.E);
		Assert.Equal(1, objetivos.QTD);
		// A placed spot turns blue, the HUD reads 1/6, and all fourteen spawners and the audio
		// switch on. The master spawner stays off because only six objectives enable it.
		Assert.Equal(Color.blue, spot.renderer.material.color);
		Assert.Contains("Objetivo: 1/6", Texts);
		Assert.All(switcher.spawn, s => Assert.True(s.enabled));
		Assert.True(switcher.audiS.enabled);
		Assert.False(switcher.masterSpawner.enabled);
		// Holding E for 30 more frames neither counts the spot again nor makes a second clone, so
		// each spot places exactly one camera.
		Run(30, KeyCode.E);
		Assert.Equal(1, objetivos.QTD);
		Assert.Single(PlayerLoop.objects, o => o.name.EndsWith("(Clone)"));
	}

	/// <summary>
	/// The door at 0.5 units accepts only a count of exactly 6. A count of 5 or 7 draws nothing,
	/// loads nothing and leaves the master spawner off.
	/// </summary>
	[Fact]
	public void DoorAndMasterSpawnerWantExactlySixObjectivesAndMudarScoreZeroesThem()
	{
		GameObject player = Make();
		porta exit = Make(0.5f, 0, 0).AddComponent<porta>();
		(exit.player, exit.butao) = (player.transform, tex);
		habilitarSpawners switcher = Switcher(player);
		foreach (int count in new[] { 5, 7 })
		{
			objetivos.QTD = count;
			Press(KeyCode.E);
			Assert.Equal("", Level);
			Assert.Null(Drawn(tex));
			Assert.False(switcher.masterSpawner.enabled);
		}
		objetivos.QTD = 6;
		Press(KeyCode.E);
		// At six objectives a single E press draws the prompt, enables the master spawner and
		// loads the "conseguiu" level.
		Assert.NotNull(Drawn(tex));
		Assert.True(switcher.masterSpawner.enabled);
		Assert.Equal("conseguiu", Level);
		// One frame with a mudarScore in the scene is enough to reset the shared counter to zero.
		Make().AddComponent<mudarScore>();
		Run(1);
		Assert.Equal(0, objetivos.QTD);
	}

	/// <summary>
	/// The same three HUD labels switch language with traduzir.@bool, and at six objectives the
	/// goal label becomes the go-to-the-door instruction. The doubled spaces are part of the
	/// expected strings.
	/// </summary>
	[Fact]
	public void HudLabelsFollowTheLanguage()
	{
		GameObject o = Make();
		o.AddComponent<objetivos>();
		o.AddComponent<Tiro>();
		HealthMy health = o.AddComponent<HealthMy>();
		health.motionBlur = o.AddComponent<MotionBlur>();
		health.vignette = o.AddComponent<Vignetting>();
		objetivos.QTD = 2;
		Run(1);
		// True gives the Portuguese labels. The ammo label reads 5/5 because a fresh Tiro starts
		// full.
		Assert.Equal(new[] { "Objetivo: 2/6", "MUNIÇÃO: 5/5", "VIDA" }, Texts);
		traduzir.@bool = false;
		Run(1);
		Assert.Equal(new[] { "GOAL: 2/6", "AMMO: 5/5", "HEALTH" }, Texts);
		objetivos.QTD = 6;
		Run(1);
		Assert.Contains("GO  TO  THE  DOOR", Texts);
		traduzir.@bool = true;
		Run(1);
		Assert.Contains("VA  PARA  A  PORTA", Texts);
	}

	/// <summary>
	/// Clicks with the mouse at screen centre drive paper pickups. A clicked paper 2 units ahead,
	/// within dist 3, toggles the popup.
	/// </summary>
	[Fact]
	public void PapersAreCollectedShownOnThePopupAndRemovedByClick()
	{
		Eye();
		Input.mousePosition = new Vector3(640, 360, 0);
		GameObject popup = Make(0.5f, 0.5f, 0);
		GUITexture screen = popup.AddComponent<GUITexture>();
		popup.AddComponent<PaperPopup>();
		GameObject note = Body(0, 0, 2, "papel");
		Paper paper = note.AddComponent<Paper>();
		(paper.dist, paper.popupTexture) = (3, tex);
		Run(1);
		Assert.False(screen.enabled);
		Press(0);
		Assert.True(screen.enabled);
		Assert.Same(tex, screen.texture);
		// The inset is centred on the popup's own position, with width 200 and height 100.
		Assert.Equal(new Rect(-100, -50, 200, 100), screen.pixelInset);
		Press(0);
		Assert.False(screen.enabled);
		// Once a CollectPapers exists, the click destroys the paper and raises the shared papels
		// count to 1, instead of only showing the popup.
		Make().AddComponent<CollectPapers>();
		Press(0);
		Assert.False(note);
		Assert.Equal(1, CollectPapers.papels);
		Press(0);
		GameObject clicked = Body(0, 0, 5);
		// DestroyOnClick removes the object clicked at 5 units without needing a tag.
		clicked.AddComponent<DestroyOnClick>();
		Press(0);
		Assert.False(clicked);
		// A "papel" body 4 units ahead lies beyond the 3-unit distance used above and survives the
		// click.
		GameObject far = Body(0, 0, 4, "papel");
		Press(0);
		Assert.True(far);
	}

	/// <summary>
	/// The door 2 units ahead, with reach and door distance 3, shows both prompts. Each E press
	/// alternates the open and close clip, sound and leaf animation.
	/// </summary>
	[Fact]
	public void DoorsOpenAndCloseWithEWhereAimedAndInReach()
	{
		Eye();
		GameObject player = Make();
		GameObject aimed = Body(0, 0, 2, "door");
		aimed.AddComponent<Animation>();
		AudioSource sound = aimed.AddComponent<AudioSource>();
		DoorToggle toggle = aimed.AddComponent<DoorToggle>();
		(toggle.target, toggle.playerMan, toggle.reachRange, toggle.distPorta, toggle.bE) = (aimed.transform, player.transform, 3, 3, tex);
		(toggle.abrirSom, toggle.fechaSom) = (new AudioClip(), new AudioClip());
		toggle.animacao = new[] { new AnimationClip { name = "open" }, new AnimationClip { name = "close" } };
		GameObject leaf = Make();
		leaf.AddComponent<Animation>();
		aparecerE prompt = Make().AddComponent<aparecerE>();
		(prompt.playerMan, prompt.target, prompt.porta, prompt.reachRange, prompt.distPorta, prompt.butaoE) = (player.transform, aimed.transform, leaf.transform, 3, 3, other);
		Run(1);
		Assert.NotNull(Drawn(tex));
		Assert.NotNull(Drawn(other));
		Press(KeyCode.E);
		Assert.True(aimed.animation.IsPlaying("open"));
		Assert.Same(toggle.abrirSom, sound.lastOneShot);
		// The leaf driven by aparecerE plays its own "abrir" and "feichar" clips alongside the
		// door's "open" and "close".
		Assert.True(leaf.animation.IsPlaying("abrir"));
		Press(KeyCode.E);
		Assert.True(aimed.animation.IsPlaying("close"));
		Assert.Same(toggle.fechaSom, sound.lastOneShot);
		Assert.True(leaf.animation.IsPlaying("feichar"));
		// Cutting both distances to 1 and moving the player to z = -5, 7 units off, makes E a
		// no-op: the last close animations keep playing and the prompt disappears.
		toggle.distPorta = prompt.distPorta = 1;
		player.transform.position = new Vector3(0, 0, -5);
		Press(KeyCode.E);
		Assert.True(aimed.animation.IsPlaying("close"));
		Assert.True(leaf.animation.IsPlaying("feichar"));
		Assert.Null(Drawn(tex));
	}

	/// <summary>
	/// The clicked door first opens all three leaves. The second click closes only the first leaf,
	/// while the third keeps its opening animation.
	/// </summary>
	[Fact]
	public void ClickedDoorOpensThreeAndClosesOneAndReachHidesTheItem()
	{
		Eye();
		Body(0, 0, 2, "door");
		GameObject[] leaves = { Make(), Make(), Make() };
		foreach (GameObject leaf in leaves) leaf.AddComponent<Animation>();
		door doors = Make().AddComponent<door>();
		(doors.portas, doors.portas2, doors.portas3, doors.distPorta) = (leaves[0], leaves[1], leaves[2], 3);
		Press(0);
		Assert.All(leaves, l => Assert.True(l.animation.IsPlaying("abrir")));
		Press(0);
		Assert.True(leaves[0].animation.IsPlaying("feichar"));
		Assert.True(leaves[2].animation.IsPlaying("abrir"));
		GameObject player = Make(0, 0, -10), item = Make(), spot = Make(5, 0, 0);
		AudioSource sound = spot.AddComponent<AudioSource>();
		ReachInteractor reach = spot.AddComponent<ReachInteractor>();
		(reach.target, reach.playerMan, reach.ferra, reach.reachRange, reach.abrirSom) = (spot.transform, player.transform, item.transform, 1, new AudioClip());
		// The player ends 0.5 units from the spot at x = 5, inside reach 1. The spot is 15 units
		// from the player's start.
		player.transform.position = new Vector3(5, 0, 0.5f);
		Run(1);
		Assert.False(item.active);
		Assert.True(reach.feito);
		Assert.Same(reach.abrirSom, sound.lastOneShot);
		// Clearing the last sound and running another frame plays nothing, because the set feito
		// flag keeps the interaction from firing twice.
		sound.lastOneShot = null;
		Run(1);
		Assert.Null(sound.lastOneShot);
	}

	/// <summary>
	/// Builds a player at the origin with a health component and a camera child, and an enemy at
	/// (x, 0, 0) that chases the player and deals 0.5 damage.
	/// </summary>
	static enemyScript Hunter(float x)
	{
		GameObject player = Make();
		player.name = "PlayerPrincipal";
		GameObject cam = Make(parent: player.transform);
		cam.AddComponent<Animation>();
		HealthMy health = player.AddComponent<HealthMy>();
		(health.vignette, health.motionBlur, health.camer) = (cam.AddComponent<Vignetting>(), cam.AddComponent<MotionBlur>(), cam.transform);
		GameObject body = Make(x, 0, 0);
		body.AddComponent<Animation>();
		enemyScript enemy = body.AddComponent<enemyScript>();
		(enemy.target, enemy.health, enemy.Overlay, enemy.dano, enemy.perseguir) = (player.transform, health, cam.AddComponent<ScreenOverlay>(), 0.5f, true);
		return enemy;
	}

	[Fact]
	public void EnemyWalksToThePlayerAndAttacksUntilHeDies()
	{
		enemyScript enemy = Hunter(10);
		Run(60);
		Assert.True(enemy.animation.IsPlaying("walk"));
		// In 60 frames the enemy walks from x = 10 to about x = 6.5 and stays on the z = 0 line.
		// The overlay stays off while it is out of attack range.
		Assert.InRange(enemy.transform.position.x, 6.4f, 6.7f);
		Assert.InRange(enemy.transform.position.z, -0.1f, 0);
		Assert.False(enemy.Overlay.enabled);
		enemy.transform.position = new Vector3(1, 0, 0);
		Wait(1);
		Assert.True(enemy.animation.IsPlaying("attack"));
		Assert.True(enemy.Overlay.enabled);
		// One second in contact takes health from 1 to 0.5, and the health bar is drawn 30 wide.
		Assert.Equal(0.5f, enemy.health.progress, 2);
		Assert.Equal(30, GUI.drawn[1].rect.width, 0);
		// Five more seconds of attacks end in the death animation on the camera and a load of the
		// "morreu" level.
		Wait(5);
		Assert.True(enemy.health.camer.animation.IsPlaying("morreu"));
		Assert.Equal("morreu", Level);
	}

	/// <summary>
	/// At x = 25, beyond 20, the enemy idles without moving and clears an already-enabled overlay.
	/// Health stays 1 and the blur stays 0.
	/// </summary>
	[Fact]
	public void EnemyIdlesBeyondTwentyLowHealthBlursAndDeathLoadsMorreuThreeSecondsLater()
	{
		enemyScript enemy = Hunter(25);
		HealthMy health = enemy.health;
		enemy.Overlay.enabled = true;
		Run(10);
		Assert.True(enemy.animation.IsPlaying("idle"));
		Assert.False(enemy.Overlay.enabled);
		Assert.Equal((25f, 1f, 0f), (enemy.transform.position.x, health.progress, health.motionBlur.blurAmount));
		// With all six objectives counted, the enemy's speed is 4.
		objetivos.QTD = 6;
		// The blur depends on health: 0.4 gives 0.2 and 0.25 gives 0.5. Neither level kills the
		// player.
		health.progress = 0.4f;
		Run(1);
		Assert.Equal(4, enemy.speed);
		Assert.Equal(0.2f, health.motionBlur.blurAmount);
		health.progress = 0.25f;
		Run(1);
		Assert.Equal(0.5f, health.motionBlur.blurAmount);
		Assert.False(health.camer.animation.IsPlaying("morreu"));
		health.progress = 0.01f;
		Run(1);
		Assert.True(health.camer.animation.IsPlaying("morreu"));
		// Death at 0.01 starts the camera animation at once. The "morreu" level loads between 2.8
		// and 3.2 seconds later.
		Wait(2.8f);
		Assert.Equal("", Level);
		Wait(0.4f);
		Assert.Equal("morreu", Level);
	}

	/// <summary>
	/// The master spawner shows its enemy on the first frame, and the ordinary spawner by the 25th
	/// frame. Each shows its enemy at its own target with a sound.
	/// </summary>
	[Fact]
	public void SpawnersShowTheEnemyAtTheirSpotThenHideItWithTheOverlay()
	{
		GameObject player = Make();
		Spawner spawner = Spawner<Spawner>(player, 0, 1, 2);
		SpawnerMaster master = Spawner<SpawnerMaster>(player, 0, -1, 2);
		Run(1);
		Assert.True(master.enemy.active);
		Assert.Equal(master.target.position, master.enemy.position);
		Assert.Same(master.audioP, master.audio.lastOneShot);
		Run(24);
		Assert.True(spawner.enemy.active);
		Assert.Equal(spawner.target.position, spawner.enemy.position);
		Assert.Same(spawner.audioP, spawner.audio.lastOneShot);
		// Sending the player 10 units away makes the ordinary spawner hide its enemy and the
		// shared overlay within 7.2 seconds. The master's enemy stays visible.
		player.transform.position = new Vector3(0, 0, 10);
		Wait(7.2f);
		Assert.False(spawner.enemy.active);
		Assert.False(spawner.Overlay.enabled);
		Assert.True(master.enemy.active);
		// The master hides its enemy within 5 more seconds, and it also switches the shared
		// overlay back off.
		spawner.Overlay.enabled = true;
		Wait(5);
		Assert.False(master.enemy.active);
		Assert.False(spawner.Overlay.enabled);
	}

	/// <summary>
	/// On the first frame each spawner shows its enemy at random, so 40 of them land roughly half
	/// shown. Afterwards all of them show together on frame 25 (1 + 23 + 1) and frame 80 (25 + 54 +
	/// 1).
	/// </summary>
	[Fact]
	public void SpawnerShowsOnTheFirstFrameHalfTheTimeThenOnFrames25And80()
	{
		GameObject player = Make();
		Spawner[] all = Enumerable.Range(0, 40).Select(i => Spawner<Spawner>(player, 0, 0, 1)).ToArray();
		Run(1);
		Assert.InRange(all.Count(s => s.enemy.active), 10, 30);
		foreach (int frames in new[] { 24, 55 })
		{
			foreach (Spawner s in all) s.enemy.active = false;
			Run(frames - 1);
			Assert.DoesNotContain(all, s => s.enemy.active);
			Run(1);
			Assert.All(all, s => Assert.True(s.enemy.active));
		}
	}

	/// <summary>
	/// A trigger body at (x, 0, 5) with an audio source, for the components that react when a body
	/// enters.
	/// </summary>
	static GameObject Zone(float x)
	{
		GameObject zone = Body(x, 0, 5);
		zone.GetComponent<Collider>().isTrigger = true;
		zone.AddComponent<AudioSource>();
		return zone;
	}

	[Fact]
	public void TriggersShowPlayOrLaunchOnTheirEntries()
	{
		// The four zones sit 10 units apart on x, so each Enter reaches only one component.
		GameObject walker = Body(0, 0, -10), a = Zone(0), s = Zone(10), m = Zone(20), h = Zone(30);
		apaicao apparition = a.AddComponent<apaicao>();
		(apparition.aparecer, apparition.somA, apparition.som) = (Make().transform, true, new AudioClip());
		int shown = 0;
		// Each of 40 entries shows the apparition at random, roughly half the time, and the
		// counter resets it after every entry.
		for (int i = 0; i < 40; i++)
		{
			Enter(walker, a);
			if (apparition.aparecer.active) shown++;
			apparition.aparecer.active = false;
		}
		Assert.InRange(shown, 10, 30);
		Assert.Same(apparition.som, apparition.audio.clip);
		// Enters again until the apparition shows. It hides between 3.7 and 4.1 seconds later.
		do Enter(walker, a); while (!apparition.aparecer.active);
		Wait(3.7f);
		Assert.True(apparition.aparecer.active);
		Wait(0.4f);
		Assert.False(apparition.aparecer.active);
		somS sound = s.AddComponent<somS>();
		(sound.som, sound.hitParaTocar) = (new AudioClip(), 2);
		Enter(walker, s);
		Assert.False(sound.audio.isPlaying);
		Enter(walker, s);
		Assert.True(sound.audio.isPlaying);
		Assert.Same(sound.som, sound.audio.clip);
		MovimentoObjetos launch = m.AddComponent<MovimentoObjetos>();
		GameObject thing = Make(20, 0, 0);
		// Rotating 90 degrees about z turns the object's up axis to -x. That matches the expected
		// velocity of -3 on x for a velocidade of 3.
		thing.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
		(launch.mover, launch.velocidade, launch.hitPA) = (thing.transform, 3, 1);
		thing.AddComponent<Rigidbody>();
		Enter(walker, m);
		Assert.Equal(-3, thing.GetComponent<Rigidbody>().velocity.x, 3);
		Assert.True(launch.audio.isPlaying);
		TriggerHint hint = h.AddComponent<TriggerHint>();
		hint.bCtrl = tex;
		Enter(walker, h);
		Assert.NotNull(Drawn(tex));
		// The hint stays on screen for between 2 and 2.2 seconds. A second entry does not show it
		// again.
		Wait(2.2f);
		Assert.Null(Drawn(tex));
		Enter(walker, h);
		Assert.Null(Drawn(tex));
	}

	[Fact]
	public void SpawnPicksASpotRecDrawsAndTheMiniMapFollowsThePlayer()
	{
		// Each of the 20 spawn objects moves to one of two spots at random, so both x = 5 and x =
		// -5 turn up.
		Transform[] spots = { Make(5, 0, 0).transform, Make(-5, 0, 0).transform };
		GameObject[] things = Enumerable.Range(0, 20).Select(i => Make(0, 0, 9)).ToArray();
		foreach (GameObject thing in things) thing.AddComponent<spawn>().spawns = spots;
		Make().AddComponent<RecordingOverlay>().recImage = tex;
		GameObject map = Make(0, 10, 0);
		map.transform.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
		// The minimap camera looks straight down from height 10 and draws in the top-right fifth
		// of the screen. The player blip is drawn at about (1183.9, 72).
		map.AddComponent<Camera>().rect = new Rect(0.8f, 0.8f, 0.2f, 0.2f);
		miniMap blip = map.AddComponent<miniMap>();
		(blip.Player, blip.BlipTex) = (Make(3, 0, 0), other);
		Run(1);
		Assert.Contains(things, t => t.transform.position.x == 5);
		Assert.Contains(things, t => t.transform.position.x == -5);
		// The recording overlay fills a 1920 by 360 strip at the top-left.
		Assert.Equal(new Rect(0, 0, 1920, 360), Drawn(tex).rect);
		Assert.Equal(1183.9f, Drawn(other).rect.x, 1);
		Assert.Equal(72, Drawn(other).rect.y, 2);
	}

	/// <summary>
	/// Runs one frame with the walker outside the zone, then moves it onto the zone's centre and
	/// runs another frame so the trap catches it.
	/// </summary>
	static Escape Trap()
	{
		GameObject walker = Body(), zone = Zone(0);
		Escape trap = zone.AddComponent<Escape>();
		(trap.personagem, trap.personagemC, trap.cameraP) = (walker.AddComponent<FPSInputController>(), walker.AddComponent<CharacterMotor>(), walker.AddComponent<Camera>());
		Run(1);
		walker.transform.position = zone.transform.position;
		Run(1);
		return trap;
	}

	[Fact]
	public void TrapTakesMovementAndCameraUntilTheTwentiethQ()
	{
		Escape trap = Trap();
		Behaviour[] control = { trap.personagem, trap.personagemC, trap.cameraP };
		Assert.All(control, b => Assert.False(b.enabled));
		// While caught, the walker's movement and camera components are off and a counter of Q
		// presses is drawn.
		Assert.Equal(new[] { "(Q)20x = 0x" }, Texts);
		// Nineteen presses are not enough. The twentieth restores all three components and removes
		// the text, and no level loads even 25 seconds later.
		for (int i = 0; i < 19; i++) Press(KeyCode.Q);
		Assert.All(control, b => Assert.False(b.enabled));
		Assert.Equal(new[] { "(Q)20x = 19x" }, Texts);
		Press(KeyCode.Q);
		Assert.All(control, b => Assert.True(b.enabled));
		Assert.Empty(GUI.drawn);
		Wait(25);
		Assert.Equal("", Level);
	}

	/// <summary>
	/// If the walker never escapes, level 0 loads between 19.8 and 20.2 seconds after the catch.
	/// </summary>
	[Fact]
	public void TrapLoadsLevelZeroTwentySecondsAfterTheCatch()
	{
		Trap();
		Application.loadedLevel = 4;
		Wait(19.8f);
		Assert.Equal(4, Application.loadedLevel);
		Wait(0.4f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PuzzleButtonsTypeTheCodeAndTheLogGivesHints()
	{
		// Console output is captured to read the puzzle's log and restored in finally, so the
		// redirection cannot leak out of the test.
		TextWriter console = System.Console.Out;
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		try
		{
			Puzzle puzzle = Make().AddComponent<Puzzle>();
			puzzle.senha = "4132";
			Run(1);
			// The first frame writes only "..", once surrounding whitespace is trimmed.
			Assert.Equal("..", log.ToString().Trim());
			// Buttons sit 40 pixels apart, so digit n is clicked at x = 40n - 15: 145, 25, 105
			// type 4, 1, 3. A correct prefix logs "Bom Começo".
			foreach (int button in new[] { 4, 1, 3 }) ClickAt(40 * button - 15, 25);
			Assert.Equal("413", puzzle.stringToEdit);
			Assert.Contains("Bom Começo", log.ToString());
			Assert.DoesNotContain("uhol senha correta", log.ToString());
			// x = 65 is digit 2, completing "4132" and logging the success message.
			ClickAt(65, 25);
			Assert.Contains("uhol senha correta", log.ToString());
			puzzle.stringToEdit = "";
			// Restarting with 3, a wrong first digit for "4132", logs the error hint.
			ClickAt(105, 25);
			Assert.Contains("Já erro", log.ToString());
		}
		finally { System.Console.SetOut(console); }
	}
}
