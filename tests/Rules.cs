// The rules, branches and error paths that the jobs rest on.
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test inherits Run's fresh temp phone and site folders, a 1080x1920 screen at 480 dpi, and
/// captured console output.
/// </summary>
public class Rules : Run
{
	[Fact]
	public void A_tap_counts_only_when_held_over_a_frame_and_lifted_over_a_button()
	{
		MainMenu();
		Input.finger = new Vector2(540, 1448);
		Do("frames 1");
		Input.finger = null;
		// A one-frame press followed by a tap elsewhere is asserted to leave the menu in phase 2.
		Do("frames 6", "tap 540 1800");
		Assert.Equal(2, Phase);
		Input.finger = new Vector2(540, 1448);
		// Holding for twenty frames is asserted not to change the phase on its own; lifting the
		// finger over the same point moves it to phase 3.
		Do("frames 20");
		Assert.Equal(2, Phase);
		Input.finger = null;
		Do("frames 6");
		Assert.Equal(3, Phase);
		// Exactly these two lines starting with "qua" must be printed, in this order.
		Assert.Equal(new[] { "qua  0", "qua  103" }, Lines.Where(l => l.StartsWith("qua")));
	}

	/// <summary>
	/// The rows straddle 240 dpi: 239 gives width 900 while 240 gives 600, so the boundary value
	/// falls in the lower band.
	/// </summary>
	[Theory]
	[InlineData(239, 900)]
	[InlineData(240, 600)]
	[InlineData(320, 450)]
	[InlineData(360, 300)]
	public void The_web_view_rectangle_divides_by_the_density_band(int dpi, int width)
	{
		// The screen command has to run before the menu is built.
		Do("screen 1080 1920 " + dpi);
		MainMenu();
		Do("tap 540 1448");
		Assert.Equal(width, EtceteraAndroid.shownRect.width);
	}

	[Fact]
	public void The_page_flipper_holds_at_both_ends_and_sequence_3_has_29_pages()
	{
		PlayerPrefs.SetInt("sequenza", 0);
		Start("sfoglia_semplice");
		sfoglia_semplice flipper = Script<sfoglia_semplice>();
		// Going back from the first page is asserted to keep page 0, and five forward presses stop
		// at page 3 in sequence 0.
		Do("key S", "frames 15");
		Assert.Equal(0, (int)Field(flipper, "che_pagina"));
		for (int i = 0; i < 5; i++) Do("key D", "frames 15");
		Assert.Equal(3, (int)Field(flipper, "che_pagina"));
		PlayerPrefs.SetInt("sequenza", 3);
		Start("sfoglia_semplice");
		flipper = Script<sfoglia_semplice>();
		// Thirty forward presses in sequence 3 stop at index 28, that is 29 pages.
		for (int i = 0; i < 30; i++) Do("key D", "frames 15");
		Assert.Equal(28, (int)Field(flipper, "che_pagina"));
		GameObject[] pages = (GameObject[])Field(flipper, "pagina_mesh");
		Assert.Equal(Enumerable.Range(1, 29).Select(n => n.ToString()), pages.Take(29).Select(p => p.renderer.sharedMaterial.name));
	}

	/// <summary>
	/// Each row breaks one requirement: an address with no at sign, no consent, or an empty
	/// province.
	/// </summary>
	[Theory]
	[InlineData("ab.it", true, "Roma")]
	[InlineData("a@b.it", false, "Roma")]
	[InlineData("a@b.it", true, "")]
	public void Registration_stays_off_without_an_at_sign_consent_or_every_field(string email, bool consent, string province)
	{
		string[] saved = { email, "pw", "maschio", "0-14", province };
		for (int n = 0; n < 5; n++) PlayerPrefs.SetString("dati_registrati_" + n, saved[n]);
		MainMenu();
		Do("tap 540 1073", "tap 540 1260", "tap 540 510");
		// The consent box is tapped only when the row asks for it, before the submit tap.
		if (consent) Do("tap 278 585");
		Do("tap 540 323");
		Assert.Equal(25, Phase);
		Assert.Null(EtceteraAndroid.shownUrl);
	}

	[Fact]
	public void Without_the_site_the_default_instructions_show_and_stored_banners_stay()
	{
		PlayerPrefs.SetInt("codice_lettura_banner", 3);
		// No site files are written, so every download in this test finds nothing.
		for (int n = 1; n <= 12; n++) PlayerPrefs.SetString("che_banner_link_" + n, "http://kept.example/" + n);
		MainMenu();
		Do("tap 540 1073", "tap 540 1448");
		Assert.StartsWith("ISTRUZIONI PER L'USO", ((string[])Field(Script<AreaMenu>(), "riga_testo_area"))[1]);
		Assert.Equal("", PlayerPrefs.GetString("stringa_realta_aumentata"));
		Assert.Equal(3, PlayerPrefs.GetInt("codice_lettura_banner"));
		Assert.False(File.Exists(PhoneFile("img_base.png")));
		// The banner tap must still open one of the stored links.
		Do("tap 859 1710", "tap 540 96");
		Assert.StartsWith("http://kept.example/", EtceteraAndroid.shownUrl);
	}

	[Fact]
	public void A_banner_list_with_the_stored_code_is_not_downloaded()
	{
		// The banner list starts with code 3, the same as the stored code, so its twelve links
		// must not replace the stored one.
		Site("banner.txt", "3#" + string.Join("#", Enumerable.Range(1, 12).Select(n => "http://new.example/" + n)));
		PlayerPrefs.SetInt("codice_lettura_banner", 3);
		PlayerPrefs.SetString("che_banner_link_1", "http://kept.example/1");
		MainMenu();
		Assert.Equal("http://kept.example/1", PlayerPrefs.GetString("che_banner_link_1"));
		Assert.False(File.Exists(PhoneFile("img_base.png")));
	}

	[Fact]
	public void Login_with_a_wrong_password_opens_no_page()
	{
		// The site holds a password other than the stored "pw".
		Site("users/a@b.it.txt", "other");
		PlayerPrefs.SetString("dati_registrati_0", "a@b.it");
		PlayerPrefs.SetString("dati_registrati_1", "pw");
		MainMenu();
		Do("tap 540 1073", "tap 540 1260");
		Assert.Equal(13, Phase);
		Assert.Null(EtceteraAndroid.shownUrl);
	}

	[Fact]
	public void An_unknown_found_code_does_nothing()
	{
		Start("ar");
		Do("found 10", "frames 5");
		Assert.DoesNotContain(Lines, l => l.StartsWith("scene "));
		Assert.Equal(10, PlayerPrefs.GetInt("trovato"));
	}

	[Fact]
	public void Text_wraps_past_the_right_limit_breaks_at_hash_and_sizes_unknown_glyphs_64()
	{
		// This text yields 65 glyphs: é, A, AA, B and three 20-letter words; spaces and # add no
		// glyph.
		string word = new string('A', 20);
		PlayerPrefs.SetString("testo_qr", "\u00e9A AA # B " + word + " " + word + " " + word);
		Start("testo_qr");
		Do("frames 1");
		Vector2[] glyphs = Glyphs(GameObject.Find("font_taltevel"));
		Assert.Equal(65, glyphs.Length);
		// The gap from é to the next A is asserted to be twice the gap between two adjacent A's.
		Assert.Equal(2 * (glyphs[3].x - glyphs[2].x), glyphs[1].x - glyphs[0].x, 4);
		// The # forces B onto a new line, starting at the left edge.
		Assert.True(glyphs[4].y < glyphs[3].y);
		Assert.Equal(glyphs[0].x, glyphs[4].x, 4);
		Assert.Equal(glyphs[5].y, glyphs[25].y, 4);
		// The third word does not fit on the second word's row, so it wraps back to the left edge.
		Assert.True(glyphs[45].y < glyphs[25].y);
		Assert.Equal(glyphs[0].x, glyphs[45].x, 4);
		Assert.All(glyphs, g => Assert.True(g.x < 0.5625f));
	}
}
