/*
 * Runs a Unity menu screen whose whole state is the integer fase_menu. Main allocates every array
 * from Awake. Start loads three pre-baked quad animations from text resources into one shared
 * vertex array, builds their meshes, loads a glyph-width table and creates two text meshes. Each
 * Update reads the pointer, re-skins the animated quads for the current state, hit-tests the quads
 * registered as buttons, and lets controllo_click change state two frames after a release. OnGUI
 * adds IMGUI fields and drop-down lists for a login and registration form, while web pages and
 * banner links are handed on through PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AreaMenu: MonoBehaviour {
	private iPhoneTouch touch;
	private int tocchi;
	private int[] tocco_fase;
	private iPhoneTouchPhase[] touchPhase;
	private int[] tapCount;
	/// <summary>
	/// Pointer positions for up to 15 touches in screen pixels, with the origin at the bottom left
	/// as Input reports them. click_mouse sets every slot to -1000 at the start of each frame, so a
	/// negative value means no touch in that slot.
	/// </summary>
	private float[] touch_x;
	private float[] touch_y;
	/// <summary>
	/// Last position seen while the first touch was held. Unlike touch_x, it is not cleared on
	/// release, so the release frame is hit-tested at the point where the finger was last seen.
	/// </summary>
	private float[] touch_rx;
	private float[] touch_ry;
	/// <summary>
	/// touch_x and touch_y values from the previous frame. They are used to require two consecutive
	/// frames of contact and to measure vertical drag.
	/// </summary>
	private float[] touch_xo;
	private float[] touch_yo;
	private int max_objects;
	private int max_vertex;
	/// <summary>
	/// Per animation: the highest frame index in its resource and the start offset of its data in
	/// vertex. dimensione_array_anim is the running total that sizes vertex.
	/// </summary>
	private int[] max_frames_import;
	private int[] partenza_array_anim;
	private int dimensione_array_anim;
	private GameObject[] object_animate;
	/// <summary>
	/// Highest quad index of each animation. Loops run from 0 to numero_objects inclusive, so an
	/// animation has numero_objects + 1 quads.
	/// </summary>
	private int[] numero_objects;
	/// <summary>
	/// Current frame of each animation as a float, advanced by anim_mode_velocity in play_object.
	/// </summary>
	private float[] frames_anim;
	/// <summary>
	/// Flat store for every animation. Each quad takes 19 floats (max_vertex), the quads of one
	/// frame are contiguous, frames follow one another, and each animation begins at its
	/// partenza_array_anim offset.
	/// </summary>
	private float[] vertex;
	private float[] pos_object_x;
	private float[] pos_object_y;
	private float c_red;
	private float c_green;
	private float c_blu;
	private float alpha;
	private string level_s;
	private string level_s0;
	private string level_s1;
	private string level_s2;
	private string level_s3;
	private string level_s4;
	private TextAsset asset;
	/// <summary>
	/// Playback settings written by play_anim. Mode 1 loops back to the start frame; any other mode
	/// holds on the finish frame.
	/// </summary>
	private int[] anim_mode;
	private int[] anim_numero;
	private int[] anim_mode_start;
	private int[] anim_mode_finish;
	private int[] anim_layers_start;
	private int[] anim_layers_finish;
	private float[] anim_mode_velocity;
	private float posx;
	private float posy;
	private float posz;
	private System.IO.StreamWriter sw;
	private System.IO.StreamReader sr;
	private int numero;
	private int max_vert;
	/// <summary>
	/// Frame index that create_static_object and play_object use when reading vertex. It is shared,
	/// so each caller sets it before use.
	/// </summary>
	private int frames;
	private int tipo_export;
	private int max_layers;
	private int k;
	private int ff;
	private float rif_u0;
	private float rif_u1;
	private float rif_v0;
	private float rif_v1;
	private int xm;
	private int ym;
	private int xmo;
	private int ymo;
	/// <summary>
	/// Per-button arrays, indexed by quad index + 100 × animation number. pulsante_dx scales the
	/// press growth, pulsante_click marks buttons active this frame, and pulsante_click2 is a
	/// countdown that triggers an action when it equals 1.
	/// </summary>
	private float[] pulsante_dx;
	private int[] pulsante_click;
	private int[] pulsante_click_suono;
	private int[] pulsante_click2;
	/// <summary>
	/// Screen-pixel corners of each button rectangle, written by verifica_click. They keep their
	/// last values while a button is inactive.
	/// </summary>
	private float[] pos_x_click0;
	private float[] pos_y_click0;
	private float[] pos_x_click1;
	private float[] pos_y_click1;
	/// <summary>
	/// Centres of the button rectangles in screen pixels, with a bottom-left origin. OnGUI and
	/// centratura_web use them as layout anchors.
	/// </summary>
	private float[] centro_gui_x;
	private float[] centro_gui_y;
	/// <summary>
	/// Button corners in mesh units times molt_scala, used to place the scrolling text area.
	/// </summary>
	private float[] pos_vx_click0;
	private float[] pos_vy_click0;
	private float[] pos_vx_click1;
	private float[] pos_vy_click1;
	private float risoluzione_x;
	private float risoluzione_y;
	private float rapporto_risoluzione;
	/// <summary>
	/// Horizontal shift for portrait screens, computed in controllo_risoluzione and scaled per quad
	/// in play_object.
	/// </summary>
	private float spostamento_sx;
	private float posz2;
	private float molt_scala;
	private int ios_attivo;
	private int android_attivo;
	/// <summary>
	/// Extra half-size added on every side of a pressed button quad. verifica_click sets it and
	/// play_object resets it for each quad.
	/// </summary>
	private float dxx;
	private float dyy;
	/// <summary>
	/// Vertical drag of the first touch between two frames, in pixels × 0.1. It is 0 when either
	/// frame has no touch.
	/// </summary>
	private float diff_x;
	private float diff_y;
	private int v_int;
	private int v_int2;
	private int v_int3;
	private int v_int4;
	private int v_int5;
	private float v_float;
	private float v_float2;
	private float v_float3;
	private float v_float4;
	private float v_float5;
	private float xx;
	private float yy;
	private float zz;
	private float xx2;
	private float yy2;
	private float zz2;
	private float xx1;
	private float zz1;
	private float xx3;
	private float zz3;
	private float xx4;
	private float zz4;
	private int num;
	private float rad;
	private float divisore;
	private int n;
	/// <summary>
	/// Current menu state. Rendering, button registration, the GUI and transitions all branch on
	/// it, and the states used in the code lie between 0 and 25.
	/// </summary>
	private int fase_menu;
	private float annulla_scoll;
	private float distanza_tra_touch;
	private float old_distanza_tra_touch;
	/// <summary>
	/// click_eseguito is 1 for exactly one frame after contact ends; aumenta_click counts the
	/// frames of contact before that.
	/// </summary>
	private int click_eseguito;
	private int aumenta_click;
	private int spostamento_eseguito;
	private AudioSource[] effetto_source;
	private string[] v_linea;
	private string post_link;
	private string[] str;
	private int attivo_ingresso;
	private GameObject testo_3d;
	private float[] dime_str;
	private float[] codice_str;
	private int[] str_dato;
	private int[] blocco_testo_num;
	public float[] posx_ini;
	public float[] posy_ini;
	public string[] riga_testo;
	public float[] riga_testo_r;
	public float[] riga_testo_g;
	public float[] riga_testo_b;
	public float[] riga_dime;
	public int[] riga_testo_allineamento;
	public float[] riga_testo_limite;
	private GameObject testo_3d_field;
	public float[] posx_ini_field;
	public float[] posy_ini_field;
	public string[] riga_testo_field;
	public float[] riga_testo_r_field;
	public float[] riga_testo_g_field;
	public float[] riga_testo_b_field;
	public float[] riga_dime_field;
	public float[] posx_limite_field;
	public float[] posy_limite_field;
	private string[] parola;
	private float[] parola_dime;
	private GameObject testo_3d_area;
	public float[] posx_ini_area;
	public float[] posy_ini_area;
	public string[] riga_testo_area;
	public float[] riga_dime_area;
	public float[] posx_limite_area;
	public float[] posy_limite_area;
	public float[] riga_testo_r_area;
	public float[] riga_testo_g_area;
	public float[] riga_testo_b_area;
	/// <summary>
	/// Highest index of the lines to draw in each text mesh; -1 draws nothing.
	/// </summary>
	private int quanti_testi_str;
	private int quanti_testi_str_area;
	private int pp;
	private float px0;
	private float px1;
	private float px2;
	private float px3;
	private float py0;
	private float py1;
	private float py2;
	private float py3;
	/// <summary>
	/// Set when button 121 is tapped in state 11 or 12; play_object then draws one quad with
	/// another quad's texture coordinates.
	/// </summary>
	private int attiva_caricamento;
	/// <summary>
	/// Vertical scroll offset of the area text, clamped in Update between 0 and limite_scroll.
	/// </summary>
	private float scroll_y;
	/// <summary>
	/// Upper scroll bound. Update resets it to 1000 each frame, and aggiorna_mesh_testo_area lowers
	/// it to scroll_y once the end marker of the text comes into view.
	/// </summary>
	private float limite_scroll;
	/// <summary>
	/// State to return to when leaving the web-page state 14.
	/// </summary>
	private int che_menu_premuto;
	private GameObject banner;
	/// <summary>
	/// Banner rotation: tempo_banner counts frames down, aumento_banner cycles through 0, 1 and 2,
	/// and che_banner is the atlas row in use.
	/// </summary>
	private int che_banner;
	private int tempo_banner;
	private int aumento_banner;
	private int codice_lettura_banner;
	private string[] che_banner_link;
	private Vector2 offset;
	private Vector2 size2;
	private Ray ray;
	private RaycastHit hit;
	public GameObject piano_nero;
	public GameObject piano_foto;
	private AudioSource[] effetti;
	private string stringa_realta_aumentata;
	/// <summary>
	/// Copy of the PlayerPrefs key aperto_web, read at the start of every controllo_click. While it
	/// is 1, the GUI fields are hidden and some buttons are disabled.
	/// </summary>
	private int aperto_web;
	/// <summary>
	/// Read from PlayerPrefs every frame. centratura_web divides pixel coordinates by a factor
	/// chosen from it.
	/// </summary>
	private float densityDpi;


	public GUISkin skin_scrittura;
	/// <summary>
	/// Form values: 0 is the e-mail, 1 the password, and 2 to 4 hold the choices from the three
	/// drop-down lists. Slots 0 to 8 are loaded and saved.
	/// </summary>
	private string[] dati_registrati;
	/// <summary>
	/// Consent flag, toggled between 0 and 1 by button 147.
	/// </summary>
	private int acconsento;
	/// <summary>
	/// Which drop-down is open. The values 2, 3 and 4 match the form slot the list fills; 0 shows
	/// the consent text instead.
	/// </summary>
	private int menu_tendina;
	private string[] testo_tendina;
	private float scroll_tendina;
	/// <summary>
	/// 1 when the form is complete and valid. It is recomputed in every OnGUI call.
	/// </summary>
	private int ok_registrazione;
	private int registrata_foto_banner;
	/// <summary>
	/// Guard against starting a second banner image load: 0 allows a load, 11 marks one already
	/// started.
	/// </summary>
	private int carica_texture;
	private int modificato_banner;




	/// <summary>
	/// Makes two passes over the same resources: the first sizes the shared vertex array, the
	/// second fills it. Both passes must use the same indices and order, because read_anim writes
	/// at the offsets recorded in partenza_array_anim. Calling this again, as the A key does in
	/// Update, replaces vertex with a new array.
	/// </summary>
	public virtual void read_data_umotion() {
	dimensione_array_anim = 0;
	read_data_pre_anim(0, "menu/copertina");
	read_data_pre_anim(1, "menu/menu");
	read_data_pre_anim(2, "menu/menu1");
	vertex = new float[(dimensione_array_anim)];
	read_anim(0, "menu/copertina");
	read_anim(1, "menu/menu");
	read_anim(2, "menu/menu1");
	}

	/// <summary>
	/// Main allocates every array, so it runs in Awake, before Start or any other method reads
	/// them.
	/// </summary>
	public virtual void Awake() {
		Main();
	}

	public virtual void Start() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		android_attivo = 0;
		ios_attivo = 0;
		// Animation data must be loaded before the meshes are created, and the form values must be
		// loaded before OnGUI first reads them.
		read_data_umotion();
		carica_iphone();
		// Each of the three animations gets its own copy of the quad prefab. create_static_object
		// gives it (numero_objects + 1) × 4 vertices and the triangle list that play_object keeps
		// reusing.
		object_animate[0] = (GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
		create_static_object(0);
		// Sets up the cover animation: mode 0 (hold on the last frame), frames 0 to 20, one frame
		// per Update. frames_anim therefore takes the exact values 1, 2 and so on, which
		// controllo_click relies on to play sounds at frames 1 and 17.
		play_anim(0, 0, 100, 0, 7, 0, 20, 1.0f);
		object_animate[0].name = "copertina";
		object_animate[0].transform.parent = transform;
		object_animate[0].transform.localPosition = new Vector3(0, 0, 2);
		object_animate[0].transform.localEulerAngles = new Vector3(0, 0, 0);
		object_animate[0].GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("menu/Materials/copertina", typeof(Material));
		object_animate[1] = (GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
		create_static_object(1);
		// For objects 1 and 2, play_object picks the frame from fase_menu, so the frame range
		// given here only advances frames_anim.
		play_anim(1, 0, 100, 0, 7, 0, 10, 1.0f);
		object_animate[1].name = "menu";
		object_animate[1].transform.parent = transform;
		object_animate[1].transform.localPosition = new Vector3(0, 0, 2);
		object_animate[1].transform.localEulerAngles = new Vector3(0, 0, 0);
		object_animate[1].GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("menu/Materials/menu", typeof(Material));
		object_animate[2] = (GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
		create_static_object(2);
		play_anim(2, 0, 100, 0, 7, 0, 10, 1.0f);
		object_animate[2].name = "menu1";
		object_animate[2].transform.parent = transform;
		// Object 2 sits at z 1.99 and the text meshes at 1.98, 0.01 apart from the z of 2 used by
		// objects 0 and 1, so the layers never share a depth.
		object_animate[2].transform.localPosition = new Vector3(0, 0, 1.99f);
		object_animate[2].transform.localEulerAngles = new Vector3(0, 0, 0);
		object_animate[2].GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("menu/Materials/menu1", typeof(Material));
		n = 0;
		for (; n <= 2; n++) {
			// Sound effects 0 to 2 are copies of the AudioSource on prefabs audio/effetto_0 to
			// audio/effetto_2. Index 2 is the button sound used across the menu.
			effetti[n] = (AudioSource)Instantiate(((GameObject)Resources.Load("audio/effetto_" + n, typeof(GameObject))).GetComponent(typeof(AudioSource)));
			effetti[n].transform.parent = transform;
			effetti[n].transform.localPosition = new Vector3(0, 0, 0);
		}
		// A state stored under fase_menu is applied once and then cleared. Later loads of this
		// scene start on the cover (state 0) unless a new value is stored.
		fase_menu = PlayerPrefs.GetInt("fase_menu");
		PlayerPrefs.SetInt("fase_menu", 0);
		// Starts the banner data download. It finishes in a later frame while Start continues.
		StartCoroutine(leggi_file_web());
		// Glyph widths must be loaded before the first Update lays out text. crea_testo_area and
		// crea_testo create the meshes that Update rewrites every frame.
		leggi_dati_font();
		crea_testo_area();
		crea_testo();
		// Update needs a scene object named banner; GameObject.Find returns null if there is none.
		banner = GameObject.Find("banner");
		stringa_realta_aumentata = PlayerPrefs.GetString("stringa_realta_aumentata");
		// With tipo 0, the cached banner image is loaded only if an earlier download stored it.
		StartCoroutine(aggiorna_banner_texture(0));
	}

	public virtual void OnGUI() {
		GUI.color = new Color(1, 1, 1);
		GUI.skin = skin_scrittura;
		// Font size follows the screen height: 1080 pixels gives 1080 / 38 = 28.
		GUI.skin.textField.fontSize = (int)(risoluzione_y/38);
		GUI.skin.button.fontSize = (int)(risoluzione_y/38);
		// The e-mail field spans from the centre of button 135 to that of 136, and the password
		// field from 137 to 138. IMGUI measures y from the top while the button centres use Input
		// coordinates from the bottom, hence risoluzione_y − y.
		if ((fase_menu == 13) && (aperto_web == 0)) {
			xx = (centro_gui_x[136] - centro_gui_x[135]);
			yy = Mathf.Abs((centro_gui_y[135] - centro_gui_y[136]));
			dati_registrati[0] = GUI.TextField(new Rect(centro_gui_x[135], (risoluzione_y - centro_gui_y[135]), xx, yy), ("" + dati_registrati[0]));
			xx = (centro_gui_x[138] - centro_gui_x[137]);
			yy = Mathf.Abs((centro_gui_y[137] - centro_gui_y[138]));
			dati_registrati[1] = GUI.TextField(new Rect(centro_gui_x[137], (risoluzione_y - centro_gui_y[137]), xx, yy), ("" + dati_registrati[1]));
		}
		// Registration form: rows 0 and 1 are text fields, and rows 2 to 4 are buttons showing the
		// current choice. Pressing one opens drop-down n in state 24. Row n uses anchors 135 + 2n
		// and 136 + 2n, so row 3 uses 141 and 142.
		if ((fase_menu == 25) && (aperto_web == 0)) {
			n = 0;
			for (; n <= 4; n++) {
				xx = (centro_gui_x[(136 + (n * 2))] - centro_gui_x[(135 + (n * 2))]);
				yy = Mathf.Abs((centro_gui_y[(135 + (n * 2))] - centro_gui_y[(136 + (n * 2))]));
				if ((n <= 1)) {
					dati_registrati[n] = GUI.TextField(new Rect(centro_gui_x[(135 + (n * 2))], (risoluzione_y - centro_gui_y[(135 + (n * 2))]), xx, yy), ("" + dati_registrati[n]));
				}
				if ((n >= 2) && GUI.Button(new Rect(centro_gui_x[(135 + (n * 2))], (risoluzione_y - centro_gui_y[(135 + (n * 2))]), xx, yy), ("" + dati_registrati[n]))) {
					menu_tendina = n;
					fase_menu = 24;
				}
			}
		}
		// The option list is refilled on every GUI call. Slots 0–1, 2–7 and 9–121 hold the three
		// lists; slot 8 is never set.
		if ((fase_menu == 24) && (aperto_web == 0)) {
			testo_tendina[0] = "maschio";
			testo_tendina[1] = "femmina";
			testo_tendina[2] = "0-14";
			testo_tendina[3] = "15-24";
			testo_tendina[4] = "25-40";
			testo_tendina[5] = "41-54";
			testo_tendina[6] = "55-64";
			testo_tendina[7] = "65 e oltre";
			testo_tendina[9] = "";
			testo_tendina[10] = "Agrigento";
			testo_tendina[11] = "Alessandria";
			testo_tendina[12] = "Ancona";
			testo_tendina[13] = "Aosta";
			testo_tendina[14] = "Arezzo";
			testo_tendina[15] = "Ascoli Piceno";
			testo_tendina[16] = "Asti";
			testo_tendina[17] = "Avellino";
			testo_tendina[18] = "Bari";
			testo_tendina[19] = "Barletta-Andria-Trani";
			testo_tendina[20] = "Belluno";
			testo_tendina[21] = "Benevento";
			testo_tendina[22] = "Bergamo";
			testo_tendina[23] = "Biella";
			testo_tendina[24] = "Bologna";
			testo_tendina[25] = "Bolzano";
			testo_tendina[26] = "Brescia";
			testo_tendina[27] = "Brindisi";
			testo_tendina[28] = "Cagliari";
			testo_tendina[29] = "Caltanissetta";
			testo_tendina[30] = "Campobasso";
			testo_tendina[31] = "Carbonia-Iglesias";
			testo_tendina[32] = "Caserta";
			testo_tendina[33] = "Catania";
			testo_tendina[34] = "Catanzaro";
			testo_tendina[35] = "Chieti";
			testo_tendina[36] = "Como";
			testo_tendina[37] = "Cosenza";
			testo_tendina[38] = "Cremona";
			testo_tendina[39] = "Crotone";
			testo_tendina[40] = "Cuneo";
			testo_tendina[41] = "Enna";
			testo_tendina[42] = "Fermo";
			testo_tendina[43] = "Ferrara";
			testo_tendina[44] = "Firenze";
			testo_tendina[45] = "Foggia";
			testo_tendina[46] = "Forli'-Cesena";
			testo_tendina[47] = "Frosinone";
			testo_tendina[48] = "Genova";
			testo_tendina[49] = "Gorizia";
			testo_tendina[50] = "Grosseto";
			testo_tendina[51] = "Imperia";
			testo_tendina[52] = "Isernia";
			testo_tendina[53] = "La Spezia";
			testo_tendina[54] = "L'Aquila";
			testo_tendina[55] = "Latina";
			testo_tendina[56] = "Lecce";
			testo_tendina[57] = "Lecco";
			testo_tendina[58] = "Livorno";
			testo_tendina[59] = "Lodi";
			testo_tendina[60] = "Lucca";
			testo_tendina[61] = "Macerata";
			testo_tendina[62] = "Mantova";
			testo_tendina[63] = "Massa-Carrara";
			testo_tendina[64] = "Matera";
			testo_tendina[65] = "Messina";
			testo_tendina[66] = "Milano";
			testo_tendina[67] = "Modena";
			testo_tendina[68] = "Monza Brianza";
			testo_tendina[69] = "Napoli";
			testo_tendina[70] = "Novara";
			testo_tendina[71] = "Nuoro";
			testo_tendina[72] = "Olbia-Tempio";
			testo_tendina[73] = "Oristano";
			testo_tendina[74] = "Padova";
			testo_tendina[75] = "Palermo";
			testo_tendina[76] = "Parma";
			testo_tendina[77] = "Pavia";
			testo_tendina[78] = "Perugia";
			testo_tendina[79] = "Pesaro e Urbino";
			testo_tendina[80] = "Pescara";
			testo_tendina[81] = "Piacenza";
			testo_tendina[82] = "Pisa";
			testo_tendina[83] = "Pistoia";
			testo_tendina[84] = "Pordenone";
			testo_tendina[85] = "Potenza";
			testo_tendina[86] = "Prato";
			testo_tendina[87] = "Ragusa";
			testo_tendina[88] = "Ravenna";
			testo_tendina[89] = "Reggio Calabria";
			testo_tendina[90] = "Reggio Emilia";
			testo_tendina[91] = "Rieti";
			testo_tendina[92] = "Rimini";
			testo_tendina[93] = "Roma";
			testo_tendina[94] = "Rovigo";
			testo_tendina[95] = "Salerno";
			testo_tendina[96] = "Medio Campidano";
			testo_tendina[97] = "Sassari";
			testo_tendina[98] = "Savona";
			testo_tendina[99] = "Siena";
			testo_tendina[100] = "Siracusa";
			testo_tendina[101] = "Sondrio";
			testo_tendina[102] = "Taranto";
			testo_tendina[103] = "Teramo";
			testo_tendina[104] = "Terni";
			testo_tendina[105] = "Torino";
			testo_tendina[106] = "Ogliastra";
			testo_tendina[107] = "Trapani";
			testo_tendina[108] = "Trento";
			testo_tendina[109] = "Treviso";
			testo_tendina[110] = "Trieste";
			testo_tendina[111] = "Udine";
			testo_tendina[112] = "Varese";
			testo_tendina[113] = "Venezia";
			testo_tendina[114] = "Verbano-Cusio-Ossola";
			testo_tendina[115] = "Vercelli";
			testo_tendina[116] = "Verona";
			testo_tendina[117] = "Vibo Valentia";
			testo_tendina[118] = "Vicenza";
			testo_tendina[119] = "Viterbo";
			testo_tendina[120] = "";
			testo_tendina[121] = "";
			// Sex and age lists: buttons 70% of the width and 10% of the height, starting at 40%
			// and 20% of the height. A choice fills its form slot and returns to state 25.
			xx = (risoluzione_x*0.15f);
			xx2 = (risoluzione_x*0.7f);
			yy = ((risoluzione_y*0.5f) - (risoluzione_y*0.1f));
			yy2 = (risoluzione_y*0.1f);
			if ((menu_tendina == 2)) {
				n = 0;
				for (; n <= 1; n++) {
					if ((GUI.Button(new Rect(xx, (yy + (n * yy2)), xx2, (yy2*0.95f)), testo_tendina[n]))) {
						fase_menu = 25;
						dati_registrati[2] = testo_tendina[n];
					}
				}
			}
			yy = ((risoluzione_y*0.5f) - (risoluzione_y*0.3f));
			yy2 = (risoluzione_y*0.1f);
			if ((menu_tendina == 3)) {
				n = 0;
				for (; n <= 5; n++) {
					if ((GUI.Button(new Rect(xx, (yy + (n * yy2)), xx2, (yy2*0.95f)), testo_tendina[(n + 2)]))) {
						fase_menu = 25;
						dati_registrati[3] = testo_tendina[(n + 2)];
					}
				}
			}
			// x and y record whether the first and last rows of the long list are on screen. They
			// stop scrolling past either end.
			int x, y;
			x = 0;
			y = 0;
			yy = (((risoluzione_y*0.5f) - (risoluzione_y*0.3f)) + scroll_tendina);
			yy2 = (risoluzione_y*0.1f);
			xx = (risoluzione_x*0.1f);
			xx2 = (risoluzione_x*0.8f);
			if ((menu_tendina == 4)) {
				n = 0;
				for (; n <= 112; n++) {
					// Only rows whose top lies between −10% and 110% of the screen height are
					// drawn. The list starts at index 9, so its 113 buttons show slots 9 to 121.
					if (!((yy + (n * yy2)) <= (risoluzione_y*(-0.1f))) && !((yy + (n * yy2)) >= (risoluzione_y*1.1f))) {
						if ((n == 0)) {
							x = 1;
						}
						if ((n == 112)) {
							y = 1;
						}
						if ((GUI.Button(new Rect(xx, (yy + (n * yy2)), xx2, (yy2*0.95f)), testo_tendina[(n + 9)]))) {
							fase_menu = 25;
							dati_registrati[4] = testo_tendina[(n + 9)];
						}
					}
				}
			}
			// Drag scrolling. diff_y is pixels × 0.1, so × 10 gives the drag in pixels: a finger
			// moving 8 pixels down gives diff_y = −0.8 and adds 8 to scroll_tendina, moving the
			// rows 8 pixels down with the finger. Downward drags stop once the first row is
			// visible, upward drags once the last row is.
			if ((x == 0) && !(diff_y >= 0)) {
				scroll_tendina = (scroll_tendina - (diff_y*10));
			}
			if ((y == 0) && !(diff_y <= 0)) {
				scroll_tendina = (scroll_tendina - (diff_y*10));
			}
		}
		// The e-mail must contain an @. Together with all five fields being non-empty and consent
		// given, this enables submit button 145 and draws its quad at full opacity.
		int chiocciola_trovata;
		chiocciola_trovata = 0;
		n = 0;
		for (; n < (dati_registrati[0]).Length; n++) {
			if ((((dati_registrati[0]).Substring(n, 1) == "@"))) {
				chiocciola_trovata = 1;
			}
		}
		ok_registrazione = 0;
		if ((dati_registrati[0] != "") && (dati_registrati[1] != "") && (dati_registrati[2] != "") && (dati_registrati[3] != "") && (dati_registrati[4] != "") && (acconsento == 1) && (chiocciola_trovata == 1)) {
			ok_registrazione = 1;
		}
	}

	public virtual void Update() {
		densityDpi = PlayerPrefs.GetFloat("densityDpi");
		// The A key reloads all animation data into a new vertex array.
		if (Input.GetKey(KeyCode.A))		read_data_umotion();
		molt_scala = 0.0226f;
		// Order matters. Resolution and pointer come first, then the quads, whose verifica_click
		// uses the button flags from the previous frame because gestione_click_pulsanti resets and
		// sets them later in this Update. Button handling and the transition coroutine come last.
		controllo_risoluzione();
		click_mouse();
		// Every renderer is switched off, then only those the current state needs are switched on
		// again.
		piano_nero.GetComponent<Renderer>().enabled = false;
		piano_foto.GetComponent<Renderer>().enabled = false;
		object_animate[0].GetComponent<Renderer>().enabled = false;
		object_animate[1].GetComponent<Renderer>().enabled = false;
		object_animate[2].GetComponent<Renderer>().enabled = false;
		if ((fase_menu == 0)) {
			object_animate[0].GetComponent<Renderer>().enabled = true;
			play_object(0);
			object_animate[0].transform.localScale = new Vector3(molt_scala, molt_scala, molt_scala);
		}
		// States 1 to 25 all show object 1, and play_object picks its frame from fase_menu.
		if ((fase_menu >= 1) && (fase_menu <= 25)) {
			object_animate[1].GetComponent<Renderer>().enabled = true;
			play_object(1);
			object_animate[1].transform.localScale = new Vector3(molt_scala, molt_scala, molt_scala);
		}
		testo_3d_area.GetComponent<Renderer>().enabled = false;
		// The area text shows on the history pages (5–9), the AR page (11) and the consent text
		// (24). Object 2 overlays states 5 to 12 and 24.
		if ((fase_menu == 5) || (fase_menu == 6) || (fase_menu == 7) || (fase_menu == 8) || (fase_menu == 9) || (fase_menu == 11) || (fase_menu == 24)) {
			testo_3d_area.GetComponent<Renderer>().enabled = true;
		}
		if ((fase_menu == 5) || (fase_menu == 6) || (fase_menu == 7) || (fase_menu == 8) || (fase_menu == 9) || (fase_menu == 10) || (fase_menu == 11) || (fase_menu == 12) || (fase_menu == 24)) {
			object_animate[2].GetComponent<Renderer>().enabled = true;
			play_object(2);
			object_animate[2].transform.localScale = new Vector3(molt_scala, molt_scala, molt_scala);
		}
		// States 15 to 22 show a full-screen picture. Its x and z scale is 1.33333 × width /
		// height, so a 1920 × 1080 screen gives 2.37, and y gets 2.37 × 1.33333 = 3.16. State 15
		// keeps y at 1.
		if ((fase_menu >= 15) && (fase_menu <= 22)) {
			piano_nero.GetComponent<Renderer>().enabled = true;
			piano_foto.GetComponent<Renderer>().enabled = true;
			v_float = (1.33333f/((risoluzione_y/risoluzione_x)));
			v_float2 = (v_float*1.33333f);
			if ((fase_menu == 15)) {
				v_float2 = 1;
			}
			piano_foto.transform.localScale = new Vector3(v_float, v_float2, v_float);
		}
		attivo_ingresso = 0;
		// Scans the stored post_link one character at a time for the text negozio- (state 4) or
		// tipo= (state 3). The slots after the text were just cleared to the empty string, so a
		// partial match at the end fails. Setting n to 1000 ends the loop at the first match.
		if ((fase_menu == 4)) {
			post_link = ("" + PlayerPrefs.GetString("post_link"));
			n = 0;
			for (; n < 900; n++) {
				str[n] = "";
			}
			n = 0;
			for (; n < (post_link).Length; n++) {
				str[n] = (post_link).Substring(n, 1);
			}
			n = 0;
			for (; n < (post_link).Length; n++) {
				if ((str[n] == "n") && (str[(n + 1)] == "e") && (str[(n + 2)] == "g") && (str[(n + 3)] == "o") && (str[(n + 4)] == "z") && (str[(n + 5)] == "i") && (str[(n + 6)] == "o") && (str[(n + 7)] == "-")) {
					attivo_ingresso = 1;
					n = 1000;
				}
			}
		}
		if ((fase_menu == 3)) {
			post_link = ("" + PlayerPrefs.GetString("post_link"));
			n = 0;
			for (; n < 900; n++) {
				str[n] = "";
			}
			n = 0;
			for (; n < (post_link).Length; n++) {
				str[n] = (post_link).Substring(n, 1);
			}
			n = 0;
			for (; n < (post_link).Length; n++) {
				if ((str[n] == "t") && (str[(n + 1)] == "i") && (str[(n + 2)] == "p") && (str[(n + 3)] == "o") && (str[(n + 4)] == "=")) {
					attivo_ingresso = 1;
					n = 1000;
				}
			}
		}
		// Buttons are registered and hit-tested, then the transition coroutine runs in the same
		// frame up to its first yield.
		gestione_click_pulsanti();
		StartCoroutine(controllo_click());
		// The wheel moves the text by 0.2 per frame. The clamp uses the limit found by the
		// previous frame's text layout; the limit is then reset to 1000 for
		// aggiorna_mesh_testo_area to lower again.
		if ((!((Input.GetAxis("Mouse ScrollWheel") >= 0))))		scroll_y = (scroll_y - 0.2f);
		if ((!((Input.GetAxis("Mouse ScrollWheel") <= 0))))		scroll_y = (scroll_y + 0.2f);
		if ((!((scroll_y >= 0))))		scroll_y = 0;
		if ((!((scroll_y <= limite_scroll))))		scroll_y = limite_scroll;
		limite_scroll = 1000;
		// These run every frame: the banner, both text meshes, and leggi_dati_banner3, which
		// reloads the banner links from PlayerPrefs.
		gestione_banner();
		aggiorna_mesh_testo_str();
		aggiorna_mesh_testo_area();
		leggi_dati_banner3();
		escape();
	}

	public virtual void escape() {
	}

	/// <summary>
	/// Started as a new coroutine on every Update. It runs straight through unless the login branch
	/// yields. The checks run in order, so a later test sees fase_menu as already changed by an
	/// earlier one in the same call. Buttons fire when pulsante_click2 equals 1, two frames after
	/// the release that set it to 3.
	/// </summary>
	public virtual IEnumerator controllo_click() {
		aperto_web = PlayerPrefs.GetInt("aperto_web");
		// Plays sounds at cover frames 1 and 17. play_object has already advanced frames_anim[0]
		// this frame, so frame 1 is the first frame after play_anim.
		if ((fase_menu == 0) && (frames_anim[0] == 1)) {
			effetti[0].Play();
			effetti[0].volume = 1;
		}
		if ((fase_menu == 0) && (frames_anim[0] == 17)) {
			effetti[1].Play();
			effetti[1].volume = 1;
		}
		// Any tap closes the picture: states 15 to 22 return to 5 to 12, so state 16 goes back to
		// 6.
		if ((click_eseguito == 1) && (fase_menu >= 15) && (fase_menu <= 22)) {
			fase_menu = (fase_menu - 10);
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
			effetti[2].Play();
			effetti[2].volume = 1;
		}
		// Button 208 in state 5 opens picture 0. Button 200 in states 6 to 9 opens pictures 1 to 4
		// in states 16 to 19.
		if ((pulsante_click2[208] == 1) && (fase_menu == 5)) {
			fase_menu = 15;
			piano_foto.GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("TAG_materiale/immagini_zoom_HISTORY/Materials/0", typeof(Material));
		}
		n = 0;
		for (; n <= 3; n++) {
			if ((pulsante_click2[200] == 1) && (fase_menu == (6 + n))) {
				fase_menu = (16 + n);
				piano_foto.GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("TAG_materiale/immagini_zoom_HISTORY/Materials/" + (1 + n), typeof(Material));
			}
		}
		// Button 121 leaves this scene: state 11 loads the scene ar, and state 12 loads
		// ExampleScene.
		if ((pulsante_click2[121] == 1) && (fase_menu == 11)) {
			Application.LoadLevel("ar");
		}
		if ((pulsante_click2[121] == 1) && (fase_menu == 12)) {
			Application.LoadLevel("ExampleScene");
		}
		if ((pulsante_click2[128] == 1)) {
			// Leaving a state backed by a web page writes 2 to sito_web_esterno, and opening one
			// writes 1 together with sito_web_esterno_link. Many branches write 2 only when
			// aperto_web is 1.
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
			fase_menu = 1;
		}
		if ((pulsante_click2[130] == 1)) {
			fase_menu = 12;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[0] == 1)) {
			fase_menu = 2;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 1)) {
			fase_menu = 2;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 2)) {
			fase_menu = 0;
			play_anim(0, 0, 100, 0, 7, 0, 20, 1.0f);
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 3)) {
			fase_menu = 2;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 4)) {
			fase_menu = 2;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 13)) {
			fase_menu = 10;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 11)) {
			fase_menu = 10;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 12)) {
			fase_menu = 10;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 25)) {
			fase_menu = 13;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 24)) {
			fase_menu = 25;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 12)) {
			fase_menu = 2;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 5)) {
			fase_menu = 2;
		}
		if ((pulsante_click2[105] == 1)) {
			if ((fase_menu == 10) || (fase_menu == 11)) {
				fase_menu = 2;
				if ((aperto_web == 1))				PlayerPrefs.SetInt("sito_web_esterno", 2);
			}
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 13)) {
			fase_menu = 2;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu == 25)) {
			fase_menu = 2;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu >= 6) && (fase_menu <= 9)) {
			fase_menu = 5;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[105] == 1) && (fase_menu >= 6) && (fase_menu <= 9)) {
			fase_menu = 2;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[104] == 1) && (fase_menu == 14)) {
			fase_menu = che_menu_premuto;
			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		// Button 132 (any state above 0) and button 129 (state 1) remember the current state and
		// open a full-screen page in state 14. Button 104 in state 14 returns to the remembered
		// state.
		if ((pulsante_click2[132] == 1) && (fase_menu > 0)) {
			che_menu_premuto = fase_menu;
			fase_menu = 14;
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example");
			centratura_web(1);
		}
		// States 3 and 4 are page views sized to the area of anchors 110 to 113. Button 104 there
		// requests the same page again.
		if ((pulsante_click2[104] == 1) && (fase_menu == 3)) {
			fase_menu = 3;
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example/app/news.php");
			centratura_web(0);
		}
		if ((pulsante_click2[103] == 1) && (fase_menu == 2)) {
			fase_menu = 3;
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example/app/news.php");
			centratura_web(0);
		}
		if ((pulsante_click2[106] == 1) && (fase_menu == 2)) {
			fase_menu = 5;
		}
		if (((pulsante_click2[108] == 1) && (fase_menu == 2)) || ((pulsante_click2[104] == 1) && (fase_menu == 4))) {
			fase_menu = 4;
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example/app/index_shop.php");
			centratura_web(0);
		}
		if ((pulsante_click2[107] == 1) && (fase_menu == 2)) {
			fase_menu = 10;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[115] == 1) && (fase_menu == 5)) {
			fase_menu = 6;
			scroll_y = 0;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[116] == 1) && (fase_menu == 5)) {
			fase_menu = 7;
			scroll_y = 0;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[117] == 1) && (fase_menu == 5)) {
			fase_menu = 8;
			scroll_y = 0;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[118] == 1) && (fase_menu == 5)) {
			fase_menu = 9;
			scroll_y = 0;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
		}
		if ((pulsante_click2[120] == 1) && (fase_menu == 10)) {
			fase_menu = 11;
			scroll_y = 0;
			if ((aperto_web == 1))			PlayerPrefs.SetInt("sito_web_esterno", 2);
			StartCoroutine(controllo_stringa_realta_aumentata());
		}
		// Login: state 13 is set first, then the code fetches a text file named after the escaped
		// e-mail and compares its whole text with the password field. Execution pauses at the
		// yield, so the checks after this branch run only when the request completes, against the
		// button counters of that later frame.
		if ((pulsante_click2[121] == 1) && (fase_menu == 10)) {
			che_menu_premuto = fase_menu;
			fase_menu = 13;
			WWW hs_get = new WWW("http://www.publisher.example/app/users/" + System.Uri.EscapeDataString(dati_registrati[0]) + ".txt");
			yield return hs_get;
			if ((hs_get.isDone) && (string.IsNullOrEmpty(hs_get.error))) {
				if ((hs_get.text == dati_registrati[1])) {
					PlayerPrefs.SetInt("sito_web_esterno", 1);
					PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example/app/index_interactive_login.php?email=" + System.Uri.EscapeDataString(dati_registrati[0]) + "&passw=" + System.Uri.EscapeDataString(dati_registrati[1]));
					centratura_web(0);
				}
			}
		}
		if ((pulsante_click2[129] == 1) && (fase_menu == 1)) {
			che_menu_premuto = fase_menu;
			fase_menu = 14;
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.studio.example");
			centratura_web(1);
		}
		// Button 133 stores the form and opens the login page with the entered values. Button 145
		// does the same for the registration page and adds the three drop-down choices.
		if ((pulsante_click2[133] == 1) && (fase_menu == 13)) {
			salva_iphone();
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example/app/index_interactive_login.php?email=" + System.Uri.EscapeDataString(dati_registrati[0]) + "&passw=" + System.Uri.EscapeDataString(dati_registrati[1]));
			centratura_web(0);
		}
		if ((pulsante_click2[145] == 1) && (fase_menu == 25)) {
			che_menu_premuto = fase_menu;
			salva_iphone();
			PlayerPrefs.SetInt("sito_web_esterno", 1);
			PlayerPrefs.SetString("sito_web_esterno_link", "http://www.publisher.example/app/areainterattiva_registrazione.php?email=" + System.Uri.EscapeDataString(dati_registrati[0]) + "&passw=" + System.Uri.EscapeDataString(dati_registrati[1]) + "&sesso=" + System.Uri.EscapeDataString(dati_registrati[2]) + "&eta=" + System.Uri.EscapeDataString(dati_registrati[3]) + "&provincia=" + System.Uri.EscapeDataString(dati_registrati[4]));
			centratura_web(0);
		}
		if ((pulsante_click2[134] == 1) && (fase_menu == 13)) {
			fase_menu = 25;
		}
		// Button 146 shows the consent text: state 24 with no drop-down selected.
		if ((pulsante_click2[146] == 1) && (fase_menu == 25)) {
			fase_menu = 24;
			menu_tendina = 0;
		}
		// Button 147 flips consent between 0 and 1.
		if ((pulsante_click2[147] == 1)) {
			acconsento = (1 - acconsento);
		}
	}

	/// <summary>
	/// Writes the page rectangle to PlayerPrefs in screen pixels divided by a density factor: 1
	/// below 240 dpi, 1.5 up to 319, 2 up to 359, and 3 from 360. Tipo 0 uses anchor 110 for left
	/// and top, 112 for right and 113 for bottom. Tipo 1 uses the full width and 85% of the height,
	/// so a 1080 × 1920 screen at 480 dpi gives x1 = 360 and y1 = 1632 / 3 = 544.
	/// </summary>
	public virtual void centratura_web(  int tipo ) {
		float x = 1;
		if ((densityDpi >= 240) && (densityDpi < 320)) {
			x = 1.5f;
		}
		if ((densityDpi >= 320) && (densityDpi < 360)) {
			x = 2;
		}
		if ((densityDpi >= 360)) {
			x = 3;
		}
		if ((tipo == 0)) {
			v_int = (int)((centro_gui_x[110])/x);
			PlayerPrefs.SetInt("sito_web_x0", v_int);
			v_int = (int)((Mathf.Abs((centro_gui_x[112] - centro_gui_x[110]))/x));
			PlayerPrefs.SetInt("sito_web_x1", v_int);
			// y0 converts the bottom-left origin of the anchors to a top-left one.
			v_int = (int)(((risoluzione_y - centro_gui_y[110])/x));
			PlayerPrefs.SetInt("sito_web_y0", v_int);
			v_int = (int)((Mathf.Abs((centro_gui_y[110] - centro_gui_y[113]))/x));
			PlayerPrefs.SetInt("sito_web_y1", v_int);
		}
		if ((tipo == 1)) {
			v_int = 0;
			PlayerPrefs.SetInt("sito_web_x0", v_int);
			v_int = (int)((Mathf.Abs(Screen.width)/x));
			PlayerPrefs.SetInt("sito_web_x1", v_int);
			v_int = 0;
			PlayerPrefs.SetInt("sito_web_y0", v_int);
			v_int = (int)((Mathf.Abs((Screen.height*0.85f))/x));
			PlayerPrefs.SetInt("sito_web_y1", v_int);
		}
	}

	/// <summary>
	/// Portrait screens get a horizontal shift of (width / height − 0.75) × −50; a 1080 × 1920
	/// screen gives (0.5625 − 0.75) × −50 = 9.375. Landscape and square screens get 0. The platform
	/// flags end with android_attivo = 1, so click_mouse takes its touch path.
	/// </summary>
	public virtual void controllo_risoluzione() {
		risoluzione_x = Screen.width;
		risoluzione_y = Screen.height;
		if (!(risoluzione_y <= risoluzione_x)) {
			xx = risoluzione_x;
			spostamento_sx = ((((risoluzione_x/risoluzione_y) - 0.75f))*-50);
		}
		else {
		spostamento_sx = 0;
		}
		ios_attivo = 0;
		android_attivo = 0;
		android_attivo = 1;
	}

	/// <summary>
	/// Stores the playback settings for animation num and rewinds it to the start frame. Start and
	/// finish are clamped to the last frame in the resource.
	/// </summary>
	public virtual void play_anim(  int num, int tipo, int number, int start_layers, int finish_layers, int start, int finish, float anim_speed ) {
		anim_numero[num] = -5;
		anim_mode[num] = tipo;
		anim_mode_start[num] = start;
		anim_mode_finish[num] = finish;
		anim_mode_velocity[num] = anim_speed;
		anim_layers_start[num] = start_layers;
		anim_layers_finish[num] = finish_layers;
		if ((anim_mode_start[num] >= max_frames_import[num])) {
			anim_mode_start[num] = max_frames_import[num];
		}
		if ((anim_mode_finish[num] >= max_frames_import[num])) {
			anim_mode_finish[num] = max_frames_import[num];
		}
		frames_anim[num] = start;
	}

	public virtual void read_data_pre_anim(  int num, string path2 ) {
		asset = (TextAsset)Resources.Load(path2, typeof(TextAsset));
		divisore = 100000;
		sr = new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		max_frames_import[num] = System.Convert.ToInt32(level_s);
		level_s = sr.ReadLine();
		numero_objects[num] = System.Convert.ToInt32(level_s);
		partenza_array_anim[num] = dimensione_array_anim;
		dimensione_array_anim = (dimensione_array_anim + ((((((numero_objects[num] + 1)*max_vertex))*(((max_frames_import[num] + 1)))))+(((numero_objects[num] + 1)*max_vertex))));
		sr.Close();
	}

	/// <summary>
	/// Fills vertex for animation num. Quad n of frame ff starts at partenza + ff × 19 × quads + n
	/// × 19. Fields 0–3 are the corner x values, 4–7 the corner y values negated, 8–11 alpha, red,
	/// green and blue, and 12–15 the u and v ranges, all divided by 100000. Fields 16–18 are stored
	/// unscaled. A line holding 250000 becomes 2.5, or −2.5 as a y value.
	/// </summary>
	public virtual void read_anim(  int num, string path2 ) {
		asset = (TextAsset)Resources.Load(path2, typeof(TextAsset));
		divisore = 100000;
		sr = new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		max_frames_import[num] = System.Convert.ToInt32(level_s);
		level_s = sr.ReadLine();
		numero_objects[num] = System.Convert.ToInt32(level_s);
		// Skips one more header line before the frame data.
		level_s = sr.ReadLine();
		divisore = 100000;
		ff = 0;
		while ((ff <= max_frames_import[num])) {
			n = 0;
			for (; n <= numero_objects[num]; n++) {
				v_int = ((max_vertex*n) + ((((max_vertex*(numero_objects[num] + 1))*ff))+partenza_array_anim[num]));
				level_s = sr.ReadLine();
				vertex[(v_int + 0)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 1)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 2)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 3)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 4)] = (((System.Convert.ToSingle(level_s))/divisore)*-1);
				level_s = sr.ReadLine();
				vertex[(v_int + 5)] = (((System.Convert.ToSingle(level_s))/divisore)*-1);
				level_s = sr.ReadLine();
				vertex[(v_int + 6)] = (((System.Convert.ToSingle(level_s))/divisore)*-1);
				level_s = sr.ReadLine();
				vertex[(v_int + 7)] = (((System.Convert.ToSingle(level_s))/divisore)*-1);
				level_s = sr.ReadLine();
				vertex[(v_int + 8)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 9)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 10)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 11)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 12)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 13)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 14)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 15)] = ((System.Convert.ToSingle(level_s))/divisore);
				level_s = sr.ReadLine();
				vertex[(v_int + 16)] = System.Convert.ToSingle(level_s);
				level_s = sr.ReadLine();
				vertex[(v_int + 17)] = System.Convert.ToSingle(level_s);
				level_s = sr.ReadLine();
				vertex[(v_int + 18)] = System.Convert.ToSingle(level_s);
				// Each quad record ends with one extra line, which is read and dropped.
				level_s = sr.ReadLine();
			}
			ff = (ff + 1);
		}
		level_s = sr.ReadLine();
		sr.Close();
	}

	/// <summary>
	/// Builds the mesh once, with two triangles per quad: (0,1,2) and (1,3,2). play_object later
	/// replaces only vertices, UVs and colours, so this vertex count and index list must stay in
	/// step with numero_objects. The index array has room for 12 entries per quad but only 6 are
	/// filled; the rest stay 0 and form zero-area triangles on vertex 0.
	/// </summary>
	public virtual void create_static_object(  int num ) {
		MeshFilter anim_cache = (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh = anim_cache.mesh;
		max_vert = ((numero_objects[num] + 1)*4);
		mesh.Clear();
		Vector3[] vertices = new Vector3[max_vert];
		Vector2[] uv = new Vector2[max_vert];
		int[] triangles = new int[(max_vert)*3];
		numero = 0;
		int kkk;
		kkk = 0;
		for (; kkk <= numero_objects[num]; kkk++) {
			v_int = ((kkk*max_vertex) + (((max_vertex*(numero_objects[num] + 1))*frames)));
			vertices[(0 + (numero*4))] = new Vector3((posx + vertex[(v_int + 0)]), (posy + vertex[(v_int + 4)]), 0);
			vertices[(1 + (numero*4))] = new Vector3((posx + vertex[(v_int + 1)]), (posy + vertex[(v_int + 5)]), 0);
			vertices[(2 + (numero*4))] = new Vector3((posx + vertex[(v_int + 2)]), (posy + vertex[(v_int + 6)]), 0);
			vertices[(3 + (numero*4))] = new Vector3((posx + vertex[(v_int + 3)]), (posy + vertex[(v_int + 7)]), 0);
			rif_u0 = vertex[(v_int + 12)];
			rif_u1 = vertex[(v_int + 13)];
			rif_v0 = vertex[(v_int + 14)];
			rif_v1 = vertex[(v_int + 15)];
			uv[(numero*4)] = new Vector2(rif_u0, rif_v0);
			uv[(1 + (numero*4))] = new Vector2(rif_u1, rif_v0);
			uv[(2 + (numero*4))] = new Vector2(rif_u0, rif_v1);
			uv[(3 + (numero*4))] = new Vector2(rif_u1, rif_v1);
			triangles[(0 + (numero*6))] = (0 + (numero*4));
			triangles[(1 + (numero*6))] = (1 + (numero*4));
			triangles[(2 + (numero*6))] = (2 + (numero*4));
			triangles[(3 + (numero*6))] = (1 + (numero*4));
			triangles[(4 + (numero*6))] = (3 + (numero*4));
			triangles[(5 + (numero*6))] = (2 + (numero*4));
			numero = (numero + 1);
		}
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
	}

	/// <summary>
	/// Rebuilds animation num for the current frame. It advances frames_anim, picks the frame (from
	/// frames_anim for the cover, from fase_menu for objects 1 and 2), then writes each quad's
	/// corners, colour and UVs into fresh arrays. verifica_click is called per quad because it
	/// reads the shared fields v_int, posx, posy and v_float set just before it.
	/// </summary>
	public virtual void play_object(  int num ) {
		MeshFilter anim_cache = (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh = anim_cache.mesh;
		Vector3[] vertices = mesh.vertices;
		Vector3[] new_vertices = new Vector3[(vertices).Length];
		Vector2[] new_uv = new Vector2[(vertices).Length];
		Color[] new_colors = new Color[((vertices).Length)];
		int kkk;
		frames_anim[num] = (frames_anim[num] + anim_mode_velocity[num]);
		// The else pairs with the inner if. Past the finish frame, mode 1 loops back to the start
		// frame and any other mode holds on the finish frame.
		if ((!((frames_anim[num] <= anim_mode_finish[num]))) )
		if ((anim_mode[num] == 1)) {
		frames_anim[num] = anim_mode_start[num];
		}
		else {
		frames_anim[num] = anim_mode_finish[num];
		}
		if ((num == 0)) 	frames = (int)(frames_anim[num]);
		// Menu frames by state: states 1 to 13 use frame state − 1, states 14 and 24 use their own
		// number, and state 25 uses 13. Any other state keeps the value frames already holds.
		if ((num == 1)) {
		if ((fase_menu == 1)) 	frames = 0;
		if ((fase_menu == 2)) 	frames = 1;
		if ((fase_menu == 3)) 	frames = 2;
		if ((fase_menu == 4)) 	frames = 3;
		if ((fase_menu == 5)) 	frames = 4;
		if ((fase_menu == 6)) 	frames = 5;
		if ((fase_menu == 7)) 	frames = 6;
		if ((fase_menu == 8)) 	frames = 7;
		if ((fase_menu == 9)) 	frames = 8;
		if ((fase_menu == 10)) 	frames = 9;
		if ((fase_menu == 11)) 	frames = 10;
		if ((fase_menu == 12)) 	frames = 11;
		if ((fase_menu == 13)) 	frames = 12;
		if ((fase_menu == 14)) 	frames = 14;
		if ((fase_menu == 24)) 	frames = 24;
		if ((fase_menu == 25)) 	frames = 13;
		}
		// Overlay frames: states 5 to 12 use frame state − 5, state 24 uses 8, and any other state
		// uses frame 0.
		if ((num == 2)) {
		frames = 0;
		if ((fase_menu == 5)) 		frames = 0;
		if ((fase_menu == 6)) 		frames = 1;
		if ((fase_menu == 7)) 		frames = 2;
		if ((fase_menu == 8)) 		frames = 3;
		if ((fase_menu == 9)) 		frames = 4;
		if ((fase_menu == 10)) 		frames = 5;
		if ((fase_menu == 11)) 		frames = 6;
		if ((fase_menu == 12)) 		frames = 7;
		if ((fase_menu == 24)) 		frames = 8;
		}
		numero = 0;
		posz = 0;
		// Converts mesh units to screen pixels: one unit is height / 102.4 pixels, so a height of
		// 1080 gives 10.55 pixels per unit.
		v_float = (risoluzione_y/102.4f);
		kkk = 0;
		for (; kkk <= numero_objects[num]; kkk++) {
			v_int5 = ((((max_vertex*(numero_objects[num] + 1))*frames))+partenza_array_anim[num]);
			v_int = ((kkk*max_vertex) + v_int5);
			dxx = 0;
			dyy = 0;
			// Field 17 sets each quad's share of the portrait shift. With spostamento_sx = 9.375
			// and field 17 = −2, the quad moves 9.375 × 1 = 9.375 units right.
			float spostamento_y = (vertex[(v_int + 17)]*-0.5f);
			posx = 0;
			posy = 0;
			posx = (posx + ((spostamento_sx*spostamento_y)));
			alpha = vertex[(v_int + 8)];
			c_red = vertex[(v_int + 9)];
			c_green = vertex[(v_int + 10)];
			c_blu = vertex[(v_int + 11)];
			// The button index is the quad index + 100 × the animation number, so quad 45 of
			// object 1 is button 145.
			verifica_click((kkk + (num*100)));
			if ((num == 1)) {
				// While a drop-down list is open, object 1 moves 500 units right, about 4.9 screen
				// heights at height / 102.4 pixels per unit, which leaves only the IMGUI list in
				// view.
				if ((fase_menu == 24) && (menu_tendina > 0)) {
					posx = (posx + 500);
				}
				// The submit quad (button 145) is dimmed to alpha 0.35 until the form is valid.
				if ((ok_registrazione == 0) && (kkk == 45)) {
					alpha = 0.35f;
				}
			}
			// Quads 3 to 6 of object 2 are invisible, but their rectangles (buttons 203 to 206)
			// still bound the area text.
			if ((num == 2) && (kkk >= 3) && (kkk <= 6)) 		alpha = 0;
			new_vertices[(0 + (numero*4))] = new Vector3(((posx + vertex[(v_int + 0)]) - dxx), ((posy + vertex[(v_int + 4)]) + dyy), 0);
			new_vertices[(1 + (numero*4))] = new Vector3(((posx + vertex[(v_int + 1)]) + dxx), ((posy + vertex[(v_int + 5)]) + dyy), 0);
			new_vertices[(2 + (numero*4))] = new Vector3(((posx + vertex[(v_int + 2)]) - dxx), ((posy + vertex[(v_int + 6)]) - dyy), 0);
			new_vertices[(3 + (numero*4))] = new Vector3(((posx + vertex[(v_int + 3)]) + dxx), ((posy + vertex[(v_int + 7)]) - dyy), 0);
			// Only the texture coordinates are swapped, after the corners are written. Quad 48
			// shows quad 49's image when consent is 1, and quad 21 shows quad 31's image once
			// attiva_caricamento is set.
			if ((num == 1) && (kkk == 48)) {
				v_int = (((48 + acconsento)*max_vertex) + v_int5);
			}
			if ((attiva_caricamento == 1) && (num == 1) && (kkk == 21)) {
				v_int = ((31*max_vertex) + v_int5);
			}
			rif_u0 = vertex[(v_int + 12)];
			rif_u1 = vertex[(v_int + 13)];
			rif_v0 = vertex[(v_int + 14)];
			rif_v1 = vertex[(v_int + 15)];
			new_colors[(0 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
			new_colors[(1 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
			new_colors[(2 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
			new_colors[(3 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
			new_uv[(0 + (numero*4))] = new Vector2(rif_u0, rif_v0);
			new_uv[(1 + (numero*4))] = new Vector2(rif_u1, rif_v0);
			new_uv[(2 + (numero*4))] = new Vector2(rif_u0, rif_v1);
			new_uv[(3 + (numero*4))] = new Vector2(rif_u1, rif_v1);
			numero = (numero + 1);
		}
		mesh.vertices = new_vertices;
		mesh.uv = new_uv;
		mesh.colors = new_colors;
	}

	/// <summary>
	/// Turns raw input into the fields the rest of the class reads: current and previous touch
	/// positions, a one-frame click pulse in click_eseguito, and vertical drag in diff_y.
	/// </summary>
	public virtual void click_mouse() {
		xm = ((int)Input.mousePosition.x);
		ym = ((int)Input.mousePosition.y);
		n = 0;
		for (; n <= 3; n++) {
			touch_xo[n] = touch_x[n];
			touch_yo[n] = touch_y[n];
		}
		n = 0;
		for (; n <= 3; n++) {
			touch_x[n] = -1000;
			touch_y[n] = -1000;
		}
		int x;
		int y;
		x = 0;
		// Touches are stored in the order Input lists them, not by finger id, so slot 0 is
		// whichever touch comes first. Finger ids of 4 and above are folded modulo 4 for
		// touchPhase and tapCount.
		for (; x < Input.touchCount; x++) {
			touch = iPhoneInput.GetTouch(x);
			y = touch.fingerId;
			if ((y >= 4)) 
			y = (y%4);
			touchPhase[y] = touch.phase;
			tapCount[y] = touch.tapCount;
			touch_x[x] = (touch.position.x);
			touch_y[x] = (touch.position.y);
			tocco_fase[x] = (int)(touch.phase);
		}
		// Mouse path, taken only when both platform flags are 0: a held mouse button counts as
		// contact, and releasing the left button produces the click pulse.
		if ((((android_attivo + ios_attivo) == 0))) 	if (Input.GetMouseButton(0) || Input.GetMouseButton(1)) {
			n = 0;
			for (; n <= 0; n++) {
				touch_x[n] = xm;
				touch_y[n] = ym;
				touch_rx[n] = touch_x[n];
				touch_ry[n] = touch_y[n];
			}
		}
		if ((((android_attivo + ios_attivo) == 0))) {
			if (!Input.GetMouseButton(0) && (click_eseguito == 1)) {
				click_eseguito = 0;
				aumenta_click = 0;
			}
			if ((Input.GetMouseButton(0))) {
				aumenta_click = (aumenta_click + 1);
			}
			if ((aumenta_click > 0) && !Input.GetMouseButton(0)) {
				click_eseguito = 1;
				aumenta_click = 0;
				spostamento_eseguito = 0;
			}
		}
		// Touch path. A frame counts as contact only when the first touch is present in this frame
		// and the previous one and there is no second touch; such a frame also records the point
		// used for hit-testing. The first frame with no touch then sets click_eseguito, and the
		// next frame clears it. A tap lasting one frame never counts.
		if ((((android_attivo + ios_attivo) == 1))) {
			if (!(touch_x[0] >= 0) && (click_eseguito == 1)) {
				click_eseguito = 0;
				aumenta_click = 0;
			}
			if (!(touch_y[0] <= 0) && !(touch_yo[0] <= 0) && !(touch_y[1] >= 0)) {
				aumenta_click = (aumenta_click + 1);
				touch_rx[0] = touch_x[0];
				touch_ry[0] = touch_y[0];
			}
			if ((aumenta_click > 0) && !(touch_x[0] >= 0)) {
				click_eseguito = 1;
				aumenta_click = 0;
				spostamento_eseguito = 0;
			}
		}
		diff_y = 0;
		// diff_y stays 0 unless the first touch exists in both frames; moving 8 pixels up gives
		// 0.8.
		if (!(touch_y[0] <= 0) && !(touch_yo[0] <= 0) && ((touch_y[0] - touch_yo[0]) != 0)) {
			diff_y = ((touch_y[0] - touch_yo[0])*0.1f);
		}
	}

	/// <summary>
	/// Turns an active button's quad corners into a screen rectangle around the screen centre: x
	/// from corners 0 and 1, y from corners 0 and 2. With a height of 1080 and corner x −10, x0 =
	/// 960 − 105.5 = 854.5 on a 1920-wide screen. A touch strictly inside makes play_object grow
	/// the quad by 0.5 units on each side.
	/// </summary>
	public virtual void verifica_click(  int n ) {
		posz = 0;
		if ((pulsante_click[n] == 1)) {
			pos_x_click0[n] = (risoluzione_x*0.5f) + ((posx + vertex[v_int])*v_float);
			pos_y_click0[n] = (risoluzione_y*0.5f) + ((posy + vertex[(v_int + 4)])*v_float);
			pos_x_click1[n] = (risoluzione_x*0.5f) + ((posx + vertex[(v_int + 1)])*v_float);
			pos_y_click1[n] = (risoluzione_y*0.5f) + ((posy + vertex[(v_int + 6)])*v_float);
			xx = (pos_x_click0[n] + pos_x_click1[n])*0.5f;
			yy = (pos_y_click0[n] + pos_y_click1[n])*0.5f;
			centro_gui_x[n] = (pos_x_click0[n] + pos_x_click1[n])*0.5f;
			centro_gui_y[n] = (pos_y_click0[n] + pos_y_click1[n])*0.5f;
			// The same corners in molt_scala units feed the text-area layout in
			// calcolo_testi_area.
			pos_vx_click0[n] = ((posx + vertex[v_int])*molt_scala);
			pos_vx_click1[n] = ((posx + vertex[(v_int + 1)])*molt_scala);
			pos_vy_click0[n] = ((posy + vertex[(v_int + 4)])*molt_scala);
			pos_vy_click1[n] = ((posy + vertex[(v_int + 6)])*molt_scala);
			if ((Mathf.Abs((touch_x[0] - xx)) < (Mathf.Abs((pos_x_click0[n] - pos_x_click1[n]))*0.5f)) && (Mathf.Abs((touch_y[0] - yy)) < (Mathf.Abs((pos_y_click0[n] - pos_y_click1[n]))*0.5f))) {
				dxx = (0.5f*pulsante_dx[n]);
				dyy = (0.5f*pulsante_dx[n]);
			}
		}
	}

	/// <summary>
	/// Clears the active flags of buttons 0 to 890 and counts pulsante_click2 down by one. A click
	/// sets it to 3, so it reads 2 the next frame and 1 the frame after, when controllo_click acts;
	/// after that it keeps falling below 0.
	/// </summary>
	public virtual void resetta_click() {
		n = 0;
		for (; n <= 890; n++) {
			pulsante_click[n] = 0;
			pulsante_dx[n] = 1;
			pulsante_click2[n] = (pulsante_click2[n] - 1);
		}
	}

	/// <summary>
	/// Registers the buttons of the current state, then hit-tests the recorded touch point against
	/// every active button from 0 to 402. A hit on the click frame starts the countdown and plays
	/// sound 2. Buttons 209 and 210 act while held and scroll the text by drag.
	/// </summary>
	public virtual void gestione_click_pulsanti() {
		resetta_click();
		if ((fase_menu == 0)) {
			pulsante_click[0] = 1;
		}
		if ((fase_menu == 1)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
			pulsante_click[129] = 1;
			pulsante_click[132] = 1;
		}
		if ((fase_menu == 2)) {
			pulsante_click[103] = 1;
			pulsante_click[105] = 1;
			pulsante_click[106] = 1;
			pulsante_click[107] = 1;
			pulsante_click[108] = 1;
			pulsante_click[128] = 1;
		}
		if ((fase_menu == 3)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
		}
		if ((fase_menu == 4)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
		}
		if ((fase_menu == 5)) {
			pulsante_click[105] = 1;
			pulsante_click[115] = 1;
			pulsante_click[116] = 1;
			pulsante_click[117] = 1;
			pulsante_click[118] = 1;
			pulsante_click[209] = 1;
			pulsante_click[208] = 1;
		}
		if ((fase_menu >= 6) && (fase_menu <= 9)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
			pulsante_click[200] = 1;
			pulsante_click[210] = 1;
		}
		if ((fase_menu == 10)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
			pulsante_click[120] = 1;
			pulsante_click[121] = 1;
			pulsante_click[130] = 1;
		}
		if ((fase_menu >= 11) && (fase_menu <= 13)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
			pulsante_click[209] = 1;
			pulsante_click[208] = 1;
		}
		if ((fase_menu == 11)) {
			pulsante_click[209] = 1;
			pulsante_click[208] = 1;
		}
		if ((fase_menu >= 11) && (fase_menu <= 12)) 		pulsante_click[121] = 1;
		if ((fase_menu == 13) || (fase_menu == 25)) {
			pulsante_click[104] = 1;
			pulsante_click[105] = 1;
			pulsante_click[133] = 1;
			pulsante_click[134] = 1;
			pulsante_click[135] = 1;
			pulsante_click[136] = 1;
			pulsante_click[137] = 1;
			pulsante_click[138] = 1;
			pulsante_click[139] = 1;
			pulsante_click[140] = 1;
			pulsante_click[141] = 1;
			pulsante_click[142] = 1;
			pulsante_click[143] = 1;
			pulsante_click[144] = 1;
			if ((ok_registrazione == 1)) 			pulsante_click[145] = 1;
			pulsante_click[146] = 1;
			pulsante_click[147] = 1;
		}
		if ((fase_menu == 14)) {
			pulsante_click[104] = 1;
		}
		if ((fase_menu == 24)) {
			pulsante_click[104] = 1;
			pulsante_click[209] = 1;
			pulsante_click[208] = 1;
		}
		// Buttons 110 to 113 and 203 to 206 are registered in every state, so their rectangles
		// stay current for the web-page and text-area layout.
		pulsante_click[110] = 1;
		pulsante_click[111] = 1;
		pulsante_click[112] = 1;
		pulsante_click[113] = 1;
		pulsante_click[203] = 1;
		pulsante_click[204] = 1;
		pulsante_click[205] = 1;
		pulsante_click[206] = 1;
		// While aperto_web is 1, buttons 133, 134, 145 and 147 are disabled.
		if ((aperto_web == 1)) {
			pulsante_click[133] = 0;
			pulsante_click[134] = 0;
			pulsante_click[145] = 0;
			pulsante_click[147] = 0;
		}
		int x;
		x = 0;
		for (; x <= 1; x++) {
			// Only points strictly between x 0 and the screen width are tested. touch_rx keeps the
			// last held position, so the release frame tests where the finger last was.
			if (!(touch_rx[x] <= 0) && !(touch_rx[x] >= risoluzione_x)) {
				n = 0;
				for (; n <= 402; n++) {
					if ((pulsante_click[n] == 1)) {
						xx = (pos_x_click0[n] + pos_x_click1[n])*0.5f;
						yy = (pos_y_click0[n] + pos_y_click1[n])*0.5f;
						v_float = Mathf.Abs((pos_x_click0[n] - pos_x_click1[n]));
						v_float2 = Mathf.Abs((pos_y_click0[n] - pos_y_click1[n]));
						if ((Mathf.Abs((touch_rx[x] - xx)) < (v_float*0.5f)) && (Mathf.Abs((touch_ry[x] - yy)) < (v_float2*0.5f)))	{
							if ((click_eseguito == 1)) {
								Debug.Log("qua  " + n);
								pulsante_click2[n] = 3;
								// Button 121 in states 11 and 12 also sets attiva_caricamento,
								// which swaps a quad's image in play_object until the scene loads
								// two frames later.
								if ((n == 121)) 							if ((fase_menu == 11) || (fase_menu == 12)) 							attiva_caricamento = 1;
								if ((n != 209) && (n != 210)) 							{
									effetti[2].Play();
									effetti[2].volume = 1;
								}
							}
							// Buttons 209 and 210 skip the countdown. They read 1 on every frame
							// the recorded point lies inside them and add diff_y × 0.01 to
							// scroll_y, so an 8-pixel upward drag scrolls by 0.008.
							if ((n == 209) || (n == 210)) {
								pulsante_click2[n] = 1;
								scroll_y = (scroll_y + ((diff_y*0.01f)));
							}
						}
					}
				}
			}
		}
	}

	public virtual void suona_effetto(  int num ) {
		effetto_source[num].Play();
		effetto_source[num].volume = 1;
	}

	/// <summary>
	/// Starts from the cached instructions text, or a built-in default when none is cached, then
	/// downloads a new text and caches it on success. State 11 draws this text as its second block.
	/// </summary>
	public virtual IEnumerator controllo_stringa_realta_aumentata() {
		stringa_realta_aumentata = PlayerPrefs.GetString("stringa_realta_aumentata");
		if ((stringa_realta_aumentata == "")) {
			stringa_realta_aumentata = "ISTRUZIONI PER L'USO, AGGIORNATE AL 31 OTTOBRE 2014. # # 1) PUNTATE LO SMARTPHONE O IL TABLET SULLE COPERTINE DEGLI ALBI IN EDICOLA A NOVEMBRE (DIABOLIK INEDITO N.11, DIABOLIK R N. 641 E DIABOLIK SWIISSS N. 246) PER SCOPRIRE IN ANTEPRIMA LE COPERTINE DEGLI ALBI CHE SARANNO IN EDICOLA IN DICEMBRE. PUNTANDO IL VOSTRO SMARTPHONE O TABLET  SULLA PRIMA PAGINA DI OGNI ALBO POTRETE SFOGLIARE LE PRIME PAGINE DEL FUMETTO! # # 2) PUNTATE LO SMARTPHONE O IL TABLET SULLA COPERTINA DE ''IL GRANDE DIABOLIK'' A COLORI, IN EDICOLA A NOVEMBRE: SCOPRIRETE IL LAVORO PREPARATORIO DEL DISEGNATORE! # # $";
		}
		WWW www = new WWW("http://www.publisher.example/app/interactive_ra.txt");
		v_int = 0;
		yield return www;
		if ((string.IsNullOrEmpty(www.error)) && (www.isDone)) {
			stringa_realta_aumentata = www.text;
			PlayerPrefs.SetString("stringa_realta_aumentata", stringa_realta_aumentata);
		}
	}

	public virtual IEnumerator leggi_file_web() {
		int riga;
		for (riga = 0; riga <= 50; riga++) {
			v_linea[riga] = "";
		}
		WWW www = new WWW("http://www.publisher.example/app/banner.txt");
		string livello_testo = "";
		v_int = 0;
		yield return www;
		if ((string.IsNullOrEmpty(www.error)) && (www.isDone)) {
			livello_testo = www.text;
			v_int = livello_testo.Length;
			Debug.Log("" + livello_testo);
			int j = 0;
			int k = 0;
			while ((k < v_int)) {
				level_s = livello_testo.Substring(k, 1);
				if ((level_s != "#")) {
					v_linea[j] = v_linea[j] + level_s;
				}
				else {
				j = (j + 1);
				}
				k = (k + 1);
			}
		}
		codice_lettura_banner = PlayerPrefs.GetInt("codice_lettura_banner");
		Debug.Log("codice_lettura_banner  " + codice_lettura_banner);
		if ((v_linea[0] != "")) {
			v_int = System.Convert.ToInt32(v_linea[0]);
			if ((v_int != codice_lettura_banner)) {
				codice_lettura_banner = v_int;
				PlayerPrefs.SetInt("codice_lettura_banner", codice_lettura_banner);
				StartCoroutine(salva_texture_banner());
				n = 1;
				for (; n <= 12; ) {
					che_banner_link[n] = v_linea[n];
					PlayerPrefs.SetString("che_banner_link_" + n, che_banner_link[n]);
					Debug.Log(n + "  " + che_banner_link[n]);
					n = (n + 1);
				}
			}
		}
	}

	/// <summary>
	/// Downloads the banner image and stores it as a PNG in persistentDataPath/img_base.png, then
	/// marks it with registrata_foto = 12 and forces a reload. carica_texture is reset first so the
	/// reload passes its guard.
	/// </summary>
	public virtual IEnumerator salva_texture_banner() {
		WWW www2 = new WWW("http://www.publisher.example/app/banner.jpg");
		yield return www2;
		if ((www2.isDone) && (string.IsNullOrEmpty(www2.error))) {
			Texture2D myTexture = www2.texture;
			byte[] bytes = myTexture.EncodeToPNG();
			System.IO.File.WriteAllBytes(Application.persistentDataPath + "/img_base.png", bytes);
			PlayerPrefs.SetInt("registrata_foto", 12);
			Debug.Log("registrataaa");
			modificato_banner = 12;
			carica_texture = 0;
			StartCoroutine(aggiorna_banner_texture(12));
		}
	}

	/// <summary>
	/// Loads the stored PNG into the banner material when one was saved earlier or when tipo is 12.
	/// carica_texture is set before the yield, so later calls do nothing until salva_texture_banner
	/// resets it.
	/// </summary>
	public virtual IEnumerator aggiorna_banner_texture(  int tipo ) {
		registrata_foto_banner = PlayerPrefs.GetInt("registrata_foto");
		if ((registrata_foto_banner == 12 || tipo == 12)) if ((carica_texture == 0)) {
			carica_texture = 11;
			WWW www3 = new WWW("file://" + Application.persistentDataPath + "/img_base.png");
			yield return www3;
			if ((www3.isDone)) banner.GetComponent<Renderer>().material.mainTexture = www3.texture;
		}
	}

	/// <summary>
	/// Loads form slots 0 to 8 from PlayerPrefs. A missing key gives the empty string, so OnGUI
	/// never reads null from these slots.
	/// </summary>
	public virtual void carica_iphone() {
		n = 0;
		for (; n <= 8; n++) {
			dati_registrati[n] = PlayerPrefs.GetString("dati_registrati_" + n);
		}
	}

	/// <summary>
	/// Stores form slots 0 to 8, including the password, before a login or registration page opens.
	/// </summary>
	public virtual void salva_iphone() {
		n = 0;
		for (; n <= 8; n++) {
			PlayerPrefs.SetString("dati_registrati_" + n, dati_registrati[n]);
		}
	}
	/// <summary>
	/// Creates the mesh for the short form labels: 301 quads at the origin with triangles (0,1,2)
	/// and (0,2,3), matching the corner order aggiorna_mesh_testo_str writes. Setting renderQueue
	/// on the shared material changes it for every object that uses that material.
	/// </summary>
	public virtual void crea_testo() {
		testo_3d = (GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
		MeshFilter mf = (MeshFilter)testo_3d.GetComponent(typeof(MeshFilter));
		Mesh mesh = mf.mesh;
		int max_ver = 300;max_vert = ((max_ver + 1)*4);
		mesh.Clear();
		Vector3[] vertices = new Vector3[max_vert];
		Vector2[] uv = new Vector2[max_vert];
		int[] triangles = new int[(max_vert)*3];
		numero = 0;
		posx = 0;
		posy = 0;
		int kkk;
		kkk = 0;
		for (; kkk <= max_ver; kkk++) {
			vertices[(0 + (numero*4))] = new Vector3(0, 0, 0);
			vertices[(1 + (numero*4))] = new Vector3(0, 0, 0);
			vertices[(2 + (numero*4))] = new Vector3(0, 0, 0);
			vertices[(3 + (numero*4))] = new Vector3(0, 0, 0);
			uv[(0 + (numero*4))] = new Vector2(0, 0);
			uv[(1 + (numero*4))] = new Vector2(0, 0);
			uv[(2 + (numero*4))] = new Vector2(0, 0);
			uv[(3 + (numero*4))] = new Vector2(0, 0);
			triangles[(0 + (numero*6))] = (0 + (numero*4));
			triangles[(1 + (numero*6))] = (1 + (numero*4));
			triangles[(2 + (numero*6))] = (2 + (numero*4));
			triangles[(3 + (numero*6))] = (0 + (numero*4));
			triangles[(4 + (numero*6))] = (2 + (numero*4));
			triangles[(5 + (numero*6))] = (3 + (numero*4));
			numero = (numero + 1);
		}
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		testo_3d.GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("menu/Materials/font_carlo", typeof(Material));
		testo_3d.name = "testo_3d";
		testo_3d.transform.localPosition = new Vector3(0, 0, 1.98f);
		testo_3d.transform.parent = transform;
		testo_3d.GetComponent<Renderer>().sharedMaterial.renderQueue = 3900;
	}
	/// <summary>
	/// Same as crea_testo, but with 6001 quads (24004 vertices) for the scrolling area text.
	/// </summary>
	public virtual void crea_testo_area() {
		testo_3d_area = (GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
		MeshFilter mf = (MeshFilter)testo_3d_area.GetComponent(typeof(MeshFilter));
		Mesh mesh = mf.mesh;
		int max_ver = 6000;max_vert = ((max_ver + 1)*4);
		mesh.Clear();
		Vector3[] vertices = new Vector3[max_vert];
		Vector2[] uv = new Vector2[max_vert];
		int[] triangles = new int[(max_vert)*3];
		numero = 0;
		posx = 0;
		posy = 0;
		int kkk;
		kkk = 0;
		for (; kkk <= max_ver; kkk++) {
			vertices[(0 + (numero*4))] = new Vector3(0, 0, 0);
			vertices[(1 + (numero*4))] = new Vector3(0, 0, 0);
			vertices[(2 + (numero*4))] = new Vector3(0, 0, 0);
			vertices[(3 + (numero*4))] = new Vector3(0, 0, 0);
			uv[(0 + (numero*4))] = new Vector2(0, 0);
			uv[(1 + (numero*4))] = new Vector2(0, 0);
			uv[(2 + (numero*4))] = new Vector2(0, 0);
			uv[(3 + (numero*4))] = new Vector2(0, 0);
			triangles[(0 + (numero*6))] = (0 + (numero*4));
			triangles[(1 + (numero*6))] = (1 + (numero*4));
			triangles[(2 + (numero*6))] = (2 + (numero*4));
			triangles[(3 + (numero*6))] = (0 + (numero*4));
			triangles[(4 + (numero*6))] = (2 + (numero*4));
			triangles[(5 + (numero*6))] = (3 + (numero*4));
			numero = (numero + 1);
		}
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		testo_3d_area.GetComponent<Renderer>().sharedMaterial = (Material)Resources.Load("menu/Materials/font_carlo", typeof(Material));
		testo_3d_area.name = "testo_3d_area";
		testo_3d_area.transform.localPosition = new Vector3(0, 0, 1.98f);
		testo_3d_area.transform.parent = transform;
		testo_3d_area.GetComponent<Renderer>().sharedMaterial.renderQueue = 3900;
	}
	/// <summary>
	/// Reads 512 glyph widths, one per line, covering two blocks of 256 codes. Widths below 1
	/// become 64. A width is divided by 32 and multiplied by the half-size dimex, so 64 equals a
	/// full glyph cell.
	/// </summary>
	public virtual void leggi_dati_font() {
		int num_lettera;
		asset = (TextAsset)Resources.Load("menu/font_carlo", typeof(TextAsset));
		sr = new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
		num_lettera = 0;
		for (; num_lettera <= 511; num_lettera++) {
			level_s = sr.ReadLine();
			dime_str[num_lettera] = System.Convert.ToSingle(level_s);
			if ((!((dime_str[num_lettera] >= 1)))) {
			dime_str[num_lettera] = 64;
			}
		}
		sr.Close();
	}
	/// <summary>
	/// Sets the label lines for the login form (state 13) and the registration form (state 25). Any
	/// other state leaves quanti_testi_str at −1, so no label is drawn. Positions are in the text
	/// mesh's local units.
	/// </summary>
	public virtual void dati_testo() {
		quanti_testi_str = -1;
		if ((fase_menu == 13)) {
			riga_testo[0] = "ACCESSO AREA INTERATTIVA";
			riga_testo[1] = "INSERISCI I TUOI DATI";
			riga_testo[2] = "PER ACCEDERE OPPURE REGISTRATI";
			riga_testo[3] = "E-MAIL";
			riga_testo[4] = "PASSWORD";
			quanti_testi_str = 4;
			posx_ini[0] = 0;
			posy_ini[0] = 0.78f;
			posx_ini[1] = 0;
			posy_ini[1] = 0.72f;
			posx_ini[2] = 0;
			posy_ini[2] = 0.66f;
			posx_ini[3] = 0;
			posy_ini[3] = 0.56f;
			posx_ini[4] = 0;
			posy_ini[4] = 0.26f;
			v_int = 0;
			riga_testo_r[v_int] = 1;
			riga_testo_g[v_int] = 1;
			riga_testo_b[v_int] = 1;
			riga_dime[v_int] = 0.06f;
			riga_testo_allineamento[v_int] = 1;
			v_int = 1;
			riga_testo_r[v_int] = 1;
			riga_testo_g[v_int] = 1;
			riga_testo_b[v_int] = 1;
			riga_dime[v_int] = 0.06f;
			riga_testo_allineamento[v_int] = 1;
			v_int = 2;
			riga_testo_r[v_int] = 1;
			riga_testo_g[v_int] = 1;
			riga_testo_b[v_int] = 1;
			riga_dime[v_int] = 0.06f;
			riga_testo_allineamento[v_int] = 1;
			v_int = 3;
			riga_testo_r[v_int] = 1;
			riga_testo_g[v_int] = 1;
			riga_testo_b[v_int] = 1;
			riga_dime[v_int] = 0.06f;
			riga_testo_allineamento[v_int] = 1;
			v_int = 4;
			riga_testo_r[v_int] = 1;
			riga_testo_g[v_int] = 1;
			riga_testo_b[v_int] = 1;
			riga_dime[v_int] = 0.06f;
			riga_testo_allineamento[v_int] = 1;
		}
		if ((fase_menu == 25)) {
			riga_testo[0] = "REGISTRAZIONE AREA INTERATTIVA";
			riga_testo[1] = "E-MAIL";
			riga_testo[2] = "PASSWORD";
			riga_testo[3] = "SESSO";
			riga_testo[4] = "ETA' ";
			riga_testo[5] = "PROVINCIA";
			riga_testo[6] = "LEGGI INFORMATIVA PER I  DATI PERSONALI";
			riga_testo[7] = "acconsento";
			riga_testo[8] = "AL TRATTAMENTO DEI MIEI DATI PERSONALI";
			quanti_testi_str = 8;
			n = 0;
			for (; n <= 8; n++) {
				posx_ini[n] = 0;
				// Rows step down by 0.19 from 0.73 at row 1, so row 2 sits at 0.54 and row 5 at
				// −0.03. Rows 0 and 6 to 8 are then placed by hand.
				posy_ini[n] = (0.73f - ((n - 1)*0.19f));
				v_int = n;
				riga_testo_r[v_int] = 1;
				riga_testo_g[v_int] = 1;
				riga_testo_b[v_int] = 1;
				riga_dime[v_int] = 0.06f;
				riga_testo_allineamento[v_int] = 1;
			}
			posy_ini[0] = 0.79f;
			posy_ini[6] = -0.3f;
			posx_ini[7] = 0.15f;
			posy_ini[7] = -0.5f;
			posy_ini[8] = -0.6f;
		}
	}
	/// <summary>
	/// Chooses the long text for the current state and its bounds. In these texts # is a line break
	/// and $ marks the end used to limit scrolling. The area runs from the first corner of button
	/// 203 to the far corners of button 206. State 11 adds a second block that starts at 0.27 of
	/// that top and ends at 0.8 of that bottom.
	/// </summary>
	public virtual void calcolo_testi_area() {
		n = 0;
		for (; n <= 1000; n++) {
			parola[n] = "";
		}
		riga_testo_area[0] = "";
		riga_testo_area[1] = "";
		quanti_testi_str_area = 0;
		if ((fase_menu == 5)) {
			riga_testo_area[0] = "LE CREATRICI: # ANGELA E LUCIANA GIUSSANI. # # La storia di Diabolik coincide con quella delle sorelle Angela e Luciana Giussani. Due belle, colte, spiritose e inquiete signore della buona borghesia milanese che ebbero il coraggio di diventare imprenditrici di se stesse in anni in cui una simile operazione era a dir poco anomala, e che non esitarono ad affrontare accuse e critiche, processi e sequestri pur di perseverare nella loro ''grande avventura''. # Due geniali creative che non inventarono ''solo'' il personaggio ormai entrato nell'immaginario collettivo degli italiani, ma anche un modo tutto loro di fare fumetto. Di pensarlo, di scriverlo, di gestirlo, di viverlo. Il primo numero di Diabolik, dal titolo Il Re del Terrore, arriva in edicola nel novembre 1962, edito dalla semi sconosciuta Casa Editrice Ixvotix, fondata da una intraprendente signora di nome Angela Giussani. Nata a Milano nel 1922 ha un carattere forte, estroverso e ribelle. Negli anni Cinquanta, quando le poche donne che guidano un'automobile sono ancora guardate con curiosita' e sospetto, Angela ha addirittura il brevetto di pilota d'aereo. Inoltre va a cavallo, scia e pratica svariati altri sport. E lavora sodo. All'inizio come modella per foto di moda e pubblicitarie (indimenticabile nella pubblicita' del sapone Lux) e poi anche come giornalista e redattrice. A ventisette anni sposa l'editore Gino Sansoni: un tipo pieno di idee, che ha il coraggio e la sfacciataggine di mandarle in stampa tutte. In quell'epoca la giovane Angela si lascia trascinare volentieri nel turbine di iniziative del marito come autrice, redattrice e persino fotomodella. Al fianco di un personaggio tanto dinamico, sembrerebbe destinata a restare in ombra. E invece trovera' la forza di rendersi indipendente, dedichera' tutta la sua vita lavorativa solo a Diabolik e dirigera' la Casa Editrice Ixvotix fino al giorno della sua scomparsa, avvenuta nel febbraio del 1987. # Accanto a lei, un po' intimidita da quella dirompente personalita', vive la sorella minore. Apparentemente piu' razionale e concreta,  per Luciana (nata a Milano nel 1928) all'inizio si prospetta una tranquilla carriera di impiegata. Dopo il diploma alla scuola tedesca trova un buon posto di lavoro presso una nota fabbrica di aspirapolvere, e nell'Italia del dopoguerra un impiego fisso e ben retribuito poteva apparire come l'ambizione di una vita. Per lei, invece, e'soltanto una fase di transizione. Perche' non si accontenta di stare solo a guardare le prime avventure editoriali della sorella maggiore: scalpita per affiancarla. D'altra parte anche Angela sente il bisogno di un appoggio, di un alter ego. La redazione di soggetti e sceneggiature per Diabolik appassiona da subito Luciana, che porter avanti la direzione della testata anche da sola, dopo la morte della sorella. L'ultimo episodio da lei firmato risale a pochi mesi prima della sua scomparsa, avvenuta nel marzo del 2001. # Una ricca biografia delle sorelle Giussani raccolta nel volume ''Le regine del Terrore'' (Edizioni BD, 2009) di Davide Barzi. # # # # # $";
		}
		if ((fase_menu == 6)) {
			riga_testo_area[0] = "DIABOLIK # # Titolare della collana, professione ladro. Ruba soprattutto gioielli preziosissimi o enormi cifre di denaro e non esita a uccidere chi intralcia i suoi piani. Nonostante svolga un' attivita' decisamente illegale, e' dotato di sani e radicati principi etici, sia pure molto personali (l'onore, la tutela dei piu' deboli, il senso dell'amicizia e della riconoscenza, il rispetto degli animi nobili), e percio' odia mafiosi, narcotrafficanti, strozzini e aguzzini. Sicuramente Diabolik ha un nome e un cognome, che pero' nessuno, nemmeno lui, conosce. Nell'episodio ''cult'' DIABOLIK, CHI SEI? (1968) apprendiamo che, in una notte di tempesta su un'isola lontana da ogni rotta, viene avvistata una scialuppa di salvataggio al largo della costa; a bordo, alcuni naufraghi agonizzanti e un bambino miracolosamente incolume. Il piccolo viene tratto in salvo e allevato dagli abitanti dell'isola, la quale e', in realta', il rifugio di una banda internazionale di fuorilegge comandati da un vero e proprio genio del crimine di nome King. Il naufrago senza nome cresce, dimostrando un'intelligenza fuori dal comune; apprende le varie lingue parlate dagli uomini di King, e, soprattutto, le varie tecniche da questi adottate nelle rispettive ''specializzazioni'' criminose. Grazie alle sue nozioni di chimica, il giovane (ormai ha compiuto vent'anni) mette a punto un particolare procedimento che gli permette di creare perfette maschere di plastica, grazie alle quali puo' assumere le sembianze di chiunque. Quando scopre che King intende eliminarlo per impadronirsi del segreto delle maschere, lo uccide, si sostituisce a lui, ordina ai ''propri'' uomini di caricare tutte le ricchezze dell'isola su un motoscafo e raggiunge la terraferma. # Solo in seguito, dall'episodio ''GLI ANNI PERDUTI NEL SANGUE'' (Il Grande Diabolik 1-2006), veniamo a sapere che dopo la fuga dall'isola trascorre un periodo di tempo ''in oriente'' a perfezionare le sue tecniche di combattimento. Successivamente si trasferisce a Clerville dove presto il suo nome di battaglia - Diabolik, lo stesso di una pantera nera che King conservava, impagliata, nel suo studio - diventa sinonimo di terrore, di morte e di crimini tanto ''impossibili'' quanto geniali. Anche se lo Stato di Clerville ha, di fatto, abolito la pena di morte, per il Re del Terrore questa moratoria non vale: in caso di cattura verra' immediatamente ghigliottinato. # L'incontro fatale fra Diabolik e la sua compagna Eva Kant avviene sulle pagine del terzo numero della serie, ''L'ARRESTO DI DIABOLIK'', uscito nel marzo del 1963. Lui e' il Re del Terrore, lei un'affascinante vedova sospettata di avere ucciso il ricco marito. Il loro amore comincia qui e durera' per sempre. # # # # # $";
		}
		if ((fase_menu == 7)) {
			riga_testo_area[0] = "EVA KANT # # Angela e Luciana Giussani saranno sempre ricordate soprattutto per aver ideato Diabolik, il personaggio piU' noto e celebrato del fumetto italiano, nel 1962. Ma il loro secondo colpo di genio, per certi versi ancora piu' originale e ricco di potenziali sviluppi del primo, data marzo 1963 e si chiama Eva Kant. # Una donna come solo due donne potevano inventare, diversa da tutte le eroine che l'avevano preceduta e da tutte quelle che tenteranno, invano, di imitarne il fascino. Nessun altro personaggio ha rappresentato cosi' puntualmente i sogni degli italiani e le aspirazioni delle italiane. # Bionda, bellissima, occhi verdi, la compagna del ''Re del Terrore'' appare per la prima volta nell'episodio ''L'ARRESTO DI DIABOLIK''. Lady Kant e' vedova di tale Lord Anthony Kant, ambasciatore del Sudafrica morto in circostanze misteriose e sospette. E' stato infatti sbranato da una pantera, ufficialmente nel corso di una battuta di caccia. Ma si dice che, in realta', a spingerlo nelle fauci della belva sia stata la moglie. E lei, al suo primo incontro con Diabolik, dichiara, quasi vantandosene, di essere una donna pericolosa, con trascorsi di avventuriera e spia industriale. Dimostra immediatamente una freddezza e una determinazione pari a quella di Diabolik, salvandolo in extremis dalla ghigliottina. Nel tempo ammorbidira' la propria immagine con una sensualita' raffinata e misteriosa, antitetica a ogni volgarita', costruendo un rapporto di coppia solidissimo e basato sulla condivisione dello stesso stile di vita. # Per qualche anno Eva accetta un ruolo di spalla, subordinata alle decisioni di Diabolik. Ma poi comincera' un percorso di crescita che la portera' a essere sempre piu' autonoma, indipendente, libera. E lui le lascia sempre piu' spazio. Capisce quanto abbia bisogno di lei, e quanto rispetto le debba. # Oggi Eva Kant riesce a brillare di luce propria, anche a fianco di Diabolik. E, ogni tanto, perfino da sola.Sempre piu' spesso Eva e' stata il personaggio principale di significativi episodi della serie regolare (uno per tutti: ''L'OMBRA DELLA MORTE'' del 1994, in cui Diabolik e' fuori causa per 100 pagine su 120) ed e' diventata il testimonial privilegiato di manuali di divulgazione (Senza paura, ed. BD) di campagne pubblicitarie (Renault Twingo), videoclip musicali (Tiromancino) e mille altre iniziative. # Ma la consacrazione del successo stata la conquista di una ''vera'' testata: nel 2003 e' apparso in edicola, e con grande successo, l'albo speciale ''EVA KANT - QUANDO DIABOLIK NON C'ERA''. Ci sono voluti decenni, ma alla fine Eva l'ha spuntata. Perche' e' ambiziosa, testarda, pragmatica, determinata. Come Diabolik. # # # # # $";
		}
		if ((fase_menu == 8)) {
			riga_testo_area[0] = "ISPETTORE GINKO # # Ginko nasce contemporaneamente a Diabolik, sulle pagine del leggendario primo episodio (IL RE DEL TERRORE, 1962). All'inizio la partita e' soltanto fra loro due: il poliziotto e il criminale. L'ispettore si presenta subito come immagine speculare del suo avversario, il rovescio della medaglia. Destinato a essere sconfitto, certo, ma mai ''perdente''. Forse proprio per questo e' sempre stato un personaggio molto amato dalle sorelle Giussani e, inevitabilmente, dai lettori. Dotato di intelligenza e intuito pari a quelli del Re del Terrore, Ginko non riesce a vincere solo perche' ha un nemico che gioca sporco, ''bara''. Diabolik infatti utilizza tecnologie e, soprattutto, maschere di cui la polizia non puo' disporre. E, a differenza di Ginko, non ha leggi e regolamenti che lo limitino. # In un albo speciale a lui dedicato, ''GINKO - PRIMA DI DIABOLIK'' (Il Grande Diabolik 2005) vengono narrate la sua infanzia e gli inizi della sua carriera, ma soprattutto recuperate informazioni su episodi del passato che hanno pesantemente condizionato il carattere presente: dai drammi familiari (all'origine della sua adamantina onesta') alle infelici esperienze professionali (che ne hanno determinato la propensione ad agire in solitario); dalla sua passione giovanile per i motori (che spiega l'immarcescibile amore per la Citroen DS). Nell'episodio ''IL GRANDE RICATTO'' (1964), l'ispettore incontra la duchessa Altea di Vallenberg, destinata a diventare la sua ''eterna fidanzata'' e mai niente di piu'. Ginko e' troppo ossessionato dalla sua lotta contro il Re del Terrore per potersi lasciare andare completamente all'amore per Altea. D'altro canto, proprio perche' la ama, non la vuole coinvolgere nelle proprie imprese. Sembra pensare - commettendo un grave errore di valutazione - che Altea non abbia la forza e la determinazione di Eva Kant e non sarebbe disposta a mettersi in gioco quanto lei per l'uomo che ama. # Ginko e' un uomo e, soprattutto, un poliziotto moralmente integerrimo ma disposto ad aggirare la legge solo nell'interesse di una giustizia superiore, arrivando persino ad allearsi con il suo acerrimo nemico. Ma saranno sempre alleanze dovute a forza maggiore, provvisorie e destinate a svanire al mutare delle circostanze. # La forza di volonta' di Ginko e' davvero inesauribile. Chiunque altro, dopo essere stato battuto centinaia di volte dallo stesso avversario, avrebbe rinunciato alla lotta. Ma non lui. Anche perche' qualche rara vittoria va conteggiata, nel curriculum dell'ispettore. Vittoria parziale, momentanea, destinata a durare solo fino all'episodio successivo. Ma pur sempre una vittoria, che fa provare ai lettori il brivido dell'imprevisto. # # # # # $";
		}
		if ((fase_menu == 9)) {
			riga_testo_area[0] = "ALTEA DI VALLENBERG # # Se le sorelle Giussani affiancarono prestissimo la ''donna giusta'' al loro personaggio (Diabolik incontra infatti Eva Kant gia' nel terzo numero della serie: ''L'ARRESTO DI DIABOLIK''), esitarono per ben ventidue episodi prima di decidersi a dare una compagna a Ginko. Effettivamente non se ne sentiva la mancanza, almeno dal punto di vista delle esigenze narrative, ma cosi' come Diabolik aveva le sue fan felici di immaginarsi nel ruolo di Eva, anche il suo acerrimo nemico era (imprevedibilmente) entrato nel cuore di molte lettrici che esigevano, a loro volta, una figura femminile nella quale identificarsi. # Sempre sensibili alle richieste del loro pubblico, Angela e Luciana decisero di soddisfare questa domanda e di introdurre nella serie un nuovo personaggio: Altea duchessa di Vallenberg sia pur controvoglia, secondo le leggende di redazione, perche' preoccupate che l'affollamento di personaggi fissi potesse ''rubare la scena'' al Re del Terrore. # Per questo, forse, negli anni successivi Altea ha spesso brillato per la sua assenza. Ma quando e' entrata in azione l'ha sempre fatto con grande carisma. Sin dalla prima apparizione. La futura eterna fidanzata di Ginko si inserisce nella storia di Diabolik con il mitico episodio ''IL GRANDE RICATTO'' (1964), e subito si presenta come donna completamente diversa dalle altre che prima da' allora (con l'ovvia eccezione di Eva Kant) avevano incontrato il ''Re del Terrore''. Infatti l'indomita duchessa non lo teme, lo affronta a viso aperto e, pur di salvare l'onore del Beglait, il suo Paese d'origine, non esita a scavalcare la diplomazia e a complottare con l'ispettore Ginko per sventarne i loschi piani. Lo strano duo, formato da un poliziotto squattrinato e da una nobile gentildonna, dar filo da torcere al grande ladro, anche se non riuscira' a fermarlo. Tuttavia la collaborazione servira' loro a scoprirsi come coppia, unita da affinita'elettive e improvviso amore. Amore difficile, ovviamente, avversato dalle disparita' sociali: ''Domani finira' il sogno di un povero poliziotto che si e' innamorato della meravigliosa duchessa di Vallenberg'', dichiara Ginko alla conclusione del loro primo incontro. Ma il legame tra il poliziotto e la duchessa restera' saldo, in grado di superare i limiti imposti dai ruoli, e quando andra' in crisi (e con ''UN KILLER PER GINKO'', Il Grande Diabolik n. 2-2007, si trattera' di vera rottura, ricomposta, in parte, solo in ''APPUNTAMENTO AL BUIO'' del 2010) la responsabilita', benche' indiretta, sara' del ''Re del Terrore''.Come detto, Altea si presenta come una nobildonna dal carattere forte, ma proprio le sue origini altolocate lasciano all'inizio la sensazione di uno snobismo di fondo, almeno sino a quando si scoprir che e' ''duchessa di Vallenberg'' soltanto perche' vedova del duca omonimo (una storia finalmente narrata per esteso solo ne: I MISTERI DI VALLENBERG, Il Grande Diabolik n. 1-2007) e comunque - gradualmente, episodio dopo episodio nel corso degli anni - si dimostrera' impavida crocerossina, cospiratrice, avversaria di terroristi e persino collaboratrice dei servizi segreti del suo Paese. # # # # # $";
		}
		if ((fase_menu == 11)) {
			riga_testo_area[0] = "REALTA' AUMENTATA # # ATTIVANDOLA E PUNTANDO  # IL VOSTRO SMARTPHONE O # TABLET, SEGUENDO LE ISTRUZIONI # DI SEGUITO INDICATE, # VISUALIZZERETE CONTENUTI SPECIALI. # # ATTENZIONE - IL COLLEGAMENTO AD INTERNET E' NECESSARIO SOLO PER AGGIORNARE LE INDICAZIONI DOVE TROVARE QUESTE DIABOLIKE SORPRESE !";
			quanti_testi_str_area = 1;
			riga_testo_area[1] = stringa_realta_aumentata;
		}
		if ((fase_menu == 24) && (menu_tendina == 0)) {
			riga_testo_area[0] = "L'iscrizione all'Area Interattiva e' totalmente gratuita, e le vostre informazioni verranno trattate ai sensi del D.Lgs. 196/03 - Testo Unico sulla Privacy per il trattamento dei dati personali. I dati personali raccolti sono preservati ai sensi del D.Lgs. 196/03 - Testo Unico sulla Privacy, che disciplina le modalita' di raccolta, archiviazione e trattamento dei dati raccolti anche attraverso strumenti come Forum di discussione e Mailing list. I contenuti e i servizi sono erogati solo a coloro che ne fanno esplicita richiesta e che ci autorizzano al trattamento dei propri dati personali. Con il presente documento noi ci impegniamo a non fornire e rendere disponibili i propri archivi di raccolta dei dati a terze parti, per qualsiasi finalita', ed a non utilizzare i dati in proprio possesso per fini che non siano stati specificatamente indicati all'atto dell'inserimento dei dati stessi. In riferimento a quanto dichiarato sulla fornitura a terze parti dei dati in possesso si esplicita particolare eccezione solamente per finalita' previste dalle normative vigenti in materia di acquisizione dei suddetti dati da parte delle forze dell'ordine e degli organi addetti alla vigilanza sul rispetto della legge. Raccolta delle informazioni e Registrazione ai servizi: Il trattamento dei dati ha finalita' connesse o strumentali al Servizio fornito. Il conferimento del consenso al trattamento dei propri dati personali da parte dell'Utente e' facoltativo. Un eventuale rifiuto ad inserirli nella pagina dedicata alla registrazione rende, pero', impossibile l'utilizzo del Servizio. In nessun caso saranno raccolti dati ''sensibili'' (stato di salute, religione, etc.). Correzione/Aggiornamento/Cancellazione dei dati personali: In virtu' della legge che regolamenta gestione ed uso dei dati sensibili sara' possibile in qualsiasi momento l'aggiornamento o la cancellazione degli stessi. Si potra' esercitare tali diritti direttamente inviandoci una e-mail dove richiedere al titolare del trattamento, ovvero Lanledex S.a.s., nella figura del suo rappresentante legale pro-tempore, la soggettiva correzione/aggiornamento/rimozione dei propri dati personali inseriti dagli archivi. CONSENSO AL TRATTAMENTO ASSICURATIVO DI DATI PERSONALI COMUNI Preso atto dell'informativa con la quale, per rispettare la legge sulla ''privacy'', la abbiamo informata sull'uso dei Suoi dati personali e sui Suoi diritti, per proseguire Lei deve esprimere il consenso per il trattamento dei dati illustrati nell'informativa stessa selezionando la casella ''acconsento''. Inoltre dando il Suo consenso sara' iscritto/a automaticamente alla newsletter dell'Area Interattiva. Potra' successivamente, una volta ricevuta la prima newsletter via mail, cancellarsi dalla newsletter ma questa operazione non le dara' piu' diritto di accedere ed usufruire dei servizi presenti nell'AREA INTERATTIVA; sara' cancellato/a E NON POTRA' PIU' REGISTRARSI IN FUTURO. # # # $";
			quanti_testi_str_area = 0;
		}
		riga_dime_area[0] = 0.05f;
		riga_testo_r_area[0] = 1;
		riga_testo_g_area[0] = 1;
		riga_testo_b_area[0] = 1;
		posx_ini_area[0] = pos_vx_click0[203];
		posy_ini_area[0] = pos_vy_click0[203];
		posx_limite_area[0] = pos_vx_click1[206];
		posy_limite_area[0] = pos_vy_click1[206];
		riga_dime_area[1] = 0.05f;
		riga_testo_r_area[1] = 1;
		riga_testo_g_area[1] = 1;
		riga_testo_b_area[1] = 1;
		posx_ini_area[1] = pos_vx_click0[203];
		posy_ini_area[1] = (pos_vy_click0[203]*0.27f);
		posx_limite_area[1] = pos_vx_click1[206];
		posy_limite_area[1] = (pos_vy_click1[206]*0.8f);
	}
	/// <summary>
	/// Maps one character to a glyph code in v_int. Codes below 256 are used as they are. The euro
	/// sign, the right single quote, both curly double quotes, the en dash and the replacement
	/// character map to 51, 39, 34, 34, 45 and 233. Any other code, the ellipsis included, becomes
	/// 48, and codes outside the listed cases are logged. Convert.ToChar requires a one-character
	/// string, which every caller passes.
	/// </summary>
	public virtual void che_lettera(  string str2 ) {
		int num;
		num = System.Convert.ToChar(str2);
		if ((num < 256)) 	v_int = num; else 
		{
		switch (num) {
		case 8217:
			break;
		case 8364:
			break;
		case 8220:
			break;
		case 8221:
			break;
		case 8211:
			break;
		case 8230:
			break;
		case 65533:
			break;
		default:
			Debug.Log(num + "  " + str2);
			break;
		}
		if ((((num == 8364) )))         v_int = 51; else 
		if ((((num == 8217) )))         v_int = 39; else 
		if ((((num == 8220) )))         v_int = 34; else 
		if ((((num == 8221) )))         v_int = 34; else 
		if ((((num == 8211) )))         v_int = 45; else 
		if ((((num == 65533) )))        v_int = 233; else
		v_int = 48;
		}
	}
	/// <summary>
	/// Rebuilds the label mesh from dati_testo each frame. The new arrays start zeroed, so quads
	/// past the last glyph collapse to the origin and draw nothing.
	/// </summary>
	public virtual void aggiorna_mesh_testo_str() {
		testo_3d.GetComponent<Renderer>().enabled = true;
		MeshFilter anim_cache = (MeshFilter)testo_3d.GetComponent(typeof(MeshFilter));
		Mesh mesh = anim_cache.mesh;
		Vector3[] vertices = mesh.vertices;
		Vector3[] new_vertices = new Vector3[(vertices).Length];
		Vector2[] new_uv = new Vector2[(vertices).Length];
		Color[] new_colors = new Color[((vertices).Length)];
		int kkkkk;
		float spazio_lettera;
		float dimex = 0.38f;
		float dimey = (dimex*1.25f);
		float contax;
		float contay = 9f;
		int codice;
		int lunghezza;
		numero = 0;
		spazio_lettera = 0;
		string lettera = null;
		int c_alfabeto = 0;
		dati_testo();
		n = 0;
		for (; n <= quanti_testi_str; n++) {
			c_red = riga_testo_r[n];
			c_green = riga_testo_g[n];
			c_blu = riga_testo_b[n];
			alpha = 1;
			dimex = (0.38f*riga_dime[n]);
			dimey = (dimex*1.25f);
			spazio_lettera = 0;
			posx = (posx_ini[n] + dimex);
			posy = posy_ini[n];
			level_s = "" + riga_testo[n];
			lunghezza = 0;
			if ((level_s != "")) 			lunghezza = (level_s).Length;
			// Centred lines: the advances of all glyphs are summed, and half the total is
			// subtracted before the first glyph. A line whose advances total 0.5 starts 0.25 left
			// of posx_ini + dimex.
			if ((riga_testo_allineamento[n] == 1)) {
				kkkkk = 0;
				for (; kkkkk < lunghezza; kkkkk++) {
					lettera = (level_s).Substring(kkkkk, 1);
					codice = System.Convert.ToChar(lettera);
					v_int = (codice + (c_alfabeto*256));
					v_float = (dime_str[v_int]/32.0f)*dimex;
					spazio_lettera = (spazio_lettera + v_float);
				}
				spazio_lettera = (spazio_lettera*-0.5f);
			}
			kkkkk = 0;
			while ((kkkkk < lunghezza)) {
				lettera = (level_s).Substring(kkkkk, 1);
				codice = System.Convert.ToChar(lettera);
				v_int = (codice + (c_alfabeto*256));
				v_float = (dime_str[v_int]/32.0f)*dimex;
				// Glyph atlas lookup in a grid of 32 columns by 14 rows (0.03125 = 1/32,
				// 0.071428575 = 1/14). Code 65 gives row 65 / 16 = 4 and column 1, so contay = 11
				// and v runs from 11.01 / 14 to 11.99 / 14. The 0.01 inset keeps neighbouring
				// cells out.
				v_int = (codice/16);
				v_int2 = (codice - (v_int*16));
				contax = (v_int2 + (c_alfabeto*16));
				contay = (15 - v_int);
				// Each glyph moves right by the previous glyph's width, so a glyph's width sets
				// the gap before the next one.
				posx = (posx + spazio_lettera);
				spazio_lettera = v_float;
				pp = (numero*4);
				px0 = (posx - dimex);
				py0 = (posy - dimey);
				px1 = (posx - dimex);
				py1 = (posy + dimey);
				px2 = (posx + dimex);
				py2 = (posy + dimey);
				px3 = (posx + dimex);
				py3 = (posy - dimey);
				new_vertices[pp] = new Vector3(px0, py0, 0);
				new_vertices[(pp + 1)] = new Vector3(px1, py1, 0);
				new_vertices[(pp + 2)] = new Vector3(px2, py2, 0);
				new_vertices[(pp + 3)] = new Vector3(px3, py3, 0);
				new_colors[(0 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
				new_colors[(1 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
				new_colors[(2 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
				new_colors[(3 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
				new_uv[pp] = new Vector2(((contax + 0.01f)*0.03125f), ((contay + 0.01f)*0.071428575f));
				new_uv[(pp + 1)] = new Vector2(((contax + 0.01f)*0.03125f), ((contay + 0.99f)*0.071428575f));
				new_uv[(pp + 2)] = new Vector2(((contax + 0.99f)*0.03125f), ((contay + 0.99f)*0.071428575f));
				new_uv[(pp + 3)] = new Vector2(((contax + 0.99f)*0.03125f), ((contay + 0.01f)*0.071428575f));
				numero = (numero + 1);
				kkkkk = (kkkkk + 1);
			}
		}
		mesh.uv = new_uv;
		mesh.vertices = new_vertices;
		mesh.colors = new_colors;
		mesh.RecalculateBounds();
	}
	/// <summary>
	/// Lays out the area text word by word each frame. It splits at spaces, measures each word,
	/// wraps at the right bound or at #, fades lines at the top and bottom bounds, and draws only
	/// words near the visible band. Words outside the band still advance the layout, so scrolling
	/// stays consistent.
	/// </summary>
	public virtual void aggiorna_mesh_testo_area() {
		MeshFilter anim_cache = (MeshFilter)testo_3d_area.GetComponent(typeof(MeshFilter));
		Mesh mesh = anim_cache.mesh;
		Vector3[] vertices = mesh.vertices;
		Vector3[] new_vertices = new Vector3[(vertices).Length];
		Vector2[] new_uv = new Vector2[(vertices).Length];
		Color[] new_colors = new Color[((vertices).Length)];
		int kkkkk;
		float spazio_lettera;
		float dimex = 0.3f;
		float dimey = (dimex*1.4f);
		float contax;
		float contay = 9f;
		int codice = -1;
		int lunghezza;
		numero = 0;
		spazio_lettera = 0;
		int kkk;
		int kkkk;
		string lettera = null;
		int c_alfabeto;
		calcolo_testi_area();
		dimex = (0.38f*riga_dime_area[0]);
		dimey = (dimex*1.4f);
		float pos_yy = posy_ini_area[0];
		n = 0;
		for (; n <= quanti_testi_str_area; n++) {
			// In state 11, block 0 is a fixed header that ignores scroll, and block 1 scrolls with
			// its own top line for the fade.
			if ((n == 1 && fase_menu == 11)) {
				limite_scroll = 1000;
				pos_yy = posy_ini_area[1];
			}
			posy = scroll_y;
			if ((n == 0 && fase_menu == 11)) {
				posy = 0;
			}
			c_red = riga_testo_r_area[n];
			c_green = riga_testo_g_area[n];
			c_blu = riga_testo_b_area[n];
			alpha = 1;
			dimex = (0.38f*riga_dime_area[n]);
			dimey = (dimex*1.4f);
			spazio_lettera = 0;
			posx = posx_ini_area[n];
			// A larger scroll_y moves the text up.
			posy = ((posy + posy_ini_area[n])-dimey);
			level_s = "" + riga_testo_area[n];
			kkkkk = 0;
			for (; kkkkk < 2000; kkkkk++) {
				parola[kkkkk] = "";
			}
			lunghezza = 0;
			if ((level_s != "")) 			lunghezza = (level_s).Length;
			c_alfabeto = 0;
			spazio_lettera = 0;
			int j = 0;
			kkk = 0;
			// Splitting at single spaces makes consecutive spaces produce empty words. These draw
			// nothing but still add a space width.
			while ((kkk < lunghezza)) {
				lettera = (level_s).Substring(kkk, 1);
				if ((lettera == " ")) {
					j = (j + 1);
				}
				else {
				parola[j] = parola[j] + lettera;
				}
				kkk = (kkk + 1);
			}
			string parola_da_misurare = "";
			int j2;
			j2 = 0;
			for (; j2 <= j; j2++) {
				parola_dime[j2] = 0;
				parola_da_misurare = parola[j2] + "";
				if ((parola_da_misurare != " ")) {
					kkkk = 0;
					for (; kkkk < parola_da_misurare.Length; kkkk++) {
						lettera = "" + (parola_da_misurare).Substring(kkkk, 1);
						che_lettera(lettera);
						parola_dime[j2] = (parola_dime[j2] + (dime_str[v_int]/32.0f)*dimex);
					}
				}
			}
			// calcolo_testi_area rewrites both bounds every frame, so these adjustments do not
			// accumulate.
			posy_limite_area[n] = (posy_limite_area[n] + (dimey*1.2f));
			posx_limite_area[n] = (posx_limite_area[n] - dimex);
			string parola_corrente = "";
			float ingrandimento = 1;
			kkk = 0;
			while ((kkk <= j)) {
				parola_corrente = parola[kkk] + "";
				ingrandimento = 1;
				// The first words of states 5 to 9 are drawn 1.5 or 1.35 times larger.
				if ((fase_menu == 5) && (kkk <= 6)) 			ingrandimento = 1.5f;
				if ((fase_menu == 6) && (kkk <= 0)) 			ingrandimento = 1.5f;
				if ((fase_menu == 7) && (kkk <= 1)) 			ingrandimento = 1.5f;
				if ((fase_menu == 8) && (kkk <= 1)) 			ingrandimento = 1.5f;
				if ((fase_menu == 9) && (kkk <= 2)) 			ingrandimento = 1.35f;
				dimex = ((0.38f*riga_dime_area[n])*ingrandimento);
				dimey = (dimex*1.4f);
				v_float = (posx + parola_dime[kkk]);
				// A line break moves down by 1.7 × dimey. With riga_dime_area at 0.05, dimex =
				// 0.019 and dimey = 0.0266, so the step is about 0.045.
				if ((v_float > posx_limite_area[n]) || (parola_corrente == "#"))				{
				posy = (posy - (dimey*1.7f));
				posx = posx_ini_area[n];
				spazio_lettera = 0;
				v_float = 0;
				}
				// Every word except # is preceded by the width of the space glyph (code 32).
				if ((parola_corrente != "#")) 
				posx = (posx + ((dime_str[32]/32.0f)*dimex));
				// Words more than 0.2 below the bottom bound are skipped. Between the bound and
				// 0.05 below it, alpha falls as 1 − distance × 20, so a word 0.02 below gets 0.6.
				// The same fade applies above the top line.
				if ((parola_corrente != "") && (posy > (posy_limite_area[n] - 0.2f)) && (parola_corrente != "#")) {
					alpha = 1;
					v_float2 = (posy - posy_limite_area[n]);
					if ((!((v_float2 >= 0)))) {
						alpha = (1 - ((Mathf.Abs(v_float2))*20));
						if ((!((alpha >= 0)))) 						alpha = 0;
					}
					v_float2 = (posy - pos_yy);
					// When the end marker comes within the drawn band, the scroll limit becomes
					// the current offset, so the next Update stops scrolling further.
					if (parola_corrente == "$"){
						limite_scroll = scroll_y;
					}
					if ((!((v_float2 <= 0)))) 					alpha = (1 - (v_float2*20));
					if ((!((alpha >= 0)))) 					alpha = 0;
					if ((parola_corrente != "$")) {
						kkkk = 0;
						for (; kkkk < parola_corrente.Length; kkkk++) {
							lettera = "" + (parola_corrente).Substring(kkkk, 1);
							che_lettera(lettera);
							codice = v_int;
							v_float = (dime_str[v_int]/32.0f)*dimex;
							v_int = (codice/16);
							v_int2 = (codice - (v_int*16));
							contax = (v_int2 + (c_alfabeto*16));
							contay = (15 - v_int);
							posx = (posx + spazio_lettera);
							spazio_lettera = v_float;
							pp = (numero*4);
							px0 = (posx - dimex);
							py0 = (posy - dimey);
							px1 = (posx - dimex);
							py1 = (posy + dimey);
							px2 = (posx + dimex);
							py2 = (posy + dimey);
							px3 = (posx + dimex);
							py3 = (posy - dimey);
							new_vertices[pp] = new Vector3(px0, py0, 0);
							new_vertices[(pp + 1)] = new Vector3(px1, py1, 0);
							new_vertices[(pp + 2)] = new Vector3(px2, py2, 0);
							new_vertices[(pp + 3)] = new Vector3(px3, py3, 0);
							new_colors[(0 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
							new_colors[(1 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
							new_colors[(2 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
							new_colors[(3 + (numero*4))] = new Color(c_red, c_green, c_blu, alpha);
							new_uv[pp] = new Vector2(((contax + 0.01f)*0.03125f), ((contay + 0.01f)*0.071428575f));
							new_uv[(pp + 1)] = new Vector2(((contax + 0.01f)*0.03125f), ((contay + 0.99f)*0.071428575f));
							new_uv[(pp + 2)] = new Vector2(((contax + 0.99f)*0.03125f), ((contay + 0.99f)*0.071428575f));
							new_uv[(pp + 3)] = new Vector2(((contax + 0.99f)*0.03125f), ((contay + 0.01f)*0.071428575f));
							numero = (numero + 1);
						}
					}
				}
				kkk = (kkk + 1);
			}
		}
		mesh.uv = new_uv;
		mesh.vertices = new_vertices;
		mesh.colors = new_colors;
		mesh.RecalculateBounds();
	}
	/// <summary>
	/// Shows the rotating banner in states 2 to 4 and 10 to 13. Every 121 frames, aumento_banner
	/// steps through 0, 1 and 2. The image is a 2 × 6 atlas: states 2 and 3 use column 0, and
	/// states 4 and 10 to 13 the right column; states 2 and 10 to 13 use row 5 − aumento, and
	/// states 3 and 4 use row 2 − aumento. State 3 at step 1 uses row 1, offset y 0.1667.
	/// </summary>
	public virtual void gestione_banner() {
		banner.GetComponent<Renderer>().enabled = false;
		if ((fase_menu == 2) || (fase_menu == 3) || (fase_menu == 4) || (fase_menu == 10) || (fase_menu == 11) || (fase_menu == 12) || (fase_menu == 13)) {
			banner.GetComponent<Renderer>().enabled = true;
			banner.transform.localPosition = new Vector3(0.3f - spostamento_sx*0.014f, -0.58f, 1.15f);
			tempo_banner--;
			if ((tempo_banner < 0)) {
				tempo_banner = 120;
				aumento_banner = (aumento_banner + 1);
				if ((aumento_banner > 2)) {
					aumento_banner = 0;
				}
			}
			posx = 0;
			if ((fase_menu == 2)) {
				che_banner = (5 - aumento_banner);
			}
			if ((fase_menu == 3)) {
				che_banner = (2 - aumento_banner);
			}
			if ((fase_menu >= 10) && (fase_menu <= 13)) {
				che_banner = (5 - aumento_banner);
				posx = 0.501f;
			}
			if ((fase_menu == 4)) {
				che_banner = (2 - aumento_banner);
				posx = 0.501f;
			}
			size2 = new Vector2(0.499f, 0.16666666f);
			offset = new Vector2(posx, (che_banner*0.166666f));
			banner.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
			banner.GetComponent<Renderer>().material.SetTextureScale("_MainTex", size2);
			// A click on the banner collider within 150 units opens the link for the current state
			// and step as a full-screen page in state 14. States 2, 3, 10 and 4 use links 1–3,
			// 4–6, 7–9 and 10–12; states 11 to 13 use the default.
			if ((Input.GetMouseButtonDown(0))) {
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if ((Physics.Raycast(ray, out hit, 150) && (hit.collider.name == "banner"))) {
					effetti[2].Play();
					effetti[2].volume = 1;
					string s = "http://www.publisher.example";
					if ((fase_menu == 2) && (aumento_banner == 0)) {
						s = che_banner_link[1];
					}
					if ((fase_menu == 2) && (aumento_banner == 1)) {
						s = che_banner_link[2];
					}
					if ((fase_menu == 2) && (aumento_banner == 2)) {
						s = che_banner_link[3];
					}
					if ((fase_menu == 3) && (aumento_banner == 0)) {
						s = che_banner_link[4];
					}
					if ((fase_menu == 3) && (aumento_banner == 1)) {
						s = che_banner_link[5];
					}
					if ((fase_menu == 3) && (aumento_banner == 2)) {
						s = che_banner_link[6];
					}
					if ((fase_menu == 10) && (aumento_banner == 0)) {
						s = che_banner_link[7];
					}
					if ((fase_menu == 10) && (aumento_banner == 1)) {
						s = che_banner_link[8];
					}
					if ((fase_menu == 10) && (aumento_banner == 2)) {
						s = che_banner_link[9];
					}
					if ((fase_menu == 4) && (aumento_banner == 0)) {
						s = che_banner_link[10];
					}
					if ((fase_menu == 4) && (aumento_banner == 1)) {
						s = che_banner_link[11];
					}
					if ((fase_menu == 4) && (aumento_banner == 2)) {
						s = che_banner_link[12];
					}
					Debug.Log("link " + s + " | " + fase_menu + "  " + aumento_banner);
					PlayerPrefs.SetInt("sito_web_esterno", 1);
					PlayerPrefs.SetString("sito_web_esterno_link", s);
					che_menu_premuto = fase_menu;
					fase_menu = 14;
					centratura_web(1);
				}
			}
		}
	}
	/// <summary>
	/// Runs every frame. It writes the built-in links, then either stores them when no link is
	/// stored yet or replaces them with the stored ones. Once links are stored, including those
	/// saved by leggi_file_web, the stored values are the ones used.
	/// </summary>
	public virtual void leggi_dati_banner3() {
		che_banner_link[1] = "http://www.cafe.example";
		che_banner_link[2] = "http://www.museum.example";
		che_banner_link[3] = "http://www.publisher.example";
		che_banner_link[4] = "http://www.cafe.example";
		che_banner_link[5] = "http://www.museum.example";
		che_banner_link[6] = "http://www.studio.example";
		che_banner_link[7] = "http://www.publisher.example";
		che_banner_link[8] = "http://www.character.example";
		che_banner_link[9] = "http://www.studio.example";
		che_banner_link[10] = "http://www.publisher.example";
		che_banner_link[11] = "http://www.studio.example";
		che_banner_link[12] = "http://www.museum.example";
		string primo_link = PlayerPrefs.GetString("che_banner_link_1");
		if ((primo_link == "")) {
			n = 1;
			for (; n <= 12; n++) {
				PlayerPrefs.SetString("che_banner_link_" + n, che_banner_link[n]);
			}
		}
		else {
		n = 1;
		for (; n <= 12; n++) {
			che_banner_link[n] = PlayerPrefs.GetString("che_banner_link_" + n);
		}
		}
	}
	/// <summary>
	/// Allocates every array. The sizes set limits the rest of the class relies on, such as 17
	/// animations, 2000 button flags of which resetta_click handles 0 to 890, and 2000 words per
	/// text block.
	/// </summary>
	public virtual void Main() {
	tocco_fase = new int[(10)];

	touchPhase = new iPhoneTouchPhase[5];
	tapCount = new int[5];
	touch_x = new float[(15)];
	touch_y = new float[(15)];
	touch_rx = new float[(15)];
	touch_ry = new float[(15)];
	touch_xo = new float[(15)];
	touch_yo = new float[(15)];
	max_objects = 17;
	// Record size per quad in vertex, matching the 19 fields read_anim stores.
	max_vertex = 19;
	max_frames_import = new int[(max_objects)];
	partenza_array_anim = new int[(max_objects)];
	object_animate = new GameObject[(max_objects)];
	numero_objects = new int[(max_objects)];
	frames_anim = new float[(max_objects)];
	pos_object_x = new float[(max_objects)];
	pos_object_y = new float[(max_objects)];
	anim_mode = new int[(max_objects)];
	anim_numero = new int[(max_objects)];
	anim_mode_start = new int[(max_objects)];
	anim_mode_finish = new int[(max_objects)];
	anim_layers_start = new int[(max_objects)];
	anim_layers_finish = new int[(max_objects)];
	anim_mode_velocity = new float[(max_objects)];


	pulsante_dx = new float[2000];
	pulsante_click = new int[2000];
	pulsante_click_suono = new int[2000];
	pulsante_click2 = new int[2640];
	pos_x_click0 = new float[2600];
	pos_y_click0 = new float[2600];
	pos_x_click1 = new float[2600];
	pos_y_click1 = new float[2600];
	centro_gui_x = new float[2600];
	centro_gui_y = new float[2600];
	pos_vx_click0 = new float[630];
	pos_vy_click0 = new float[630];
	pos_vx_click1 = new float[630];
	pos_vy_click1 = new float[630];


	effetto_source = new AudioSource[(140)];
	v_linea = new string[(500)];
	str = new string[(1000)];
	dime_str = new float[1125];
	codice_str = new float[1125];
	str_dato = new int[11010];
	blocco_testo_num = new int[(10)];
	posx_ini = new float[(40)];
	posy_ini = new float[(40)];
	riga_testo = new string[40];
	riga_testo_r = new float[(40)];
	riga_testo_g = new float[(40)];
	riga_testo_b = new float[(40)];
	riga_dime = new float[(40)];
	riga_testo_allineamento = new int[(40)];
	riga_testo_limite = new float[(40)];
	posx_ini_field = new float[(40)];
	posy_ini_field = new float[(40)];
	riga_testo_field = new string[40];
	riga_testo_r_field = new float[(40)];
	riga_testo_g_field = new float[(40)];
	riga_testo_b_field = new float[(40)];
	riga_dime_field = new float[(40)];
	posx_limite_field = new float[(40)];
	posy_limite_field = new float[(40)];
	parola = new string[2000];
	parola_dime = new float[2000];
	posx_ini_area = new float[(40)];
	posy_ini_area = new float[(40)];
	riga_testo_area = new string[40];
	riga_dime_area = new float[(40)];
	posx_limite_area = new float[(40)];
	posy_limite_area = new float[(40)];
	riga_testo_r_area = new float[(40)];
	riga_testo_g_area = new float[(40)];
	riga_testo_b_area = new float[(40)];
	che_banner_link = new string[20];
	effetti = new AudioSource[(30)];
	dati_registrati = new string[10];
	testo_tendina = new string[200];

	}
}
