/*
 * Shows a scrolling text page over an animated set of background quads, with one tappable quad
 * that returns to the ExampleScene scene. Awake allocates every array. Start loads the quad
 * animation from a text resource into the flat vertex buffer, builds the background mesh, the
 * sound effects, the glyph widths and a pooled text mesh, and reads the page text from
 * PlayerPrefs. Each Update samples input into the touch arrays, advances and redraws the
 * background, hit-tests the clickable quad, runs frame-counting countdowns that load the scene,
 * and rebuilds the text mesh at the current scroll offset. Almost all methods talk through shared
 * fields rather than parameters and return values, so the order of calls inside Update matters.
 */
using UnityEngine;
using System;
[System.Serializable]
public class testo_qr : MonoBehaviour
{		
	private iPhoneTouch touch;
	private int tocchi;
	private int[] tocco_fase;
	private iPhoneTouchPhase[] touchPhase;
	private int[] tapCount;
	/// <summary>
	/// Current pointer positions in touch order. click_mouse refills them each frame and uses -1000
	/// for "no touch", which the other methods test with &lt; 0 or &gt; 0.
	/// </summary>
	private float[] touch_x;
	private float[] touch_y;
	/// <summary>
	/// Last position where the pointer was held. gestione_click_pulsanti hit-tests this, not
	/// touch_x, because a click is only reported after release, when touch_x is back at -1000.
	/// </summary>
	private float[] touch_rx;
	private float[] touch_ry;
	/// <summary>
	/// The previous frame's touch_x and touch_y, used to tell a held finger from a new one and to
	/// compute drag scrolling.
	/// </summary>
	private float[] touch_xo;
	private float[] touch_yo;
	/// <summary>
	/// Number of animation slots; Main sizes the per-slot arrays with it.
	/// </summary>
	private int max_objects = 17; 
	/// <summary>
	/// Stride in floats of one quad record in vertex: 4 x corners, 4 y corners, alpha, red, green,
	/// blue, 4 UV bounds and 3 unscaled values.
	/// </summary>
	private int max_vertex = 19; 
	/// <summary>
	/// Last frame index per slot, read from the fourth header line. Frames 0 through this value are
	/// stored, so a value of 10 means 11 frames.
	/// </summary>
	private int[] max_frames_import;
	
	/// <summary>
	/// Offset in vertex where each slot's data begins. read_data_pre_anim hands it out from the
	/// running total dimensione_array_anim.
	/// </summary>
	private int[] partenza_array_anim;
	private int dimensione_array_anim;
	private	GameObject[] object_animate;
	/// <summary>
	/// Last quad index per slot, read from the fifth header line. Loops run from 0 through this
	/// value, so the slot has this many quads plus one.
	/// </summary>
	private int[] numero_objects; 
	
	/// <summary>
	/// Fractional playback position per slot. play_object adds anim_mode_velocity each frame and
	/// truncates the result to pick the frame.
	/// </summary>
	private float[] frames_anim;
	/// <summary>
	/// Flat buffer of every quad record of every frame, laid out frame by frame: quad n of frame ff
	/// starts at slot start + 19*n + 19*(quad count)*ff.
	/// </summary>
	private float[] vertex;
	private float[] pos_object_x;
	private float[] pos_object_y;
	private float c_red;
	private float c_green;
	private float c_blu;
	private float alpha;
	private float posx;
	private float posy;
	private float posz;
	private string[] v_linea;
	private string post_link = null;
	private string[] str = null;
	/// <summary>
	/// Stays 0 until the button is clicked, then becomes 1. play_object uses it to push quad 0 or
	/// quad 1 500 units aside, so the two quads swap.
	/// </summary>
	private int attivo_ingresso;
	private int attesa_caricamento;
	/// <summary>
	/// Frame countdown for the Escape key: it is set to 5, lowered every frame, and the scene loads
	/// when it reaches 1.
	/// </summary>
	private int attiva_ar;
	private int ritorno_app;
	/// <summary>
	/// Vertical text offset, changed by drag and wheel and clamped in Update to the range
	/// 0..limite_scroll.
	/// </summary>
	private float scroll_y;
	/// <summary>
	/// Upper scroll bound. Update resets it to 1000 each frame, and aggiorna_mesh_testo_area lowers
	/// it to scroll_y while a "$" word is drawn, so the next frame's clamp stops scrolling there.
	/// </summary>
	private float limite_scroll;
	private string level_s;
	private string level_s0;
	private string level_s1;
	private string level_s2;
	private string level_s3;
	private string level_s4;
	private TextAsset asset;
	private System.IO.StreamWriter sw;
	private System.IO.StreamReader sr;
	private int numero;
	private int max_vert;
	private int frames;
		
	private	int[] anim_mode;
	private	int[] anim_numero;
	
	private int[] anim_mode_start;
	private int[] anim_mode_finish;
	
	private int[] anim_layers_start;
	private int[] anim_layers_finish;
	
	private float[] anim_mode_velocity;

	private int tipo_export;
	private int max_layers;
	
	private AudioSource[] effetti;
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
	/// Press enlargement per button. resetta_click sets each entry to 1, and verifica_click uses
	/// half of it as the corner offset.
	/// </summary>
	private float[] pulsante_dx;
	/// <summary>
	/// Marks the button indices that are clickable (value 1). Only index 1 is ever set, after
	/// resetta_click has cleared 0..890.
	/// </summary>
	private int[] pulsante_click;
	private int[] pulsante_click_suono;
	/// <summary>
	/// Per-button countdown. A click sets it to 5 and resetta_click lowers it by one each frame;
	/// controllo_click acts on the values 3 and 1.
	/// </summary>
	private int[] pulsante_click2;
	/// <summary>
	/// Screen-pixel bounds of each button, written by verifica_click and read by
	/// gestione_click_pulsanti.
	/// </summary>
	private float[] pos_x_click0;
	private float[] pos_y_click0;
	private float[] pos_x_click1;
	private float[] pos_y_click1;
	private float[] centro_gui_x;
	private float[] centro_gui_y;
	private float[] pos_vx_click0;
	private float[] pos_vy_click0;
	private float[] pos_vx_click1;
	private float[] pos_vy_click1;
	/// <summary>
	/// Words of the current text line, split on single spaces. parola_dime holds each word's drawn
	/// width.
	/// </summary>
	private string[] parola;
	private float[] parola_dime;
	private GameObject testo_3d;
	/// <summary>
	/// Glyph advance widths indexed by character code, 512 of them read from the font resource. A
	/// width of 32 equals one dime_font.
	/// </summary>
	private float[] dime_str;
	private float[] codice_str;
	private int[] str_dato;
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
	private int quanti_testi_str_area;
	private float risoluzione_x;
	private float risoluzione_y;
	private float rapporto_risoluzione;
	/// <summary>
	/// Portrait-only horizontal adjustment from controllo_risoluzione; it is 0 in landscape.
	/// </summary>
	private float spostamento_sx = 0;
	private float posz2 = 0;
	/// <summary>
	/// Uniform scale of the background object, set to 0.0226 every Update. verifica_click also uses
	/// it for the pos_v* values.
	/// </summary>
	private float molt_scala = 0;
	private int ios_attivo = 0;
	private int android_attivo = 0;
	/// <summary>
	/// Corner offsets for the quad being built. play_object zeroes them for each quad, and
	/// verifica_click sets them when the pointer is over a clickable quad.
	/// </summary>
	private float dxx;
	private float dyy;
	private float diff_x = 0;
	private float diff_y = 0;
	/// <summary>
	/// Shared scratch index. play_object leaves the current quad's record offset here for
	/// verifica_click, and che_lettera returns its glyph code here.
	/// </summary>
	private int v_int = 0;
	private int v_int2 = 0;
	private int v_int3 = 0;
	private int v_int4 = 0;
	private int v_int5 = 0;
	private float v_float = 0;
	private float v_float2 = 0;
	private float v_float3 = 0;
	private float v_float4 = 0;
	private float v_float5 = 0;
	private float xx = 0;
	private float yy = 0;
	private float zz = 0;
	private float xx2 = 0;
	private float yy2 = 0;
	private float zz2 = 0;
	private float xx1 = 0;
	private float zz1 = 0;
	private float xx3 = 0;
	private float zz3 = 0;
	private float xx4 = 0;
	private float zz4 = 0;
	private float px0 = 0;
	private float px1 = 0;
	private float px2 = 0;
	private float px3 = 0;
	private float py0 = 0;
	private float py1 = 0;
	private float py2 = 0;
	private float py3 = 0;	
	private int pp;
	private int num;
	private float rad;
	
	private float divisore = 0;
	private int n;	
	private int fase_menu = 0;
	private float annulla_scoll = 0;
	private float distanza_tra_touch;
	private float old_distanza_tra_touch = 0;
	/// <summary>
	/// Becomes 1 for one frame after a press is released; click_mouse clears it on the next frame
	/// that has no press.
	/// </summary>
	private int click_eseguito = 0;
	/// <summary>
	/// Counts the frames a press has been held. A release only counts as a click when this is above
	/// 0.
	/// </summary>
	private int aumenta_click = 0;
	private int spostamento_eseguito = 0;
	private AudioSource[] effetto_source;
	/// <summary>
	/// Page text from the PlayerPrefs key testo_qr. Spaces split it into words, a lone "#" forces a
	/// line break and a lone "$" marks where scrolling stops.
	/// </summary>
	private string testo_letto;
	
	/// <summary>
	/// Sizes the shared vertex buffer from the header first, then fills it. The size starts from 0
	/// on each call, so calling it again (the A key in Update) gives a buffer of the same size.
	/// </summary>
	public virtual void read_data_umotion()
	{

		dimensione_array_anim=0;
		read_data_pre_anim(0,"menu/back");
		vertex = new float[dimensione_array_anim];	

	
		read_anim(0,"menu/back");		// pergamena
		}
	/// <summary>
	/// Main must run here, before Start, because Start writes into the arrays it allocates.
	/// </summary>
	public virtual void Awake()
	{
		Main();
	}
	public virtual void Start()
	{
		// Keeps the screen from dimming while the page is shown.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;

		android_attivo=0;
		ios_attivo=0;

// Fills vertex before create_static_object and play_anim read from it.
read_data_umotion();


		//--------------back---
		object_animate[0] = (GameObject) Instantiate( Resources.Load( "rif_vari/quad3", typeof( GameObject ) ) );
		// Reads the frame index from the frames field, which is still 0 here, so the mesh is built
		// from frame 0.
		create_static_object(0);
		// Slot 0, mode 0 (hold at the end), layers 0..7, frames 0..10, one frame per Update. The
		// frame bounds are clamped to the imported frame count.
		play_anim(0, 0,100,0,7, 0,10,1.0f);
		object_animate[0].name = "back";
		object_animate[0].transform.parent = transform;
		object_animate[0].transform.localPosition = new Vector3( 0, 0,2 ); 
		object_animate[0].transform.localEulerAngles = new Vector3( 0, 0,0 );
		
		object_animate[0].renderer.sharedMaterial = ((Material)Resources.Load( "menu/Materials/back", typeof( Material ) ));


		//----- effetti
		n = 0;
		// Instantiating the AudioSource of each audio/effetto_N prefab clones its GameObject, so
		// effetti[0..2] are scene copies. Index 2 is the click sound.
		while (n<=2)
		{
			effetti[n] = (AudioSource) Instantiate(((GameObject) Resources.Load( "audio/effetto_"+n, typeof( GameObject ) )).GetComponent( typeof( AudioSource ) ) );
			effetti[n].transform.parent = transform;
			effetti[n].transform.localPosition = new Vector3( 0,0,0 );
			n++;
		}
		
		testo_letto = PlayerPrefs.GetString("testo_qr");

		leggi_dati_font(); 
		// Builds the pooled text mesh that aggiorna_mesh_testo_area refills on every Update.
		crea_testo_area();  // prepara la funzione per le scritte

	}

	public virtual void OnGUI()
	{
		// Resets the GUI tint to opaque white on each GUI pass.
		GUI.color = new Color(1,1,1);
	}
	public virtual void Update()
	{
	
	
		
	 // Holding A reloads the animation file on every frame the key is down.
	 if (Input.GetKey(KeyCode.A))	{
		read_data_umotion();		
	 }
		
		molt_scala=0.0226f;
		
		// Runs first so that risoluzione_x/y and the platform flags are current for the input and
		// hit-test code below.
		controllo_risoluzione();
		click_mouse();

			object_animate[0].renderer.enabled = true;
			// Also recomputes the clickable quad's screen rectangle, which gestione_click_pulsanti
			// reads right after.
			play_object(0);
			object_animate[0].transform.localScale = new Vector3(molt_scala, molt_scala, molt_scala);		
			
		
			
			// Must come before controllo_click. It counts the countdowns down and starts a new one
			// at 5, so a click reaches 3 two frames later and 1 four frames later.
			gestione_click_pulsanti();
			controllo_click();
			
			
			
			// Each wheel step moves scroll_y by 0.2, on top of any drag click_mouse already added.
			if (Input.GetAxis ("Mouse ScrollWheel") < 0)
			 	scroll_y-=0.2f;			 		
			if (Input.GetAxis ("Mouse ScrollWheel") >0)
	 			scroll_y+=0.2f;
			// The clamp uses the limit left by the previous frame's text pass, because
			// limite_scroll is reset to 1000 just below and lowered again only inside
			// aggiorna_mesh_testo_area.
			if (scroll_y<0)
			 	scroll_y=0;
			if (scroll_y>limite_scroll)
		 		scroll_y=limite_scroll;
			 		
			limite_scroll=1000;
		aggiorna_mesh_testo_area();

										
		 escape();
		 
	
	}
	
	public virtual void escape()
	{
		// Escape sets the prefs and starts a 5-frame countdown. The decrement below runs on the
		// same frame, so the scene loads three frames later, when attiva_ar reaches 1.
		if( Input.GetKeyDown( KeyCode.Escape ) ) {	PlayerPrefs.SetInt("fase_menu", 0); PlayerPrefs.SetInt("sito_web_esterno",2); attiva_ar=5; }

			attiva_ar=attiva_ar-1;
			
			if(attiva_ar==1)	
			{
				PlayerPrefs.SetInt("ritorno_app", 0);
				Application.LoadLevel("ExampleScene");
			}
				
		
		}
		
		public virtual void controllo_click()
		{

			// Two frames after the click the sito_web_esterno pref is set to 2, and two frames
			// after that the scene loads. In between, the click sound plays and the swapped quad
			// is drawn.
			if (pulsante_click2[1]==3)
				PlayerPrefs.SetInt("sito_web_esterno",2);		
					
			if (pulsante_click2[1]==1)
                            {
				PlayerPrefs.SetInt("ritorno_app", 0);
				PlayerPrefs.SetInt("fase_menu", 0);
				Application.LoadLevel("ExampleScene");
                            }


		}
		
		
		public virtual void controllo_risoluzione()
		{
			risoluzione_x=Screen.width; 
			risoluzione_y=Screen.height;
			
			// Portrait only: the shift grows as the screen gets narrower than 3:4. For 1080x1920,
			// (0.5625 - 0.75) * -50 = 9.375. play_object weights it per quad by minus half of
			// record value 17, and calcolo_testi_area narrows the text area by 0.02 times it
			// (0.1875 here).
			if (risoluzione_y>risoluzione_x)
			{
				xx=risoluzione_x; 
				spostamento_sx=((risoluzione_x/risoluzione_y)-0.75f)*-50;
			}
			else
				spostamento_sx=0;
			
				// These lines leave android_attivo at 1 and ios_attivo at 0 on every call, so
				// click_mouse takes its touch branch.
				ios_attivo=0;
				android_attivo=0;
				android_attivo=1;
		}
	

		
		
public virtual void play_anim(int num,int tipo,int number,int start_layers,int finish_layers,int start,int finish,float anim_speed)
		{
			
			
			
			anim_numero[num]=-5;
			
			anim_mode[num]=tipo;
			
			anim_mode_start[num]=start;
			anim_mode_finish[num]=finish;
			anim_mode_velocity[num]=anim_speed;
			
			anim_layers_start[num]=start_layers;
			anim_layers_finish[num]=finish_layers;
			
				
		// Clamping keeps play_object inside the stored frames: with 8 as the last imported frame,
		// a finish of 10 becomes 8.
		if (anim_mode_start[num]>=max_frames_import[num])
			anim_mode_start[num]=max_frames_import[num];
		if (anim_mode_finish[num]>=max_frames_import[num])
			anim_mode_finish[num]=max_frames_import[num];
			
		frames_anim[num]=start;
		
		}
		
		public virtual void read_data_pre_anim(int num,string path2)
		{
			asset = (TextAsset)Resources.Load(path2, typeof(TextAsset));
		
			divisore=100000;
			
			sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
			level_s=sr.ReadLine();
			level_s=sr.ReadLine();			
			level_s=sr.ReadLine();
			level_s=sr.ReadLine();
			max_frames_import[num]=int.Parse(level_s);
			level_s=sr.ReadLine();
			numero_objects[num]=int.Parse(level_s);
		
			// Each call appends its slot after the previous ones, which is why read_data_umotion
			// zeroes the total first.
			partenza_array_anim[num]=dimensione_array_anim;
			// The size is quads*19 per frame for frames 0..last, plus one frame more. Example:
			// last quad 2 and last frame 10 give 3*19*11 + 3*19 = 684 floats.
			dimensione_array_anim+=(numero_objects[num]+1)*max_vertex*(max_frames_import[num]+1)+(numero_objects[num]+1)*max_vertex;

			sr.Close();
			
			
			
		}
		
		public virtual void read_anim(int num,string path2)
		{
			// Re-reads the same header, so it must see the same file as read_data_pre_anim. The
			// sixth line is skipped before the records start.
			asset = (TextAsset)Resources.Load(path2, typeof(TextAsset));
		
			divisore=100000;
			
			sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
			level_s=sr.ReadLine();
			level_s=sr.ReadLine();			
			level_s=sr.ReadLine();
			level_s=sr.ReadLine();
			max_frames_import[num]=int.Parse(level_s);
			level_s=sr.ReadLine();
			numero_objects[num]=int.Parse(level_s);
			level_s=sr.ReadLine();
		
		
			divisore=100000;
			
			
			//------- anim ----
			ff=0;
			// Each quad record takes 20 lines: 19 values and one skipped line.
			while (ff<=max_frames_import[num])
			{
				for (n=0; n<=numero_objects[num]; n++)
				{
					// Example with last quad 2: quad 2 of frame 1 starts at 19*2 + 19*3*1 = 95
					// past the slot start.
					v_int=max_vertex*n+max_vertex*(numero_objects[num]+1)*ff+partenza_array_anim[num];
					
	// Values 0-3 are x corners and 12-15 are UV bounds, all stored as integers scaled by 100000.
	level_s=sr.ReadLine();	vertex[v_int + 0] =  float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 1] =  float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 2] =  float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 3] =  float.Parse(level_s)/divisore;
 
	// Values 4-7 are y corners; they are negated while being scaled.
	level_s=sr.ReadLine();	vertex[v_int + 4] =  float.Parse(level_s)/-divisore;
	level_s=sr.ReadLine();	vertex[v_int + 5] =  float.Parse(level_s)/-divisore;
	level_s=sr.ReadLine();	vertex[v_int + 6] =  float.Parse(level_s)/-divisore;
	level_s=sr.ReadLine();	vertex[v_int + 7] =  float.Parse(level_s)/-divisore;
 
	// Values 8-11 are alpha, red, green and blue, in the same scale.
	level_s=sr.ReadLine();	vertex[v_int + 8] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 9] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();  vertex[v_int + 10] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();  vertex[v_int + 11] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 12] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 13] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 14] = float.Parse(level_s)/divisore;
	level_s=sr.ReadLine();	vertex[v_int + 15] = float.Parse(level_s)/divisore;
	
	// Values 16-18 are kept unscaled. play_object uses value 17 as the weight of the portrait
	// shift.
	level_s=sr.ReadLine();	vertex[v_int + 16] = float.Parse(level_s);
	level_s=sr.ReadLine();	vertex[v_int + 17] = float.Parse(level_s);
	level_s=sr.ReadLine();	vertex[v_int + 18] = float.Parse(level_s);
	level_s=sr.ReadLine();
				

					
				}
				ff++;
			}
			
			
			level_s=sr.ReadLine();
			
			
			
		    sr.Close();
			
			
		}
		
		
		public virtual void create_static_object(int num)
		{
		
			// -------- impostazioni Mesh -------
			MeshFilter temp_mesh_filter = (MeshFilter) object_animate[num].GetComponent( typeof( MeshFilter ) ); 
			Mesh mt = temp_mesh_filter.mesh;
			// One quad per record: 4 vertices and two triangles, (0,1,2) and (1,3,2). Corners 0
			// and 1 share v0, and corners 0 and 2 share u0.
			max_vert=(numero_objects[num]+1)*4;
			mt.Clear();										
			Vector3[] newVertex = new Vector3[max_vert];
			Vector2[] newUV = new Vector2[max_vert];
			int[] newTriangles = new int[max_vert*3];
			numero=0;

			for (int k=0; k<=numero_objects[num]; k=k+1)
			{
				v_int=k*max_vertex+(numero_objects[num]+1)*frames*max_vertex;	
				
				newVertex[0+numero*4]= new Vector3( (posx+vertex[v_int]),( posy+vertex[v_int+4]),(0));
				newVertex[1+numero*4]= new Vector3( (posx+vertex[v_int+1]),(posy+vertex[v_int+5]),(0));
				newVertex[2+numero*4]= new Vector3( (posx+vertex[v_int+2]),(posy+vertex[v_int+6]),(0));
				newVertex[3+numero*4]= new Vector3( (posx+vertex[v_int+3]),(posy+vertex[v_int+7]),(0));
				
				rif_u0=vertex[v_int+12];
				rif_u1=vertex[v_int+13];
				rif_v0=vertex[v_int+14];
				rif_v1=vertex[v_int+15];
				
				newUV[0+numero*4]=new Vector2(rif_u0,rif_v0);
				newUV[1+numero*4]=new Vector2(rif_u1,rif_v0);
				newUV[2+numero*4]=new Vector2(rif_u0,rif_v1);
				newUV[3+numero*4]=new Vector2(rif_u1,rif_v1);
				
				newTriangles[0+numero*6]=0+numero*4;
				newTriangles[1+numero*6]=1+numero*4;
				newTriangles[2+numero*6]=2+numero*4;
				
				newTriangles[3+numero*6]=1+numero*4;
				newTriangles[4+numero*6]=3+numero*4;
				newTriangles[5+numero*6]=2+numero*4;
				
				
				numero++;
			}
				mt.vertices = newVertex;
				mt.uv = newUV;
				mt.triangles = newTriangles;
				mt.RecalculateNormals();
		}
		
		
		public virtual void play_object(int num)
		{
			MeshFilter temp_mesh_filter = (MeshFilter) object_animate[num].GetComponent( typeof( MeshFilter ) ); 		
			Mesh mt = temp_mesh_filter.mesh;		
			Vector3[] newVertex = mt.vertices;
			Vector3[] newAppo = new Vector3[(newVertex.Length)];
			Vector2[] newUV = new Vector2[(newVertex.Length)];
			Color[] newColors = new Color[newVertex.Length];
			
			
			
			// Mode 1 wraps back to start once the position passes finish; any other mode holds at
			// finish. With speed 1 and finish 10 the position runs 1, 2 ... 10 and then stays at
			// 10.
			frames_anim[num]=frames_anim[num]+anim_mode_velocity[num];
			if (frames_anim[num]>anim_mode_finish[num])
			{
				if (anim_mode[num]==1)
					frames_anim[num]=anim_mode_start[num];
				else
					frames_anim[num]=anim_mode_finish[num];
			}
			frames=(int)frames_anim[num];
				
				
	
                numero=0;
				posz=0;
				// Pixels per mesh unit at the current screen height (1024 pixels give 10), used by
				// verifica_click.
				v_float=risoluzione_y/102.4f;
                   	for (int k=0; k<=numero_objects[num]; k=k+1)
					{
						
						// Start of the current frame's block for this slot. Each quad's record
						// follows at 19 floats per quad.
						v_int5=(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
						v_int=k*max_vertex+v_int5;
						dxx=0;
						dyy=0;
						float xx1=-vertex[v_int+17]*0.5f;
						posx=0;
						posy=0;
						float zz1=vertex[v_int+16];
						posx+=(spostamento_sx*xx1);	
								
				
								
						alpha=vertex[v_int+8];	// transparenza
						c_red=vertex[v_int+9]; 	// red
						c_green=vertex[v_int+10]; 	// green
						c_blu=vertex[v_int+11]; 	// blu
			   
					
						// The button index is the quad number plus 100 per slot, so quad 1 of slot
						// 0 is button 1. The hit area is taken from the position before the 500
						// shift below.
						verifica_click(k+(num*100));
							
							// Before the click quad 0 is moved aside, and after it quad 1 is, so
							// the click swaps the visible quad.
							if (attesa_caricamento==0 && k==0)
								posx+=500;
							if (attesa_caricamento==1 && k==1)
								posx+=500;

							// Corners sharing u0 (0 and 2) move by -dxx and those sharing u1 by
							// +dxx; v0 corners move by +dyy and v1 corners by -dyy. The offsets
							// are zero unless the pointer is over the quad.
							newAppo[0+numero*4]= new Vector3((posx+vertex[v_int]    					-dxx),		(posy+vertex[v_int+4]    				+dyy),		(0));
							newAppo[1+numero*4]= new Vector3((posx+vertex[v_int+1]    				+dxx),		(posy+vertex[v_int+5]   				+dyy),		(0));
							newAppo[2+numero*4]= new Vector3((posx+vertex[v_int+2]    				-dxx),		(posy+vertex[v_int+6]    				-dyy),		(0));
							newAppo[3+numero*4]= new Vector3((posx+vertex[v_int+3]    				+dxx),		(posy+vertex[v_int+7]    				-dyy),		(0));
							
							rif_u0=vertex[v_int+12];
							rif_u1=vertex[v_int+13];
							rif_v0=vertex[v_int+14];
							rif_v1=vertex[v_int+15];
			   
			   
							newColors[0+numero*4]=new Color(c_red,c_green,c_blu,alpha);
							newColors[1+numero*4]=new Color(c_red,c_green,c_blu,alpha);
							newColors[2+numero*4]=new Color(c_red,c_green,c_blu,alpha);
							newColors[3+numero*4]=new Color(c_red,c_green,c_blu,alpha);
			   
							newUV[0+numero*4]=new Vector2(rif_u0,rif_v0);
							newUV[1+numero*4]=new Vector2(rif_u1,rif_v0);
							newUV[2+numero*4]=new Vector2(rif_u0,rif_v1);
							newUV[3+numero*4]=new Vector2(rif_u1,rif_v1);
						
						numero++;
					}

					// Only vertices, UVs and colors are replaced. The triangle list from
					// create_static_object is kept, so the quad count must stay the same.
					mt.vertices = newAppo;
					mt.uv = newUV;
					mt.colors = newColors;
				
			
		}
		
public virtual void click_mouse()
		{
		


		xm=(int)Input.mousePosition.x;
		ym=(int)Input.mousePosition.y;
			

		// Keeps last frame's positions, then resets all four slots to -1000 so any slot without a
		// touch this frame reads as empty.
		for (n=0; n<=3; n++)
		{
			touch_xo[n]=touch_x[n];
			touch_yo[n]=touch_y[n];
		}
		for (n=0; n<=3; n++)
		{
			touch_x[n]=-1000;
			touch_y[n]=-1000;
		}
		int k;
		
		// Positions go into slots by touch order, while phase and tap count go by finger id folded
		// into 0..3.
		for (k=0; k<Input.touchCount; k++) 
		{
			touch = iPhoneInput.GetTouch(k);
			int fingerID = touch.fingerId;
			if(fingerID >= 4) 
			fingerID = fingerID % 4;
			touchPhase[fingerID] = touch.phase;
			tapCount[fingerID] = touch.tapCount;
			touch_x[k] = touch.position.x;
			touch_y[k] = touch.position.y;
			tocco_fase[k] = (int)touch.phase; 
		}		
		
		
		// PC branch: a held mouse button stands in for touch 0 and records the press position.
		if (android_attivo+ios_attivo==0)		// versione PC
		if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
		{
			for (n=0; n<=0; n++)
			{
				touch_y[n]=ym;
				touch_x[n]=xm;
				touch_rx[n]=touch_x[n];
				touch_ry[n]=touch_y[n];
			}
		}
		
		if (android_attivo+ios_attivo==0)		// versione PC
		{
			// A release after at least one held frame becomes a one-frame click; the next frame
			// without the button clears it.
			if (!Input.GetMouseButton(0) && click_eseguito==1)
			{
				click_eseguito=0;
				aumenta_click=0;
			}
			
			if (Input.GetMouseButton(0))
				aumenta_click=aumenta_click+1;
			
			if (aumenta_click>0)
			{
				if (!Input.GetMouseButton(0))
				{
					click_eseguito=1;
					aumenta_click=0;
					spostamento_eseguito=0;
				}
			}
		}
		
		if (android_attivo+ios_attivo==1)		//  versione IOS  -  ANDROID
		{
			// A press counts only when the same finger is down this frame and last frame with no
			// second touch. Lifting it afterwards sets click_eseguito for one frame, and the next
			// empty frame clears it.
			if (touch_x[0]<0 && click_eseguito==1)
			{
				click_eseguito=0;
				aumenta_click=0;
			}
			
			if (touch_y[0]>0 && touch_yo[0]>0 && touch_y[1]<0)
			{
				aumenta_click=aumenta_click+1;
				touch_rx[0]=touch_x[0];
				touch_ry[0]=touch_y[0];
			}
			
			if (aumenta_click>0)
			{
				if (touch_x[0]<0)
				{
					click_eseguito=1;
					aumenta_click=0;
					spostamento_eseguito=0;
				}
			}

			
			
		}
		// Dragging scrolls by 0.1 * 0.01 = 0.001 units per pixel, so a 50-pixel upward drag adds
		// 0.05 to scroll_y.
		diff_y=0;
		if (touch_y[0]>0 && touch_yo[0]>0)
			if(touch_y[0]-touch_yo[0]!=0)
				diff_y=(touch_y[0]-touch_yo[0])*0.1f;
		
		scroll_y=scroll_y+diff_y*0.01f;
		
	}
	
	public virtual void verifica_click(int n)
	{
		
	
		// Works on the quad that play_object left in posx, posy, v_int and v_float.
		posz=0;
		
			if (pulsante_click[n]==1)	// se il pulsato e premutabile	
			{
				// Maps mesh units to pixels around the screen center, taking x from corners 0 and
				// 1 and y from corners 0 and 2.
				pos_x_click0[n]=((risoluzione_x/2)+((posx+vertex[v_int+0])*v_float	));
				pos_y_click0[n]=((risoluzione_y/2)+((posy+vertex[v_int+4])*v_float	));
		
				pos_x_click1[n]=((risoluzione_x/2)+((posx+vertex[v_int+1])*v_float	));
				pos_y_click1[n]=((risoluzione_y/2)+((posy+vertex[v_int+6])*v_float	));
				
				xx=(pos_x_click0[n]+pos_x_click1[n])/2;
		
				yy=(pos_y_click0[n]+pos_y_click1[n])/2;
				
				centro_gui_x[n]=(pos_x_click0[n]+pos_x_click1[n])/2;
				centro_gui_y[n]=(pos_y_click0[n]+pos_y_click1[n])/2;
				
				// The pos_v* values hold the same edges in object scale, multiplied by molt_scala.
				pos_vx_click0[n]=(posx+vertex[v_int   ])*molt_scala;
				pos_vx_click1[n]=(posx+vertex[v_int+1])*molt_scala;
				
				pos_vy_click0[n]=(posy+vertex[v_int+4])*molt_scala;
				pos_vy_click1[n]=(posy+vertex[v_int+6])*molt_scala;
				
				
				// Hover test on the current touch. The pointer is inside when it lies within half
				// the width and half the height of the center; otherwise the quad is drawn at
				// normal size.
				if  (!(Mathf.Abs((touch_x[0])-(xx))<Mathf.Abs(pos_x_click0[n]-pos_x_click1[n])/2)) return;
				if  (!(Mathf.Abs((touch_y[0])-(yy))<Mathf.Abs(pos_y_click0[n]-pos_y_click1[n])/2))  return;
				
				
				dxx=0.5f*(pulsante_dx[n]);
				dyy=0.5f*pulsante_dx[n];
			}
		
	}
	
public virtual void resetta_click()
		{
			
	
			// While idle, pulsante_click2 keeps falling below zero, so only a fresh 5 can reach
			// the 3 and 1 that controllo_click checks.
			for (n=0; n<=890; n++)
			{
				pulsante_click[n]=0;
				pulsante_click2[n]=pulsante_click2[n]-1;
				pulsante_dx[n]=1;
			}

	}
	
	public virtual void gestione_click_pulsanti()
		{
			resetta_click();
			
			
		// Button 1 is the only clickable one. verifica_click sees this mark on the next frame,
		// since play_object runs before this method.
		pulsante_click[0+1]=1;
				for (int rx=0; rx<=1; rx++)
				{
					
					// Tests the last held position of the first two pointers; only a position
					// inside the screen width counts.
					if (touch_rx[rx]>0)
					if (touch_rx[rx]<risoluzione_x)
					{
						for (n=0; n<=102; n++)
						{
							if (pulsante_click[n]==1)
							{
								xx=(pos_x_click0[n]+pos_x_click1[n])/2;
								yy=(pos_y_click0[n]+pos_y_click1[n])/2;
									v_float=Mathf.Abs(pos_x_click0[n]-pos_x_click1[n]);
									v_float2=Mathf.Abs(pos_y_click0[n]-pos_y_click1[n]);
								
								// Gated on click_eseguito, so this fires on the frame the press is
								// released, using the rectangle computed earlier in the same
								// frame.
								if (Mathf.Abs((touch_rx[rx])-(xx))<v_float/2)
								if (Mathf.Abs((touch_ry[rx])-(yy))<v_float2/2)
								if (click_eseguito==1)
								{
									Debug.Log("qua  "+n);
									
									// Starts the countdown that controllo_click reads, swaps the
									// quads through attesa_caricamento and plays effect 2.
									pulsante_click2[n]=5;
			
										attesa_caricamento=1;
									
									
									effetti[2].Play();
									effetti[2].volume = 1;
								}
							}
						}
					}
				}			
		}
		

			

	
public  virtual void suona_effetto(int num)
		{
			effetto_source[num].Play();
			effetto_source[num].volume = 1;
			
		}
		
	public virtual void carica_iphone() 
	{
	
	
	}
	
	public virtual void salva_iphone() 
	{
	
	
	}
	
	
	//	------------------------------
	
	
	public virtual void crea_testo_area()
	{

		testo_3d_area = (GameObject) Instantiate( Resources.Load( "rif_vari/quad3", typeof( GameObject ) ) );
		MeshFilter temp_mesh_filter = (MeshFilter) testo_3d_area.GetComponent( typeof( MeshFilter ) );
		Mesh mt = temp_mesh_filter.mesh;

		// A pool of 6001 glyph quads, all collapsed at the origin. aggiorna_mesh_testo_area
		// rewrites only vertices, UVs and colors, so the text can use no more quads than this.
		int conta=6000;
		max_vert=(conta+1)*4;			
		mt.Clear();									
		Vector3[] newVertex = new Vector3[max_vert];
		Vector2[] newUV = new Vector2[max_vert];
		int[] newTriangles = new int[max_vert*3];
		numero=0;
		posx=0;
		posy=0;
		for (int k=0; k<=conta; k=k+1)
		{
			
				newVertex[0+numero*4]= new Vector3( (0),(0),(0));
				newVertex[1+numero*4]= new Vector3( (0),(0),(0));
				newVertex[2+numero*4]= new Vector3( (0),(0),(0));
				newVertex[3+numero*4]= new Vector3( (0),(0),(0));
				float rif_u0=0;
				float rif_u1=0;
				float rif_v0=0;
				float rif_v1=0;
				newUV[0+numero*4]=new Vector2(rif_u0,rif_v0);
				newUV[1+numero*4]=new Vector2(rif_u1,rif_v0);
				newUV[2+numero*4]=new Vector2(rif_u0,rif_v1);
				newUV[3+numero*4]=new Vector2(rif_u1,rif_v1);
			
				// The winding (0,1,2),(0,2,3) matches the glyph corner order used later:
				// bottom-left, top-left, top-right, bottom-right.
				newTriangles[0+numero*6]=	0+numero*4;
				newTriangles[1+numero*6]=	1+numero*4;
				newTriangles[2+numero*6]=	2+numero*4;
				
				newTriangles[3+numero*6]=	0+numero*4;
				newTriangles[4+numero*6]=	2+numero*4;
				newTriangles[5+numero*6]=	3+numero*4;

				numero++;
		}
			mt.vertices = newVertex;
			mt.uv = newUV;
			mt.triangles = newTriangles;
			mt.RecalculateNormals();
			
			
			mt.RecalculateBounds();
			
			testo_3d_area.renderer.sharedMaterial = ((Material)Resources.Load( "menu/Materials/font_taltevel", typeof( Material ) )) ;
	
			
			testo_3d_area.name="font_taltevel";
			// The position is set before parenting, and assigning transform.parent keeps the world
			// position, so this z of 1.98 is in world space.
			testo_3d_area.transform.localPosition = new Vector3( 0,0,1.98f ); 
			testo_3d_area.transform.parent = transform; 
			// renderQueue is set on the shared material, so it applies to every renderer that uses
			// that material.
			testo_3d_area.renderer.sharedMaterial.renderQueue=3900;
			
	
	}

	
	public virtual void leggi_dati_font()
	{
		asset = (TextAsset)Resources.Load("menu/font_taltevel", typeof(TextAsset));
		
		sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
		
		
		
		// Reads 512 widths, one per line. Any value below 1 falls back to 64, which is two
		// dime_font units after the /32 in aggiorna_mesh_testo_area.
		for (int k=0; k<=511; k++)
			{
				level_s=sr.ReadLine();
				dime_str[k]=float.Parse(level_s);
				if (dime_str[k]<1)
					dime_str[k]=64;
			}
		
		
		sr.Close();
 	
	}
	
		
		
	public virtual void calcolo_testi_area()
	{
		            
		for (n=0; n<=1000; n++)
			parola[n]="";
		
		
		riga_testo_area[0]="";
		riga_testo_area[1]="";

		// Only region 0 is used; with quanti_testi_str_area at 0, aggiorna_mesh_testo_area draws a
		// single region.
		quanti_testi_str_area=0;
		

		riga_testo_area[0]=testo_letto;

			
		riga_dime_area[0]=0.06f;
		riga_testo_r_area[0]=1;
		riga_testo_g_area[0]=1;
		riga_testo_b_area[0]=1;
		
	
		
	
		// Rebuilt every frame, which matters because aggiorna_mesh_testo_area shrinks
		// posx_limite_area and posy_limite_area in place. With the 9.375 portrait shift, x runs
		// from -0.5625 to 0.5625.
		posx_ini_area[0]=-0.75f+(spostamento_sx*0.02f);
		posy_ini_area[0]=1;
					
		posx_limite_area[0]=0.75f-(spostamento_sx*0.02f);
		posy_limite_area[0]=-0.75f;


	}
	
	
	public virtual void che_lettera(string str2)
	{

		// Convert.ToChar(string) needs exactly one character; the callers pass Substring(n,1).
		int c=Convert.ToChar(str2);

		// Codes from 256 up are mapped onto existing slots. The curly quotes and the en dash
		// become the ASCII apostrophe, double quote and hyphen, and any code not listed becomes
		// 48. Codes not recognised, other than 8230, are logged.
		if (c>=256)
		{
		
		if (c!=8217 && c!=8364 && c!=8220 && c!=8221 && c!=8211 && c!=8230 && c!=65533)
			Debug.Log(c+"  "+str2);
		
		if (c==8364) v_int=51; 

		else if (c==8217) v_int=39; 

		else if (c==8220) v_int=34;

		else if (c==8221) v_int=34;

		else if (c==8211) v_int=45;
		
		else if (c==65533) v_int=233;
		
		else v_int=48;
			

		}	
		else
			v_int=c;

	}
	
public virtual void aggiorna_mesh_testo_area()
		{
		
		
		MeshFilter temp_mesh_filter = (MeshFilter) testo_3d_area.GetComponent( typeof( MeshFilter ) ); 		
			Mesh mt = temp_mesh_filter.mesh;		
		Vector3[] newVertex = mt.vertices;
		Vector3[] newAppo = new Vector3[(newVertex.Length)];
		Vector2[] newUV = new Vector2[(newVertex.Length)];
		Color[] newColors = new Color[newVertex.Length];
			int	riga=0;
				// Glyph UV cell size: 1/32 of the texture width and 1/14 of its height.
				float divX2 = 0.03125f;
		float divY2 = 0.07142857f;
		
		float dime_font=0.3f;
		float altezza_riga=dime_font*1.4f;
		float contax=0;
		float contay=9;
		int codice=-1;
		int lettera=0;
		numero=0;
		float spostamento_orizzontale=0;
		
		int k=0;
		string str2=null;
		
		Debug.Log("spostamento_sx  "+spostamento_sx);
		
		// Refills the region settings and limits before they are shrunk below.
		calcolo_testi_area();
		dime_font=0.38f*riga_dime_area[0];
		altezza_riga=dime_font*1.4f;
				
		float posy_ini_area0=posy_ini_area[0];
		for (int rigo=0; rigo<=quanti_testi_str_area; rigo++)
		{
			// Text starts one line height below the region top and is moved up by scroll_y.
			posy=scroll_y;
			c_red=riga_testo_r_area[rigo];
			c_green=riga_testo_g_area[rigo];
			c_blu=riga_testo_b_area[rigo];
			alpha=1;
			dime_font=0.38f*riga_dime_area[rigo];
			altezza_riga=dime_font*1.4f;
			spostamento_orizzontale=0;
			
			posx=posx_ini_area[rigo];
			posy=posy+posy_ini_area[rigo]-altezza_riga;
			
			level_s=""+riga_testo_area[rigo];
			for (n=0; n<2000; n++) parola[n]="";
		
			int dime_level=0; if (level_s!="") dime_level=level_s.Length;
			
			
			
			k=0;
			spostamento_orizzontale=0;
			
			int parola_ok=0;
			// Splits on each space. Two spaces in a row leave an empty word, which is not drawn
			// but still advances by one space width.
			for (n=0; n<dime_level; n++)
			{
				str2=""+level_s.Substring(n,1);
					 if    (str2==" ")  		{	parola_ok=parola_ok+1;   }
					else 						parola[parola_ok]=parola[parola_ok]+str2;
			}
			
			
				
			
			string str4="";
			for (int kk=0; kk<=parola_ok; kk++)
			{
				parola_dime[kk]=0;
				str4=""+parola[kk];
			
				if (str4!=" ")
				for (int n2=0; n2<str4.Length; n2++)
				{
				
					str2=""+str4.Substring(n2,1);
	
							
									{
										che_lettera(str2);
										// A word's width is the sum of each glyph's width/32 times
										// dime_font. With dime_font = 0.38*0.06 = 0.0228, a
										// 64-wide glyph adds 0.0456.
										parola_dime[kk]=parola_dime[kk]+(dime_str[v_int]/32)*dime_font;
									}
	
									
				}
			}
			
			
			
			
			
			// Pulls the bottom limit up by 1.2 line heights and the right limit in by dime_font,
			// the half-width a glyph quad extends past its center.
			posy_limite_area[rigo]=posy_limite_area[rigo]+(altezza_riga*1.2f);
			posx_limite_area[rigo]=posx_limite_area[rigo]-(dime_font);
			
			string parola_ok2="";
			for (n=0; n<=parola_ok; n++)
			{
				
				parola_ok2=""+parola[n];
				
				
				dime_font=0.38f*riga_dime_area[rigo];
				altezza_riga=dime_font*1.4f;
				float appopx=posx+parola_dime[n];
					// Wraps when the word would pass the right limit or is a lone "#": the next
					// line is 1.7 line heights lower and starts back at the left edge.
					if (appopx>posx_limite_area[rigo] || parola_ok2=="#")
				{
					posy=posy-(altezza_riga*1.7f);
					posx=posx_ini_area[rigo];
					spostamento_orizzontale=0;
						appopx=0;
				}
				if (parola_ok2!="#")
					posx=posx+((dime_str[32]/32)*dime_font);
				
				
				// Only lines above the bottom limit minus 0.2 are considered; the alpha code below
				// fades them out.
				if (parola_ok2!="") 
				
				if (posy>posy_limite_area[rigo]-0.2f)  
				if (parola_ok2!="#")
							{
						alpha=1;
						int stop=0;
						float posyy=posy-posy_limite_area[rigo];
						if (posyy<0)
						{
							alpha=(1-(Mathf.Abs(posyy)*20));
							if (alpha<0)
							{
								alpha=0;
								stop=1;
							}
						}
						if (stop==0)
						{
							posyy=posy-posy_ini_area0;
							if (posyy>0)
								alpha=(1-(posyy*20));
							if (alpha<0)
								alpha=0;
							
							// A lone "$" is never drawn; while it is on screen it fixes the scroll
							// limit at the current offset.
							if (parola_ok2=="$") limite_scroll=scroll_y;
							if (parola_ok2!="$")
							{
								
								for (int n2=0; n2<parola_ok2.Length; n2++)
								{
				
									str2=""+parola_ok2.Substring(n2,1);
					
					
									che_lettera(str2);
									
									{
										
									lettera=v_int;	
									
									// Each glyph moves right by the previous glyph's width, then
									// stores its own. The carry is reset only on a wrap, so a
									// word's first glyph also gets the last width of the word
									// before it.
									v_float=(dime_str[v_int]/32)*dime_font;
									// Atlas cell from the code: row = code/16 and column =
									// code%16, rows counted from the top. For 'A' (65) the row is
									// 4 and the column 1, giving contax 1 and contay 11.
									v_int=lettera/16;
									v_int2=lettera-(v_int*16);
									
									
						contax=v_int2+(k*16);
						contay=(15-v_int);
								
										posx=posx+spostamento_orizzontale;
				spostamento_orizzontale=v_float;
																	
								
								pp=numero*4;
				
						
					
						// The quad is 2*dime_font wide and 2*altezza_riga high around (posx,
						// posy).
						px0=posx-dime_font;
						py0=posy-altezza_riga;
						px1=posx-dime_font;
						py1=posy+altezza_riga;
					
						px2=posx+dime_font;
						py2=posy+altezza_riga;
						px3=posx+dime_font;
						py3=posy-altezza_riga;
		
						newAppo[pp+0]= new Vector3(px0,py0,0);
						newAppo[pp+1]= new Vector3(px1,py1,0);
						newAppo[pp+2]= new Vector3(px2,py2,0);
						newAppo[pp+3]= new Vector3(px3,py3,0);
						
						newColors[0+numero*4]=new Color(c_red,c_green,c_blu,alpha);
						newColors[1+numero*4]=new Color(c_red,c_green,c_blu,alpha);
						newColors[2+numero*4]=new Color(c_red,c_green,c_blu,alpha);
						newColors[3+numero*4]=new Color(c_red,c_green,c_blu,alpha);
												
						
						
										// UVs are inset by 0.01 of a cell on each side, so the
										// quad samples only inside its own cell.
										newUV[pp+0] = new Vector2( (contax+0.01f)*divX2,(contay+0.01f)*divY2 );
										newUV[pp+1] = new Vector2( (contax+0.01f)*divX2,(contay+0.99f)*divY2 );
										newUV[pp+2] = new Vector2( (contax+0.99f)*divX2,(contay+0.99f)*divY2 );
										newUV[pp+3] = new Vector2( (contax+0.99f)*divX2,(contay+0.01f)*divY2 );
	
										numero++;
									}
									
								}
							}
						}
					}
			}
			
				
		}
		

			// Quads not written this frame stay at zero in the fresh arrays, so they draw nothing.
			mt.uv = newUV;
			mt.vertices = newAppo;
			mt.colors = newColors;

		// Bounds are recomputed because glyph positions change with the scroll offset and the
		// text.
		mt.RecalculateBounds();
	}
	
	/// <summary>
	/// Allocates every array used above. Awake runs it, before Start.
	/// </summary>
	public virtual void Main()
	{
		// These sizes bound loops elsewhere: resetta_click walks buttons 0..890, the text code
		// uses 2000 word slots and 40 regions, and dime_str holds 512 widths.
		tocco_fase = new int[10];
		touchPhase = new iPhoneTouchPhase[5];
		tapCount = new int[5];
		touch_x = new float[15];
		touch_y = new float[15];
		touch_rx = new float[15];
		touch_ry = new float[15];
		touch_xo = new float[15];
		touch_yo = new float[15];
		max_objects = 17;
		max_vertex = 19;
		max_frames_import = new int[max_objects];
		partenza_array_anim = new int[max_objects];
		object_animate = new GameObject[max_objects];
		numero_objects = new int[max_objects];
		frames_anim = new float[max_objects];
		pos_object_x = new float[max_objects];
		pos_object_y = new float[max_objects];
		anim_mode = new int[max_objects];
		anim_numero = new int[max_objects];
		anim_mode_start = new int[max_objects];
		anim_mode_finish = new int[max_objects];
		anim_layers_start = new int[max_objects];
		anim_layers_finish = new int[max_objects];
		anim_mode_velocity = new float[max_objects];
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
		parola = new string[2000];
		parola_dime = new float[2000];
		dime_str = new float[1125];
		codice_str = new float[1125];
		str_dato = new int[11010];
		posx_ini_area = new float[40];
		posy_ini_area = new float[40];
		riga_testo_area = new string[40];
		riga_dime_area = new float[40];
		posx_limite_area = new float[40];
		posy_limite_area = new float[40];
		riga_testo_r_area = new float[40];
		riga_testo_g_area = new float[40];
		riga_testo_b_area = new float[40];
		effetto_source = new AudioSource[140];
		v_linea = new string[500];
		str = new string[1000];
		effetti = new AudioSource[30];
	}
	
	}
