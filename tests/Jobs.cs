// One test a job of the app, each run through the example player as a user would.
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the example player with its text commands. Tap and drag points are pixels from
/// the bottom left of the default 1080 by 1920 screen, and a tap holds the finger for 3 frames and
/// then runs 6 more after the lift.
/// </summary>
public class Jobs : Run
{
	/// <summary>
	/// The publisher's site, expected at the start of most web view addresses below.
	/// </summary>
	const string Full = "http://www.publisher.example";

	[Fact]
	public void Cover_plays_its_frames_and_sounds_then_a_tap_opens_the_main_menu()
	{
		Start("menu");
		Do("frames 1");
		Assert.Contains("sound effetto_0(Clone)", Lines);
		// The second sound is expected after these fifteen frames and not before the next one.
		Do("frames 15");
		Assert.DoesNotContain("sound effetto_1(Clone)", Lines);
		Do("frames 1");
		Assert.Contains("sound effetto_1(Clone)", Lines);
		Do("frames 10");
		Assert.Equal(20f, ((float[])Field(Script<AreaMenu>(), "frames_anim"))[0]);
		// The middle of the screen, a tap anywhere past the cover, leads to phase 2, the main
		// menu.
		Do("tap 540 960");
		Assert.Equal(2, Phase);
	}

	[Fact]
	public void Main_menu_opens_each_section_and_the_info_page_both_sites()
	{
		MainMenu();
		// Each entry is the button, the phase it opens and the spot that goes back; the info page,
		// phase 1, goes back from the left corner instead of the right.
		foreach (var (button, phase, back) in new[] { ("540 1448", 3, "859 1710"), ("540 1260", 5, "859 1710"), ("540 1073", 10, "859 1710"), ("540 885", 4, "859 1710"), ("540 698", 1, "221 1710") })
		{
			Do("tap " + button);
			Assert.Equal(phase, Phase);
			Do("tap " + back);
			Assert.Equal(2, Phase);
		}
		// From the info page, the second button opens phase 14, a web view from the top left.
		Do("tap 540 698", "tap 540 1260");
		Assert.Equal(14, Phase);
		WebView("http://www.studio.example", 0, 0, 360, 544);
		Do("tap 540 238");
		Assert.Equal(1, Phase);
		Assert.Null(EtceteraAndroid.shownUrl);
		Do("tap 540 1073");
		WebView(Full, 0, 0, 360, 544);
		// Going back from the info page and then from the main menu ends in phase 0.
		Do("tap 540 238", "tap 221 1710", "tap 859 1710");
		Assert.Equal(0, Phase);
	}

	[Fact]
	public void News_and_shop_open_in_the_markers_rectangle_reload_and_close()
	{
		MainMenu();
		Do("tap 540 1448");
		WebView(Full + "/app/news.php", 30, 107, 300, 450);
		// The left corner reloads the page, so the shown address is printed a second time.
		Do("tap 221 1710");
		Assert.Equal(2, Lines.Count(l => l.StartsWith("web view " + Full + "/app/news.php")));
		Do("tap 859 1710");
		Assert.Null(EtceteraAndroid.shownUrl);
		Do("tap 540 885");
		WebView(Full + "/app/index_shop.php", 30, 107, 300, 450);
		Do("tap 859 1710");
		Assert.Null(EtceteraAndroid.shownUrl);
		Assert.Equal(2, Phase);
	}

	[Fact]
	public void History_lays_out_and_scrolls_its_text_and_opens_pages_and_zoom_images()
	{
		MainMenu();
		Do("tap 540 1260");
		AreaMenu menu = Script<AreaMenu>();
		GameObject text = (GameObject)Field(menu, "testo_3d_area");
		Vector2[] glyphs = Glyphs(text);
		Assert.NotEmpty(glyphs);
		Assert.All(glyphs, g => Assert.InRange(g.x, -24 * 0.0226f, 24 * 0.0226f));
		float first = text.GetComponent<MeshFilter>().mesh.vertices[0].y;
		// With 8 steps the finger takes 9 positions, 100 pixels apart from y 600 to 1400, one
		// frame each, so the text moves up by the whole scroll and its first vertex follows
		// exactly.
		Do("drag 540 600 540 1400 8");
		float scroll = (float)Field(menu, "scroll_y");
		Assert.True(scroll > 0);
		Assert.Equal(first + scroll, text.GetComponent<MeshFilter>().mesh.vertices[0].y, 4);
		// Sixty one-frame wheel steps reach the end; one more leaves the scroll where it was.
		for (int i = 0; i < 60; i++) Do("wheel 1");
		scroll = (float)Field(menu, "scroll_y");
		Do("wheel 1");
		Assert.Equal(scroll, (float)Field(menu, "scroll_y"));
		Assert.True(scroll < 10);
		// Opening a page is expected to put the scroll back to 0.
		Do("tap 203 323");
		Assert.Equal(6, Phase);
		Assert.Equal(0f, (float)Field(menu, "scroll_y"));
		Do("tap 540 323");
		Assert.Equal(16, Phase);
		Assert.Equal("1", menu.piano_foto.GetComponent<Renderer>().sharedMaterial.name);
		// The zoom image goes from material 1 to 0 as the user steps back through the images.
		Do("tap 540 960", "tap 221 1710", "tap 540 1710");
		Assert.Equal(15, Phase);
		Assert.Equal("0", menu.piano_foto.GetComponent<Renderer>().sharedMaterial.name);
		Do("tap 540 960", "tap 859 1710");
		Assert.Equal(2, Phase);
	}

	[Fact]
	public void AR_section_shows_the_site_instructions_and_loads_the_camera_and_QR_scenes()
	{
		Site("interactive_ra.txt", "PUNTATE LA COPERTINA. $");
		MainMenu();
		Do("tap 540 1073", "tap 540 1448");
		Assert.Equal(11, Phase);
		Assert.Equal("PUNTATE LA COPERTINA. $", ((string[])Field(Script<AreaMenu>(), "riga_testo_area"))[1]);
		Assert.Equal("PUNTATE LA COPERTINA. $", PlayerPrefs.GetString("stringa_realta_aumentata"));
		// The AR page's button loads the camera scene; Escape there brings the menu back at the AR
		// page.
		Do("tap 540 323");
		Assert.Equal("ar", LastScene);
		Do("key Escape", "frames 1", "tap 221 1710", "tap 540 1073");
		Assert.Equal(12, Phase);
		Do("tap 540 323");
		Assert.Equal("ExampleScene", LastScene);
	}

	[Fact]
	public void Login_saves_the_two_fields_and_opens_the_login_page_then_logs_in_from_the_site()
	{
		Site("users/a+b@b.it.txt", "p&w");
		MainMenu();
		Do("tap 540 1073", "tap 540 1260");
		Assert.Equal(13, Phase);
		Assert.Null(EtceteraAndroid.shownUrl);
		Do("tap 540 1448", "type a+b@b.it", "tap 540 1185", "type p&w", "tap 540 698");
		// Both values are escaped in the address: + becomes %2B, @ becomes %40 and & becomes %26.
		string login = Full + "/app/index_interactive_login.php?email=a%2Bb%40b.it&passw=p%26w";
		WebView(login, 30, 107, 300, 450);
		Assert.Equal("a+b@b.it", PlayerPrefs.GetString("dati_registrati_0"));
		Assert.Equal("p&w", PlayerPrefs.GetString("dati_registrati_1"));
		Do("tap 221 1710");
		Assert.Equal(10, Phase);
		Assert.Null(EtceteraAndroid.shownUrl);
		Do("tap 540 1260");
		WebView(login, 30, 107, 300, 450);
	}

	[Fact]
	public void Registration_takes_five_values_and_consent_and_opens_the_registration_page()
	{
		MainMenu();
		Do("tap 540 1073", "tap 540 1260", "tap 540 510");
		Assert.Equal(25, Phase);
		// These taps pick the sex, age band and province, the drag scrolls the province list, and
		// a consent tap comes before the send button; the space in the province is escaped as %20.
		Do("tap 540 1504", "type a@b.it", "tap 540 1354", "type pw", "tap 540 1204", "tap 540 869", "tap 540 1054", "tap 540 1061",
			"tap 540 904", "drag 540 400 540 1400 10", "tap 540 1253", "tap 278 585", "tap 540 323");
		WebView(Full + "/app/areainterattiva_registrazione.php?email=a%40b.it&passw=pw&sesso=femmina&eta=25-40&provincia=Ascoli%20Piceno", 30, 107, 300, 450);
		Do("tap 221 1710");
		Assert.Equal(13, Phase);
		Assert.Null(EtceteraAndroid.shownUrl);
	}

	[Fact]
	public void Banners_are_downloaded_when_their_code_changes_shown_by_slot_and_opened()
	{
		// The first field is the banner code and the twelve links follow, split by #.
		Site("banner.txt", "5#" + string.Join("#", Enumerable.Range(1, 12).Select(n => "http://ads.example/" + n)));
		Site("banner.jpg", "JPEG");
		MainMenu();
		Assert.Equal(5, PlayerPrefs.GetInt("codice_lettura_banner"));
		for (int n = 1; n <= 12; n++) Assert.Equal("http://ads.example/" + n, PlayerPrefs.GetString("che_banner_link_" + n));
		Assert.Equal("JPEG", File.ReadAllText(PhoneFile("img_base.png")));
		Material banner = GameObject.Find("banner").renderer.material;
		Assert.Equal("JPEG", System.Text.Encoding.ASCII.GetString(((Texture2D)banner.mainTexture).EncodeToPNG()));
		int slot = (int)Field(Script<AreaMenu>(), "aumento_banner");
		// Each slot takes a sixth of the image height: slot 0 gives an offset of 5 × 0.166666,
		// about 0.8333.
		Assert.Equal((5 - slot) * 0.166666f, banner.mainTextureOffset.y, 4);
		Do("frames 121");
		int next = (int)Field(Script<AreaMenu>(), "aumento_banner");
		// After 121 frames the slot moves on by one and wraps after the third, so slot 2 is
		// followed by slot 0.
		Assert.Equal((slot + 1) % 3, next);
		// The banner's collider covers the bottom tenth of the screen, 0 to 192 pixels, so y 96
		// hits it; slot n opens link n + 1.
		Do("tap 540 96");
		Assert.Equal(14, Phase);
		WebView("http://ads.example/" + (next + 1), 0, 0, 360, 544);
	}

	[Fact]
	public void Camera_overlays_cross_fade_and_the_corner_or_Escape_goes_back_to_the_AR_page()
	{
		Start("ar");
		Do("frames 10");
		float fade = GameObject.Find("dissolvenza0").renderer.material.color.a;
		// The two overlays cross-fade, so their alphas are expected to add up to 1.
		Assert.Equal(1, fade + GameObject.Find("dissolvenza1").renderer.material.color.a, 4);
		Do("frames 10");
		Assert.NotEqual(fade, GameObject.Find("dissolvenza0").renderer.material.color.a);
		Do("tap 80 96");
		// The button's sound is printed just before the scene changes to the menu.
		Assert.Equal("sound effetto_2(Clone)", Lines[System.Array.LastIndexOf(Lines, "scene menu") - 1]);
		Assert.Equal(11, Phase);
		Do("tap 540 323", "key Escape", "frames 1");
		Assert.Equal("menu", LastScene);
		Assert.Equal(11, Phase);
	}

	[Fact]
	public void Found_targets_open_their_site_full_width_or_a_comic_sequence()
	{
		// With this density, every found site is expected in a 720 by 1088 view from the top left.
		PlayerPrefs.SetFloat("densityDpi", 240);
		const string Comic = "http://www.comic-site.example/";
		foreach (var (code, link) in new[] { (2, Comic + "interactive"), (3, "http://www.heroine-site.example/interactive"), (4, Comic + "laserie"), (5, Comic + "radiorai2"), (20, Comic + "wow") })
		{
			// These are reset on each pass so that every pass starts from the same stored
			// rectangle.
			PlayerPrefs.SetInt("sito_web_x1", 0);
			PlayerPrefs.SetInt("sito_web_y1", 0);
			Start("ar");
			Do("found " + code, "frames 1");
			Assert.Equal("web", LastScene);
			WebView(link, 0, 0, 720, 1088);
		}
		for (int code = 6; code <= 9; code++)
		{
			Start("ar");
			// Codes 6 to 9 open the page flipper with sequence 0 to 3.
			Do("found " + code);
			Assert.Equal("sfoglia_semplice", LastScene);
			Assert.Equal(code - 6, PlayerPrefs.GetInt("sequenza"));
		}
	}

	[Fact]
	public void Web_view_manager_shows_and_closes_the_requested_page()
	{
		Start("web");
		PlayerPrefs.SetString("sito_web_esterno_link", "http://page.example/");
		PlayerPrefs.SetInt("sito_web_x0", 1);
		PlayerPrefs.SetInt("sito_web_y0", 2);
		PlayerPrefs.SetInt("sito_web_x1", 3);
		PlayerPrefs.SetInt("sito_web_y1", 4);
		// The view is expected at x0, y0 with x1 and y1 as its size, here 1, 2, 3 and 4.
		PlayerPrefs.SetInt("sito_web_esterno", 1);
		Do("frames 1");
		WebView("http://page.example/", 1, 2, 3, 4);
		Assert.Equal(1, PlayerPrefs.GetInt("aperto_web"));
		// Value 2 asks the manager to close the view and clear aperto_web.
		PlayerPrefs.SetInt("sito_web_esterno", 2);
		Do("frames 1");
		Assert.Null(EtceteraAndroid.shownUrl);
		Assert.Equal(0, PlayerPrefs.GetInt("aperto_web"));
	}

	[Fact]
	public void Web_scene_closes_the_view_and_returns_to_the_camera_or_the_QR_scene()
	{
		Start("web");
		Do("tap 540 154");
		// The view has to be closed before the camera scene is loaded.
		Assert.True(System.Array.IndexOf(Lines, "web view closed") < System.Array.IndexOf(Lines, "scene ar"));
		// Once this is stored, the same button leads to the QR scene instead.
		PlayerPrefs.SetInt("ritorno_app", 1);
		Start("web");
		Do("tap 540 154");
		Assert.Equal("ExampleScene", LastScene);
		Start("web");
		Do("key Escape", "frames 2");
		Assert.Equal(3, Lines.Count(l => l == "web view closed"));
		Assert.Equal("ExampleScene", LastScene);
		Do("frames 1");
		Assert.Equal("ar", LastScene);
	}

	[Fact]
	public void Page_flipper_turns_pages_by_key_and_drag_loading_each_image_once_shown()
	{
		PlayerPrefs.SetInt("sequenza", 0);
		Start("sfoglia_semplice");
		Do("frames 1");
		sfoglia_semplice flipper = Script<sfoglia_semplice>();
		GameObject[] pages = (GameObject[])Field(flipper, "pagina_mesh");
		// Only the page on show has its image loaded; the next gets its own once turned to.
		Assert.Equal("1", pages[0].renderer.sharedMaterial.name);
		Assert.Null(pages[1].renderer.sharedMaterial);
		Do("key D", "frames 15");
		Assert.Equal("2", pages[1].renderer.sharedMaterial.name);
		Assert.Null(pages[2].renderer.sharedMaterial);
		// A 600-pixel drag to the left turns one page forward, like the D key.
		Do("drag 900 960 300 960 5", "frames 15");
		Assert.Equal(2, (int)Field(flipper, "che_pagina"));
		Assert.Equal("3", pages[2].renderer.sharedMaterial.name);
		Do("key S", "frames 15");
		Assert.Equal(1, (int)Field(flipper, "che_pagina"));
		Do("tap 540 154");
		Assert.Equal("ar", LastScene);
		Start("sfoglia_semplice");
		Do("key Escape");
		Assert.Equal(2, Lines.Count(l => l == "scene ar"));
	}

	[Fact]
	public void QR_overlay_button_opens_the_menu_at_the_QR_page()
	{
		Start("ExampleScene");
		Do("tap 540 154");
		Assert.Equal("menu", LastScene);
		Assert.Equal(12, Phase);
	}

	[Fact]
	public void QR_text_is_laid_out_scrolls_to_its_end_and_its_button_or_Escape_go_back()
	{
		Start("ExampleScene");
		// The scan command loads the text scene within its own frame, but the new scene's scripts
		// only start in the frame after, hence frames 1.
		Do("scan " + string.Join(" # ", Enumerable.Range(100, 100).Select(n => "RIGA" + n)) + " $", "frames 1");
		Assert.Equal("testo_qr", LastScene);
		Vector2[] glyphs = Glyphs(GameObject.Find("font_taltevel"));
		Assert.NotEmpty(glyphs);
		Assert.All(glyphs, g => Assert.InRange(g.x, -0.5625f, 0.5625f));
		testo_qr text = Script<testo_qr>();
		Do("drag 540 400 540 1400 10");
		Assert.Equal(1f, (float)Field(text, "scroll_y"), 3);
		for (int i = 0; i < 20; i++) Do("wheel 1");
		float end = (float)Field(text, "scroll_y");
		Do("wheel 1");
		Assert.Equal(end, (float)Field(text, "scroll_y"));
		// The text is a hundred lines long, so its end lies between these bounds.
		Assert.InRange(end, 1.2f, 5);
		Do("tap 540 154");
		Assert.Contains("web view closed", Lines);
		Assert.Equal("ExampleScene", LastScene);
		// A short scan, then Escape, is expected to bring back the QR scene a second time.
		Do("scan UNO", "frames 1", "key Escape", "frames 3");
		Assert.Equal(2, Lines.Count(l => l == "scene ExampleScene"));
	}

	[Fact]
	public void Density_is_stored_from_the_device()
	{
		Do("screen 1080 1920 300");
		Start("menu");
		Do("frames 1");
		Assert.Equal(300f, PlayerPrefs.GetFloat("densityDpi"));
	}
}
