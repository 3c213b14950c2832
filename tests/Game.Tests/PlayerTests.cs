/*
 * Tests the player's equipment: the flashlight with its battery and lantern types, item pickups,
 * crouching, stamina, night-vision goggles and the gun with its ammo and reloads. Fixture helpers
 * attach the needed Light, AudioSource, Animation and Rigidbody components before the tested
 * behaviour. Time is advanced in frames or seconds, and the checks read light values, HUD texts,
 * GUI draw widths, animations and the clone objects left in the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	/// <summary>
	/// A flashlight with the light and audio source it switches, and a switch clip.
	/// </summary>
	static LigarDes Flashlight()
	{
		GameObject o = Make();
		o.AddComponent<Light>();
		o.AddComponent<AudioSource>();
		LigarDes flashlight = o.AddComponent<LigarDes>();
		flashlight.somDL = new AudioClip();
		return flashlight;
	}

	[Fact]
	public void FlashlightSwitchesWithFAndDrainsOnlyWhileOn()
	{
		LigarDes flashlight = Flashlight();
		Run(1);
		Assert.Contains("BATERIA: 100", Texts);
		// The light starts on, so the first F turns it off and plays the switch clip.
		Press(KeyCode.F);
		Assert.Equal(0, flashlight.light.intensity);
		Assert.Same(flashlight.somDL, flashlight.audio.clip);
		Assert.True(flashlight.audio.isPlaying);
		// Twelve seconds off leave the battery at 100, because it drains only while lit.
		Wait(12);
		Assert.Equal(100, flashlight.retirarB);
		Press(KeyCode.F);
		// Back on, lantern 0 drains one point in about 6 seconds at intensity 1.5.
		Wait(6.1f);
		Assert.Equal(1.5f, flashlight.light.intensity);
		Assert.Equal(99, flashlight.retirarB);
		traduzir.@bool = false;
		// Escape toggles cursor lock and visibility. The HUD battery label follows the language
		// flag.
		Press(KeyCode.Escape);
		Assert.Contains("BATTERY: 99", Texts);
		Assert.False(Screen.lockCursor);
		Assert.True(Screen.showCursor);
		Press(KeyCode.Escape);
		Assert.True(Screen.lockCursor);
		Assert.False(Screen.showCursor);
	}

	/// <summary>
	/// For each lantern index, the battery still reads 100 0.3 seconds before the period and 99 0.3
	/// seconds after it. The light shows that lantern's intensity.
	/// </summary>
	[Theory]
	[InlineData(0, 6, 1.5f)]
	[InlineData(1, 3, 2)]
	[InlineData(2, 4, 0.3f)]
	[InlineData(3, 2, 4)]
	public void EachLanternHasItsLightAndBatteryPeriod(int lantern, float seconds, float intensity)
	{
		escolherLanterna.lanterna = lantern;
		LigarDes flashlight = Flashlight();
		Wait(seconds - 0.3f);
		Assert.Equal(100, flashlight.retirarB);
		Assert.Equal(intensity, flashlight.light.intensity);
		Wait(0.6f);
		Assert.Equal(99, flashlight.retirarB);
	}

	[Fact]
	public void EmptyBatteryPutsTheLightOutAndFStopsWorking()
	{
		LigarDes flashlight = Flashlight();
		flashlight.retirarB = 1;
		// A battery of 1 reaches 0 after one 6-second period. The light goes out and F can no
		// longer turn it on.
		Wait(6.2f);
		Assert.Equal(0, flashlight.retirarB);
		Assert.Equal(0, flashlight.light.intensity);
		Press(KeyCode.F);
		Assert.False(flashlight.ligar);
		Assert.Equal(0, flashlight.light.intensity);
	}

	[Fact]
	public void ChooserPicksTheLanternOrLoadsSlaAndTheLampFlickers()
	{
		Make().AddComponent<escolherLanterna>();
		for (int i = 1; i <= 3; i++)
		{
			// The three buttons at x = 370 are 25 pixels apart from y = 20 and set lanterna to 1,
			// 2, 3. The fourth, at y = 95, loads "sla".
			ClickAt(370, 20 + 25 * (i - 1));
			Assert.Equal(i, escolherLanterna.lanterna);
		}
		ClickAt(370, 95);
		Assert.Equal("sla", Level);
		GameObject lamp = Make();
		lamp.AddComponent<Light>();
		lamp.AddComponent<piscabndo>();
		// The lamp's range alternates between 3 and 0.5 every 0.1 seconds.
		Wait(0.1f);
		Assert.Equal(3, lamp.GetComponent<Light>().range);
		Wait(0.1f);
		Assert.Equal(0.5f, lamp.GetComponent<Light>().range);
		Wait(0.1f);
		Assert.Equal(3, lamp.GetComponent<Light>().range);
	}

	[Fact]
	public void LanternIsTakenWithEOrByClickAndSwingsWhileMoving()
	{
		Camera eye = Eye();
		GameObject ground = Body(0, 0, 1.5f, "lanterna");
		GameObject hand = Make();
		hand.active = false;
		hand.AddComponent<Animation>();
		GameObject item = Body(0, 0, 2.5f, "pegar");
		GameObject player = Make();
		AudioSource sound = player.AddComponent<AudioSource>();
		LanternPickup pickup = player.AddComponent<LanternPickup>();
		(pickup.CameraMira, pickup.lanterna, pickup.LanternaD, pickup.PorLanternaNaMochila) = (eye, hand.transform, ground.transform, new AudioClip());
		LanternGrabber grabber = player.AddComponent<LanternGrabber>();
		grabber.lanternaPegar = item.transform;
		player.AddComponent<LanternSwing>().lanterna = hand.transform;
		// A click alone takes nothing. E takes the lantern on the ground 1.5 ahead, activating the
		// hand one and playing the backpack clip.
		Run(1, 0);
		Assert.False(hand.active);
		Assert.True(item.active);
		Run(1, KeyCode.E);
		Assert.True(hand.active);
		Assert.False(ground.active);
		Assert.Same(pickup.PorLanternaNaMochila, sound.clip);
		Assert.True(sound.isPlaying);
		// A click then takes the "pegar" item 2.5 ahead and sets lanternaPegou.
		Run(1, 0);
		Assert.False(item.active);
		Assert.True(grabber.lanternaPegou);
		Assert.False(hand.animation.IsPlaying("balanco"));
		// The swing animation plays only once the vertical axis is non-zero.
		Input.axes["Vertical"] = -1;
		Run(1);
		Assert.True(hand.animation.IsPlaying("balanco"));
	}

	[Fact]
	public void CrouchHalvesTheHeightAndStandingLiftsAndRestoresIt()
	{
		GameObject player = Make(0, 1, 0);
		AGAICHAR crouch = player.AddComponent<AGAICHAR>();
		(crouch.controller, crouch.fpvController) = (player.AddComponent<CharacterController>(), player.transform);
		RunAndFootsteps steps = crouch.agaiVelocidade = player.AddComponent<RunAndFootsteps>();
		// Holding Control halves the controller height to 1 and slows walking and running to 3 and
		// 4, with 0.1 between footsteps.
		Run(3, KeyCode.LeftControl);
		Assert.Equal(1, crouch.controller.height);
		Assert.Equal((3f, 4f, 0.1f), (steps.walkSpeed, steps.runSpeed, steps.walkAudioTimer));
		// Releasing restores height 2 and lifts the body by half the height, from y = 1 to 1.5.
		// Speeds return to 4 and 6 and the step timer to 0.4.
		Run(2);
		Assert.Equal(2, crouch.controller.height);
		Assert.Equal(1.5f, player.transform.position.y);
		Assert.Equal((4f, 6f, 0.4f), (steps.walkSpeed, steps.runSpeed, steps.walkAudioTimer));
	}

	[Fact]
	public void ShiftDrainsStaminaAndTheHeldItemSwaysAgainstTheMouse()
	{
		Progress stamina = Make().AddComponent<Progress>();
		stamina.progress = 1;
		GameObject item = Make(0.5f, 0, 0);
		item.AddComponent<Delay>();
		Run(10, KeyCode.LeftShift);
		// Ten frames of Shift drain 0.004 each, from 1 to 0.96. The bar width 57.6 is 0.96 of 60.
		Assert.Equal(0.96f, stamina.progress, 4);
		Assert.Equal(57.6f, GUI.drawn[1].rect.width, 2);
		Input.axes["Mouse X"] = 2;
		Input.axes["Mouse Y"] = -1;
		Wait(5);
		// Mouse input of 2 on X and -1 on Y pushes the item to about (0.47, 0.02). After the axes
		// clear it drifts back to x = 0.5.
		Assert.Equal(0.47f, item.transform.localPosition.x, 3);
		Assert.Equal(0.02f, item.transform.localPosition.y, 3);
		Input.axes.Clear();
		Wait(5);
		Assert.Equal(0.5f, item.transform.localPosition.x, 3);
	}

	[Fact]
	public void GogglesWalkedIntoSwitchTheCameraEffectsAndDropForward()
	{
		GameObject player = Make();
		player.AddComponent<CharacterController>();
		AudioSource playerSound = player.AddComponent<AudioSource>();
		PNV_pickuper pickup = player.AddComponent<PNV_pickuper>();
		pickup.PickupSound = new AudioClip();
		GameObject cam = Make(parent: player.transform);
		cam.transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
		AudioSource camSound = cam.AddComponent<AudioSource>();
		Behaviour[] parts = { cam.AddComponent<Light>(), cam.AddComponent<ContrastStretchEffect>(), cam.AddComponent<NoiseEffect>(),
			cam.AddComponent<GrayscaleEffect>(), cam.AddComponent<Vignetting>(), cam.AddComponent<Fisheye>() };
		Night_vision vision = cam.AddComponent<Night_vision>();
		(vision.SwitchOn, vision.SwitchOff, vision.dropPosition, vision.pnvDrop) = (new AudioClip(), new AudioClip(), cam, Make(0, -50, 0).AddComponent<Rigidbody>());
		bateria bar = Make().AddComponent<bateria>();
		bar.nVision = (GrayscaleEffect)parts[3];
		GameObject goggles = Make(0, 0, 3, "PNV");
		goggles.AddComponent<Collider>().isTrigger = true;
		// Before pickup the first press turns all six camera effects on, and the battery bar is
		// drawn 60 wide.
		Press("NightVision");
		Assert.All(parts, p => Assert.True(p.enabled));
		Assert.Equal(60, GUI.drawn[1].rect.width, 1);
		// Standing 0.5 units from the tagged goggles picks them up within two frames, destroying
		// them and playing the pickup sound.
		player.transform.position = new Vector3(0, 0, 2.5f);
		Run(2);
		Assert.False(goggles);
		Assert.Same(pickup.PickupSound, playerSound.lastOneShot);
		Press("NightVision");
		Assert.All(parts, p => Assert.False(p.enabled));
		Assert.Same(vision.SwitchOff, camSound.lastOneShot);
		Press("NightVision");
		Assert.All(parts, p => Assert.True(p.enabled));
		Assert.Same(vision.SwitchOn, camSound.lastOneShot);
		Press("DropNightvision");
		Assert.All(parts, p => Assert.False(p.enabled));
		Rigidbody dropped = PlayerLoop.objects.Last().GetComponent<Rigidbody>();
		// The camera is turned 90 degrees about y, so the goggles are dropped along +x at speed 8.
		// Afterwards the toggle no longer turns the effects on.
		Assert.Equal(8, dropped.velocity.x, 3);
		Assert.Equal(0, dropped.velocity.z, 3);
		Press("NightVision");
		Assert.All(parts, p => Assert.False(p.enabled));
		// After 75 seconds the battery bar has shrunk to 30, half its full width.
		Wait(75);
		Assert.Equal(30, GUI.drawn[1].rect.width, 0);
	}

	/// <summary>
	/// A gun parented to the player at z, firing copies of a small bullet body parked 50 units
	/// below.
	/// </summary>
	static Tiro Gun(GameObject player, float z)
	{
		GameObject gun = Make(0, 0, z, parent: player.transform);
		gun.AddComponent<Animation>();
		gun.AddComponent<AudioSource>();
		Tiro tiro = gun.AddComponent<Tiro>();
		(tiro.arma, tiro.tirosom) = (gun.transform, new AudioClip());
		GameObject bullet = Body(0, -50, 0);
		bullet.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		bullet.AddComponent<DestroyBala>();
		tiro.projectile = bullet.AddComponent<Rigidbody>();
		return tiro;
	}

	[Fact]
	public void GunIsPickedUpAndFiresBulletsThatHurtTheBox()
	{
		GameObject player = Make();
		player.AddComponent<CharacterController>();
		Tiro tiro = Gun(player, 0.2f);
		GameObject box = Body(0, 0, 14, "box");
		dano target = box.AddComponent<dano>();
		tiro.projectile.GetComponent<DestroyBala>().inimigo = target;
		GameObject pickup = Make(0, 0, 10);
		pickup.AddComponent<AudioSource>();
		pegararma take = pickup.AddComponent<pegararma>();
		(take.target, take.playerMan, take.reachRange, take.armaAtiv, take.tiroJs) = (pickup.transform, player.transform, 1, tiro.gameObject, tiro);
		// A click before pickup neither shows the gun nor uses ammo.
		Press(0);
		Assert.False(tiro.gameObject.active);
		Assert.Equal(5, tiro.ammo);
		// Standing on the pickup, within reach 1, activates and enables the gun.
		player.transform.position = new Vector3(0, 0, 10);
		Run(1);
		Assert.True(tiro.gameObject.active);
		Assert.True(tiro.enabled);
		Press(0);
		Assert.True(tiro.animation.IsPlaying("tiro"));
		Assert.Same(tiro.tirosom, tiro.audio.lastOneShot);
		Assert.Equal(4, tiro.ammo);
		Assert.Contains("MUNIÇÃO: 4/5", Texts);
		// Within a second the bullet cuts the box's health to 8 and is destroyed, leaving no
		// clones.
		Wait(1);
		Assert.Equal(8, target.health);
		Assert.DoesNotContain(PlayerLoop.objects, o => o.name.EndsWith("(Clone)"));
		GameObject zone = Make(0, 0, -20);
		zone.AddComponent<Collider>().isTrigger = true;
		dano hurt = zone.AddComponent<dano>();
		// The damage trigger ignores an untagged body and loses 2 health to one tagged "dano".
		Enter(Body(0, 0, -25), zone);
		Assert.Equal(10, hurt.health);
		Enter(Body(0, 0, -25, "dano"), zone);
		Assert.Equal(8, hurt.health);
		GameObject bat = Make();
		bat.AddComponent<Animation>();
		Make().AddComponent<MeleeAttack>().taco = bat.transform;
		// A click plays the bat's attack animation.
		Run(1, 0);
		Assert.True(bat.animation.IsPlaying("atk"));
	}

	[Fact]
	public void ReloadsRunOutAndTheAmmoBoxGivesFiveMore()
	{
		GameObject player = Make();
		Tiro tiro = Gun(player, 0);
		for (int i = 0; i < 5; i++) Press(0);
		Assert.Equal(0, tiro.ammo);
		// The sixth click fires nothing, so exactly the five earlier bullet clones remain.
		Press(0);
		Assert.Equal(5, PlayerLoop.objects.Count(o => o.name.EndsWith("(Clone)")));
		// Each of five reloads refills to 5 and counts qtsR down from 4 to 0. The sixth fails and
		// clears poderA.
		for (int reloads = 4; reloads >= 0; reloads--)
		{
			Press(KeyCode.R);
			Assert.Equal((5, reloads), (tiro.ammo, tiro.qtsR));
			Assert.True(tiro.animation.IsPlaying("reca"));
			tiro.ammo = 0;
		}
		Press(KeyCode.R);
		Assert.False(tiro.poderA);
		Assert.Equal((0, 0), (tiro.ammo, tiro.qtsR));
		GameObject box = Make(0, 0, 5);
		box.AddComponent<AudioSource>();
		municao ammo = box.AddComponent<municao>();
		(ammo.target, ammo.playerMan, ammo.reachRange, ammo.tiroJS) = (box.transform, player.transform, 1, tiro);
		player.transform.position = new Vector3(0, 0, 5);
		Run(1);
		// After standing at the ammo box, a reload works again with 5 rounds and qtsR 4, and the
		// box is gone a second later.
		Press(KeyCode.R);
		Assert.Equal((5, 4), (tiro.ammo, tiro.qtsR));
		Wait(1);
		Assert.False(box);
		(tiro.ammo, tiro.recar) = (0, 0);
		// With recar set to 0, R reloads nothing.
		Press(KeyCode.R);
		Assert.Equal(0, tiro.ammo);
	}
}
