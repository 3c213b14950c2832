// examples/Play: does Unity's part for one level built in code from the game's own scripts, wired as
// the scene wires them, and plays it from standard input, one line a frame's input (see README.md).
// It holds no game logic: after each line it prints what the GUI drew and any level asked for.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds one playable level in code from the game's own behaviours, then drives the shared
/// PlayerLoop from standard input. Main first creates every object and links the scripts through
/// their public fields. Many scripts share the two bar textures, the keyE texture and the one
/// ScreenOverlay. Each input line then resets the held input and applies its words. It runs one or
/// more 1/60-second frames and prints the last frame's GUI calls, any newly asked level and a "--"
/// separator.
/// </summary>
static class Play
{
    /// <summary>
    /// Sets the parent before localPosition, so x, y and z are relative to the parent when one is
    /// given and are world coordinates otherwise. The GameObject constructor adds the object to
    /// PlayerLoop.objects, so it takes part in every later Step.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    static void Main()
    {
        // Several scripts share these textures. They are named because an output line shows an
        // image's name whenever the GUI call drew no text.
        Texture2D empty = new Texture2D(60, 20) { name = "barEmpty" }, full = new Texture2D(60, 20) { name = "barFull" };
        Texture2D keyE = new Texture2D(32, 32) { name = "keyE" }, hud = new Texture2D(150, 32) { name = "hud" };

        GameObject player = Make("PlayerPrincipal", 0, 1, 0);
        CharacterController controller = player.AddComponent<CharacterController>();
        AGAICHAR crouch = player.AddComponent<AGAICHAR>();
        crouch.controller = controller;
        crouch.fpvController = player.transform;
        crouch.agaiVelocidade = player.AddComponent<RunAndFootsteps>();
        Progress stamina = player.AddComponent<Progress>();
        stamina.progress = 1;
        stamina.pos = new Vector2(170, 10);
        stamina.progressBarEmpty = empty;
        stamina.progressBarFull = full;
        player.AddComponent<AudioSource>();
        player.AddComponent<PNV_pickuper>().PickupSound = new AudioClip { name = "pickup" };

        // A child of the player, 0.8 above it, so walk moves carry the camera, lantern and gun
        // along. The MainCamera tag lets Camera.main find it for the mouse ray.
        GameObject cam = Make("Camera", 0, 0.8f, 0, player.transform);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<Animation>();
        cam.AddComponent<AudioSource>();
        cam.AddComponent<Light>();
        cam.AddComponent<ContrastStretchEffect>();
        cam.AddComponent<NoiseEffect>();
        cam.AddComponent<GrayscaleEffect>();
        cam.AddComponent<Fisheye>();
        ScreenOverlay overlay = cam.AddComponent<ScreenOverlay>();
        HealthMy health = player.AddComponent<HealthMy>();
        health.vignette = cam.AddComponent<Vignetting>();
        health.motionBlur = cam.AddComponent<MotionBlur>();
        health.camer = cam.transform;
        health.progressBarEmpty = empty;
        health.progressBarFull = full;
        // The goggles wait 100 below the level. Having no collider, they take no part in overlap
        // or ray tests.
        GameObject goggles = Make("PNVDrop", 0, -100, 0);
        Night_vision vision = cam.AddComponent<Night_vision>();
        vision.dropPosition = cam;
        vision.pnvDrop = goggles.AddComponent<Rigidbody>();

        GameObject lantern = Make("Lanterna", 0.3f, -0.2f, 0.3f, cam.transform);
        lantern.AddComponent<Light>();
        lantern.AddComponent<AudioSource>();
        lantern.AddComponent<LigarDes>().somDL = new AudioClip { name = "click" };

        // The bullet template sits below the level at a tenth of unit scale, so its box is 0.1
        // wide on each axis. Tiro gets its Rigidbody as the projectile.
        GameObject bullet = Make("Bala", 0, -100, 0);
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Collider>();
        bullet.AddComponent<DestroyBala>();
        bullet.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        GameObject gun = Make("Arma", -0.3f, -0.2f, 0.5f, cam.transform);
        gun.AddComponent<Animation>();
        gun.AddComponent<AudioSource>();
        Tiro tiro = gun.AddComponent<Tiro>();
        tiro.arma = gun.transform;
        tiro.projectile = bullet.GetComponent<Rigidbody>();

        // A trigger box 3 behind the player's start. With unit boxes the player overlaps it once
        // within 1 on every axis: after walk=0,-2.5 the player is at z = -2.5, and |-2.5 - (-3)| =
        // 0.5 < 1. MovePhysics then sends OnTriggerEnter to both objects, in the first overlapping
        // frame only.
        GameObject pnv = Make("PNV", 0, 1, -3);
        pnv.tag = "PNV";
        pnv.AddComponent<Collider>().isTrigger = true;

        GameObject prop = Make("CameraProp", 0, -100, 0);
        for (int i = 1; i <= 6; i++)
        {
            // The six spots stand at x = 3, 6, ..., 18 on z = 0, and all share the one CameraProp
            // object and the same textures.
            GameObject spot = Make("Objetivo" + i, 3 * i, 1, 0);
            spot.AddComponent<Renderer>();
            ColocarCamera place = spot.AddComponent<ColocarCamera>();
            place.player = player.transform;
            place.target = spot.transform;
            place.cameraP = prop;
            place.butaoE = keyE;
            place.progressBarEmpty = empty;
            place.progressBarFull = full;
        }

        GameObject level = Make("Level", 0, 0, 0);
        objetivos goals = level.AddComponent<objetivos>();
        goals.textura = hud;
        habilitarSpawners switcher = level.AddComponent<habilitarSpawners>();
        switcher.audiS = level.AddComponent<AudioSource>();
        switcher.spawn = new Spawner[14];
        // Runs 15 times over a 14-slot array. i = 0 to 13 fill spawn, and i = 14 becomes
        // masterSpawner instead, so no index goes past the array.
        for (int i = 0; i < 15; i++)
        {
            // A point and its ghost start together at x = 3·i on z = 4, e.g. i = 2 at (6, 1, 4).
            GameObject point = Make("Spawner" + i, 3 * i, 1, 4), ghost = Make("Fantasma" + i, 3 * i, 1, 4);
            point.AddComponent<AudioSource>();
            // For i = 14, s is null, which tests false through Object's bool conversion and sends
            // that point to the SpawnerMaster branch.
            Spawner s = i < 14 ? point.AddComponent<Spawner>() : null;
            SpawnerMaster m = i == 14 ? point.AddComponent<SpawnerMaster>() : null;
            if (s) { s.target = point.transform; s.enemy = ghost.transform; s.playerMan = player.transform; s.reachRange = 2; s.Overlay = overlay; switcher.spawn[i] = s; }
            else { m.target = point.transform; m.enemy = ghost.transform; m.playerMan = player.transform; m.reachRange = 2; m.Overlay = overlay; switcher.masterSpawner = m; }
        }

        GameObject door = Make("Porta", -3, 1, 0);
        porta exit = door.AddComponent<porta>();
        exit.player = player.transform;
        exit.butao = keyE;

        GameObject enemy = Make("Inimigo", 0, 1, 30);
        enemy.AddComponent<Animation>();
        enemyScript hunter = enemy.AddComponent<enemyScript>();
        hunter.target = player.transform;
        hunter.health = health;
        hunter.Overlay = overlay;
        hunter.dano = 0.1f;
        hunter.perseguir = true;

        // Holds the last level name seen, so each change of Application.loadedLevelName is printed
        // once and then becomes the new name to compare against.
        string asked = Application.loadedLevelName;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            int frames = 1;
            // Held input is rebuilt for every line, so a key is down only on lines that name it.
            // Input.before is a separate copy made at the end of each Step, so clearing held here
            // leaves it intact. Thus with x5 a named key counts as newly pressed in the first of
            // the five frames only.
            Input.held.Clear();
            // The mouse sits at the screen centre (640, 360), where ScreenPointToRay gives vx = vy
            // = 0, so a click's ray runs straight along the camera's facing.
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            // walk=dx,dz moves the player by that x and z offset, xN runs N frames, click holds
            // mouse button 0, and a KeyCode name holds that key. Any other word is held as a
            // button name, which GetButtonUp sees on the following line.
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // The parts are read with the invariant culture, so decimals take a point, as in
                // walk=0,-2.5.
                string[] xz = word.StartsWith("walk=") ? word.Substring(5).Split(',') : null;
                if (xz != null) player.transform.position = player.transform.position + new Vector3(float.Parse(xz[0], CultureInfo.InvariantCulture), 0, float.Parse(xz[1], CultureInfo.InvariantCulture));
                else if (word.StartsWith("x") && int.TryParse(word.Substring(1), out int n)) frames = n;
                else if (word == "click") Input.held.Add(0);
                else if (Enum.TryParse(word, out KeyCode key)) Input.held.Add(key);
                else Input.held.Add(word);
            }
            // Each frame adds 1/60 s to Time.time, so x60 covers one second of game time.
            for (int i = 0; i < frames; i++) PlayerLoop.Step(1 / 60f);
            // GUI.drawn is cleared inside each Step just before OnGUI, so only the last frame's
            // draws are printed, in the order the behaviours drew them.
            foreach (GUI.Drawn d in GUI.drawn) Console.WriteLine($"{d.kind} {d.rect} {d.text ?? d.image?.name}");
            if (Application.loadedLevelName != asked) Console.WriteLine("level asked: " + (asked = Application.loadedLevelName));
            Console.WriteLine("--");
        }
    }
}
