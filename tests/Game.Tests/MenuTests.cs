/*
 * Tests the menu scenes: buttons clicked at fixed screen positions load levels or quit, and the
 * traduzir flag swaps texts, images and overlays between Portuguese and English. Timed screens are
 * checked just before and just after the point where they load a level or change state.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void MenuButtonsLoadTheirLevelsOrQuitInBothLanguages()
	{
		Make().AddComponent<menu>();
		string[] levels = { "carregando", "credits", "controles" };
		for (int i = 0; i < 3; i++)
		{
			// The buttons are 130 pixels apart starting at x = 460, so 460, 590 and 720 load the
			// three levels and 850 quits.
			ClickAt(460 + 130 * i, 410);
			Assert.Equal(levels[i], Level);
		}
		Assert.Equal(new[] { "JOGAR", "CREDITOS", "CONTROLES", "SAIR" }, Texts);
		traduzir.@bool = false;
		ClickAt(460, 410);
		Assert.Equal("carregando", Level);
		Assert.Equal(new[] { "PLAY", "CREDITS", "CONTROLS", "QUIT" }, Texts);
		ClickAt(850, 410);
		Assert.True(Application.quit);
	}

	[Fact]
	public void LanguageButtonFlipsEveryTextAndTheSliderSetsTheVolume()
	{
		GameObject o = Make();
		o.AddComponent<traduzir>();
		traduzirMSG message = o.AddComponent<traduzirMSG>();
		message.texto = o.AddComponent<TextMesh>();
		message.mensagem = "Ola";
		message.mensagemEng = "Hello";
		Run(1);
		Assert.Equal("Ola", message.texto.text);
		Assert.Contains("PORTUGUES", Texts);
		// The language button at (150, 20) clears the flag. That flips the TextMesh to its English
		// message and the button label to ENGLISH.
		ClickAt(150, 20);
		Assert.False(traduzir.@bool);
		Assert.Equal("Hello", message.texto.text);
		Assert.Contains("ENGLISH", Texts);
		// Holding the mouse at x = 665 for two frames drags the slider and sets the listener
		// volume to 0.75.
		Input.mousePosition = new Vector3(665, 700, 0);
		Run(2, 0);
		Assert.Equal(0.75f, AudioListener.volume, 3);
	}

	[Fact]
	public void IntroFadesInHoldsFadesOutThenLoadsTheNextLevel()
	{
		GameObject o = Make();
		fade intro = o.AddComponent<fade>();
		intro.guiObject = o.AddComponent<GUITexture>();
		Application.loadedLevel = 2;
		Wait(0.5f);
		// The alpha rises 0.5 per second to 0.5 by 1.5 seconds and holds there. By 3.5 seconds it
		// is fading out without a level load, and by 5 seconds it reaches 0 and the next level
		// index loads.
		Assert.Equal(0.25f, intro.guiObject.color.a, 2);
		Wait(1);
		Assert.Equal(0.5f, intro.guiObject.color.a, 2);
		Wait(2);
		Assert.Equal(2, Application.loadedLevel);
		Assert.InRange(intro.guiObject.color.a, 0.05f, 0.45f);
		Wait(1.5f);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, intro.guiObject.color.a, 2);
	}

	[Fact]
	public void LoadingScreenLoadsItsLevelAfterTenSecondsWithTheEnglishOverlay()
	{
		GameObject o = Make();
		carregar loading = o.AddComponent<carregar>();
		loading.level = 3;
		loading.scr = o.AddComponent<ScreenOverlay>();
		loading.texE = tex;
		// Loads level 3 between 9.8 and 10.2 seconds. The English texture appears only after the
		// flag is cleared.
		Wait(9.8f);
		Assert.Null(loading.scr.texture);
		Assert.Equal(0, Application.loadedLevel);
		traduzir.@bool = false;
		Wait(0.4f);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Same(tex, loading.scr.texture);
	}

	[Fact]
	public void CreditsDrawTheImageOfTheLanguageCentred()
	{
		GameObject o = Make();
		traduzirImage images = o.AddComponent<traduzirImage>();
		images.creditos = o.AddComponent<Credits>();
		images.imagens = new[] { new Texture2D(750, 400), new Texture2D(750, 400) };
		Run(1);
		GUI.Drawn credits = Assert.Single(GUI.drawn);
		// The position is the centring offset: 265 = (1280 - 750) / 2 and 160 = (720 - 400) / 2.
		// Image 1 is drawn for Portuguese and image 0 for English.
		Assert.Equal(new Rect(265, 160, 750, 400), credits.rect);
		Assert.Same(images.imagens[1], credits.image);
		traduzir.@bool = false;
		Run(1);
		Assert.Same(images.imagens[0], Assert.Single(GUI.drawn).image);
	}

	[Fact]
	public void BackMenuButtonAndTestSceneGoBackToTheMenus()
	{
		Make().AddComponent<voltarButton>();
		ClickAt(50, 20);
		Assert.Equal("menus", Level);
		// Resetting the level name before each component makes every assertion see only that
		// component's load.
		Application.loadedLevelName = "";
		Make().AddComponent<MENUBUTTON>();
		// The MENU button is hidden until Escape is pressed, so the first click at (50, 140) does
		// nothing.
		ClickAt(50, 140);
		Assert.DoesNotContain("MENU", Texts);
		Press(KeyCode.Escape);
		ClickAt(50, 140);
		Assert.Equal("menus", Level);
		Application.loadedLevelName = "";
		Make().AddComponent<TESTEBRT>();
		// TESTEBRT loads the menus between 4.8 and 5.2 seconds.
		Wait(4.8f);
		Assert.Equal("", Level);
		Wait(0.4f);
		Assert.Equal("menus", Level);
	}

	[Fact]
	public void MenuTextTurnsRedUnderTheMouseWhiteAfterAndAClickLoadsTheMenus()
	{
		Eye();
		GameObject text = Make(0, 0, 5);
		text.AddComponent<Collider>();
		text.AddComponent<Renderer>();
		text.AddComponent<MenuHoverButton>().texto = text;
		objetivos.QTD = 4;
		Input.mousePosition = new Vector3(640, 360, 0);
		Run(1);
		// Under the mouse the text turns red and the objective counter is reset to 0. Moving the
		// mouse away turns it white without loading anything.
		Assert.Equal(Color.red, text.renderer.material.color);
		Assert.Equal(0, objetivos.QTD);
		Input.mousePosition = new Vector3(10, 10, 0);
		Run(1);
		Assert.Equal(Color.white, text.renderer.material.color);
		Assert.Equal("", Level);
		Input.mousePosition = new Vector3(640, 360, 0);
		Press(0);
		Assert.Equal("menus", Level);
	}
}
