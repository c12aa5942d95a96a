/*
 * Shows a horizontally swipeable row of full-screen page quads and an animated overlay mesh with
 * one tappable button that loads the "ar" scene. Start reads a text-encoded quad animation into
 * the shared vertex array, builds the overlay mesh, creates one quad per page and loads the first
 * page's material for the sequence stored in PlayerPrefs. Each Update polls touches in click_mouse
 * and redraws the overlay frame in play_object, which also computes button hit rectangles through
 * verifica_click. It then resolves taps in gestione_click_pulsanti and controllo_click, eases the
 * page row toward che_pagina and loads page materials as pages are reached. Methods pass data
 * mostly through shared fields such as v_int, posx, v_float and n, so the call order inside Update
 * matters.
 */
using UnityEngine;
using System.IO;


public class sfoglia_semplice : MonoBehaviour {

 
 
 	
	iPhoneTouch touch;
	
	int tocchi = 0;
	int[] tocco_fase = new int[10];
	iPhoneTouchPhase[] touchPhase = new iPhoneTouchPhase[5];
	int[] tapCount = new int[5];
	/// <summary>
	/// touch_x/touch_y hold this frame's touch positions in pixels, with -1000 meaning no touch in
	/// that slot; touch_xo/touch_yo keep the previous frame's values, and touch_rx/touch_ry keep
	/// the last position recorded while pressed, which is used for hit tests after release.
	/// </summary>
	float[] touch_x = new float[15];
	float[] touch_y = new float[15];
	float[] touch_rx = new float[15];
	float[] touch_ry = new float[15];
	float[] touch_xo = new float[15];
	float[] touch_yo = new float[15];
	
	const int max_objects = 17;
	/// <summary>
	/// Floats per object per frame in vertex: 0-3 corner x, 4-7 corner y, 8-11 alpha, red, green
	/// and blue, 12-15 UV bounds, 16-18 unscaled extras, of which play_object reads 17.
	/// </summary>
	int max_vertex = 19;
	
	int[] max_frames_import = new int[max_objects];
	/// <summary>
	/// Offset in vertex where each animation's block starts; dimensione_array_anim is the running
	/// total that read_data_pre_anim grows.
	/// </summary>
	int[] partenza_array_anim = new int[max_objects];
	int dimensione_array_anim = 0;
	GameObject[] object_animate = new GameObject[max_objects];
	int[] numero_objects = new int[max_objects];
	float[] frames_anim = new float[max_objects];
	float[] vertex;
	
	float[] pos_object_x = new float[max_objects];
	float[] pos_object_y = new float[max_objects];
	
	float c_red = 0;
	float c_green = 0;
	float c_blu = 0;
	float alpha = 0;
	
	string level_s = "";
	string level_s0 = "";
	string level_s1 = ""; 
	string level_s2 = ""; 
	string level_s3 = ""; 
	string level_s4 = ""; 
	TextAsset asset; 
	
	int[] anim_mode = new int[max_objects];
	int[] anim_numero = new int[max_objects];
	int[] anim_mode_start = new int[max_objects];
	int[] anim_mode_finish = new int[max_objects];
	int[] anim_layers_start = new int[max_objects];
	int[] anim_layers_finish = new int[max_objects];
	float[] anim_mode_velocity = new float[max_objects];
	
	float posx = 0;
	float posy = 0;
	float posz = 0;
	
	StreamWriter sw;
	StreamReader sr;
	
	int numero = 0;
	int max_vert = 0;
	int frames = 0;
	int tipo_export = 0;
	int max_layers = 0;

	
	int k = 0;
 
	
	int ff = 0;
	
	float rif_u0 = 0;
	float rif_u1 = 0;
	float rif_v0 = 0;
	float rif_v1 = 0;
	
	int xm = 0;
	int ym = 0;
	int xmo = 0;
	int ymo = 0;
	
	/// <summary>
	/// Button arrays are indexed by object index plus 100 times the animation number.
	/// pulsante_click marks buttons active this frame, pulsante_dx scales the press enlargement,
	/// and pulsante_click2 is a per-frame countdown set to 2 on a tap.
	/// </summary>
	float[] pulsante_dx = new float[2000];
	int[] pulsante_click = new int[2000];
	int[] pulsante_click_suono = new int[2000];
	int[] pulsante_click2 = new int[2640];
	float[] pos_x_click0 = new float[2600];
	float[] pos_y_click0 = new float[2600];
	float[] pos_x_click1 = new float[2600];
	float[] pos_y_click1 = new float[2600];
	float[] centro_gui_x = new float[2600];
	float[] centro_gui_y = new float[2600];
	
	float[] pos_vx_click0 = new float[630];
	float[] pos_vy_click0 = new float[630];
	float[] pos_vx_click1 = new float[630];
	float[] pos_vy_click1 = new float[630];
	
	/// <summary>
	/// spostamento_sx is a horizontal shift that is nonzero only in portrait screens narrower or
	/// wider than 3:4.
	/// </summary>
	float risoluzione_x = 0;
	float risoluzione_y = 0;
	float rapporto_risoluzione = 0;
	float spostamento_sx = 0;
		float posz2 = 0;
	float molt_scala = 0;
	int ios_attivo = 0;
	int android_attivo = 0;
	
	float dxx = 0;
	float dyy = 0;
	float diff_x = 0;
	float diff_y = 0;
	
	int v_int = 0;
	int v_int2 = 0;
	int v_int3 = 0;
	int v_int4 = 0;
	int v_int5 = 0;
	float v_float = 0;
	float v_float2 = 0;
	float v_float3 = 0;
	float v_float4 = 0;
	float v_float5 = 0;
	
	float xx = 0;
	float yy = 0;
	float zz = 0;
	float xx2 = 0;
	float yy2 = 0;
	float zz2 = 0;
	float xx1 = 0;
	float zz1 = 0;
	float xx3 = 0;
	float zz3 = 0;
	float xx4 = 0;
	float zz4 = 0;
	
	int num = 0;
	float rad = 0;
	float divisore = 0;
	int n = 0;
	int fase_menu = 0;
	float annulla_scoll = 0;
	
	float distanza_tra_touch = 0;
	float old_distanza_tra_touch = 0;
	int click_eseguito = 0;
	int aumenta_click = 0;
	int spostamento_eseguito = 0;
	
	AudioSource[] effetto_source = new AudioSource[140];
	
	string[] v_linea = new string[500];
	string post_link = "";
	string[] str = new string[1000];
	int attivo_ingresso = 0;


	/// <summary>
	/// One quad per page, indices 0..max_pagine; the array holds up to 30.
	/// </summary>
	GameObject[] pagina_mesh = new GameObject[30];
	int max_pagine = 0;
	int che_pagina = 0;
	/// <summary>
	/// 0 hides overlay object 0 and shows object 1; a button tap sets 1, which swaps them.
	/// </summary>
	int attesa_caricamento = 0;
	/// <summary>
	/// Current scroll offset in world units, eased each frame toward che_pagina times the page
	/// width.
	/// </summary>
	float pagina_x = 0;
	
	/// <summary>
	/// 1 once a page's material has been loaded, so each page is loaded only once.
	/// </summary>
	int[] caricamento_img = new int[100];
	int che_sequenza = 0;
	
	AudioSource[] effetti = new AudioSource[30];
	
	/// <summary>
	/// Order matters: the size pass must run after resetting the total and before vertex is
	/// allocated, and read_anim needs the offset it records.
	/// </summary>
	public virtual void read_data_umotion() {
	 	
	 dimensione_array_anim = 0;
	 read_data_pre_anim(0,"menu/back");
	 vertex = new float[dimensione_array_anim];
 

	 read_anim(0,"menu/back");
	}
	
  
     
 	/// <summary>
 	/// read_data_umotion must precede create_static_object and play_anim, which read numero_objects
 	/// and max_frames_import.
 	/// </summary>
 	public virtual void Start () {
		
 		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		android_attivo = 0;
		ios_attivo = 0;
	
			read_data_umotion();
 	
			object_animate[0] = (GameObject)Instantiate(Resources.Load("rif_vari/quad3",typeof(GameObject)) );

	 	 create_static_object(0); 
		
			// Non-looping mode 0, frames 0 to 10 at speed 1: play_object reaches frame 10 after
			// ten updates and then holds it.
			play_anim(0,0,100,0,7,0,10,1.0f);
  
 
	 object_animate[0].name = "back"; 
	 
	 object_animate[0].transform.parent = this.transform; 
	 object_animate[0].transform.localPosition = new Vector3(0,0,2);  
	 object_animate[0].transform.localEulerAngles = new Vector3(0,0,0);   
	 object_animate[0].renderer.sharedMaterial    = (Material)Resources.Load("menu/Materials/back",typeof(Material) );
 
// Instantiates audio/effetto_0..2; effetti[2] is played when the button is tapped.
for (n=0;n<=2;n++){  
 effetti[n] = (AudioSource)Instantiate (((GameObject)Resources.Load("audio/effetto_"+n,typeof(GameObject))).GetComponent(typeof(AudioSource))); 
 effetti[n].transform.parent = this.transform; 
 effetti[n].transform.localPosition = new Vector3(0,0,0);  

}


	
	// PlayerPrefs.GetInt returns 0 when the key is unset, which selects the first material folder.
	che_sequenza = PlayerPrefs.GetInt("sequenza");
	
	
	
	controllo_risoluzione();
	
	max_pagine = 3;
	
	if(che_sequenza == 3)
	max_pagine = 28;
	
	
	
	// The bound is inclusive, so 4 quads are created, or 29 for sequence 3.
	for(n=0;n<=max_pagine;n++)
	{
	pagina_mesh[n] = (GameObject)Instantiate(Resources.Load("rif_vari/quad3",typeof(GameObject)) );  
		caricamento_img[n] = 0;
		
	}
	
	
	// Page 0 is flagged as loaded because its material is set just below; sequence values other
	// than 0-3 load none.
	caricamento_img[0] = 1;
	
	
	if(che_sequenza == 0)
	pagina_mesh[0].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG_sfoglia_novembre2014/Inedito/Materials/"+(1),typeof(Material) );
	
	if(che_sequenza == 1)
	pagina_mesh[0].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG_sfoglia_novembre2014/Dradelor/Materials/"+(1),typeof(Material) );
	
	
	if(che_sequenza == 2)
	pagina_mesh[0].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG_sfoglia_novembre2014/R/Materials/"+(1),typeof(Material) );
	
	if(che_sequenza == 3)
	pagina_mesh[0].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG PRISALIA CAFE/MENU/Materials/"+(1),typeof(Material) );
	
	
	}
	
	
	
	public virtual void OnGUI() {
	
	
	GUI.color = new Color(1, 1, 1);
 


	}
	
	
	
	public virtual void Update () {
		
	// The A key rereads the animation into a new vertex array without rebuilding the mesh.
	if(Input.GetKey(KeyCode.A))
 		read_data_umotion();
		
		molt_scala = 0.0226f; 
		controllo_risoluzione();
		click_mouse();
		
 
		 object_animate[0].renderer.enabled    = true;
		
		
		play_object(0); 	
		
		  object_animate[0].transform.localScale = new Vector3( molt_scala,molt_scala,molt_scala); 
		 
		 
		 
		 
			gestione_click_pulsanti();
		 controllo_click();
		
		
		// Page width in world units is 8.76 scaled by aspect over 0.75: 768x1024 gives 8.76, and
		// 1080x1920 gives 6.57.
		v_float = risoluzione_x;
		v_float2 =  v_float/risoluzione_y;
		v_float =  8.76f * (v_float2 / 0.75f); 
		
		
		float distanza_pagina = (che_pagina * v_float) - pagina_x;
		
		// Moves 30% of the remaining distance each frame: going from 0 toward 8.76 gives 2.63,
		// then 4.47, and so on.
		pagina_x += distanza_pagina * 0.3f; 
		 
		
		
		// Swipes and keys are accepted only once the row has settled within 0.1, so each settle
		// moves one page at most. diff_x above 5 means the finger moved more than 50 px right in
		// one frame, which goes back a page.
		if(Mathf.Abs(pagina_x - (che_pagina * v_float)) < 0.1f)
		{
		
			if(diff_x > 5)
			{
			che_pagina -= 1;
			
			}
				if(diff_x < -5)
			{
			che_pagina += 1;
			
			}
		
		
	if(Input.GetKeyDown(KeyCode.S))
	{
		che_pagina -= 1;
		
	} 	
	
		if(Input.GetKeyDown(KeyCode.D))
	{
		che_pagina += 1;
		
	}
		}
	
	
	
	// Clamping keeps che_pagina a valid index into pagina_mesh and caricamento_img.
	if(che_pagina < 0){
 	che_pagina = 0;
	}
	if(che_pagina > max_pagine){
 	che_pagina = max_pagine;
	}
	
	// Loads the page's material the first time it becomes current, from the folder chosen by
	// che_sequenza, with file names starting at 1.
	if(caricamento_img[che_pagina] == 0)
	{
		caricamento_img[che_pagina] = 1;
		
		
	if(che_sequenza == 0)
	pagina_mesh[che_pagina].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG_sfoglia_novembre2014/Inedito/Materials/"+(che_pagina+1),typeof(Material) );
	
	
	if(che_sequenza == 1)
	pagina_mesh[che_pagina].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG_sfoglia_novembre2014/Dradelor/Materials/"+(che_pagina+1),typeof(Material) );
	
	
	if(che_sequenza == 2)
	pagina_mesh[che_pagina].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG_sfoglia_novembre2014/R/Materials/"+(che_pagina+1),typeof(Material) );
	
		if(che_sequenza == 3)
	pagina_mesh[che_pagina].renderer.sharedMaterial    = (Material)Resources.Load("TAG_materiale/TAG PRISALIA CAFE/MENU/Materials/"+(che_pagina+1),typeof(Material) );
	
	}
	
	
	
		for(n=0;n<=max_pagine;n++)
	{
	// Pages are spaced exactly one width apart, so they abut, and each is 4:3 tall.
	pagina_mesh[n].transform.position = new Vector3((v_float * n) - pagina_x ,0,0);
	pagina_mesh[n].transform.localScale = new Vector3(v_float ,(v_float * 1.3333f),v_float);
	
	}	
		  
	  
		
	
		 
		 
		 
		 escape();

	}
	
	
	 	 
 	public virtual void escape() {
  
	 if(Input.GetKeyDown(KeyCode.Escape))
	 {
		
		 

	 }
 
 
	}
 	
 	
	
	/// <summary>
	/// resetta_click decrements pulsante_click2 before gestione_click_pulsanti may set it to 2, so
	/// the value 1 is seen here only on the frame after the tap, after play_object has drawn with
	/// attesa_caricamento = 1.
	/// </summary>
	public virtual void controllo_click() {
	
	
	
	
	
	
	if(pulsante_click2[1] == 1)
	{
		
			PlayerPrefs.SetInt("fase_menu",0);
	 
	 
		Application.LoadLevel("ar");
	}
 	
	}
	
	
	
	
	/// <summary>
	/// Portrait example: 640x1136 gives (0.563 - 0.75) * -50 = 9.33; 768x1024 gives 0.
	/// </summary>
	public virtual void controllo_risoluzione() {
	
	
	
	
	risoluzione_x = Screen.width;
	risoluzione_y = Screen.height;
	
	if(risoluzione_y > risoluzione_x)
	{
		xx = risoluzione_x;  

	 
		
		spostamento_sx = ((risoluzione_x  / (risoluzione_y))  - 0.75f) * - 50;
	}else
	spostamento_sx = 0;
	
	
 	
	ios_attivo = 0;
	android_attivo = 0;
	
	 
	 // Set on every call, so click_mouse, which runs after this in Update, always takes its touch
	 // branch.
	 android_attivo = 1;
 
	}
	

	 
	/// <summary>
	/// Stores the playback settings of animation num; number is not read.
	/// </summary>
	public virtual void play_anim (int num,int tipo,int number,int start_layers,int finish_layers,int start,int finish,float anim_speed) {
	
 anim_numero[num] = -5;
 anim_mode[num] = tipo;
 anim_mode_start[num] = start;
 anim_mode_finish[num] = finish; 
  
 anim_mode_velocity[num] = anim_speed;
 
 anim_layers_start[num] = start_layers;
 anim_layers_finish[num] = finish_layers;
 
 // Caps start and finish at the imported frame count.
 if(anim_mode_start[num] >= max_frames_import[num])
 anim_mode_start[num] = max_frames_import[num];
 if(anim_mode_finish[num] >= max_frames_import[num])
 anim_mode_finish[num] = max_frames_import[num];
 
 frames_anim[num] = start;
	}
	

 
	/// <summary>
	/// Header: three ignored lines, then the frame count and the object count, both zero-based and
	/// used as inclusive bounds.
	/// </summary>
	public virtual void read_data_pre_anim(int num,string path2) {
		
	asset = (TextAsset)Resources.Load(path2, typeof(TextAsset)); 
 
 
  
	 
	divisore = 100000.0f; 
	sr = new StreamReader(new MemoryStream(asset.bytes)); 
	

	level_s = sr.ReadLine ();
	level_s = sr.ReadLine ();
	level_s = sr.ReadLine ();
	level_s = sr.ReadLine ();
	
	max_frames_import[num]   = int.Parse(level_s.ToString());
	level_s = sr.ReadLine ();
	numero_objects[num]      = int.Parse(level_s.ToString());  

	 
	
	partenza_array_anim[num] = dimensione_array_anim;
	
	// Example: 10 frames and 7 objects reserve 8*19*11 + 8*19 = 1824 floats.
	dimensione_array_anim += ((numero_objects[num] + 1)* max_vertex * (max_frames_import[num] + 1)) + ((numero_objects[num] + 1)* max_vertex);
	 
	
	  sr.Close();

	}

	
	/// <summary>
	/// Fills the block reserved by read_data_pre_anim with one 19-value record per object per
	/// frame, each followed by a separator line.
	/// </summary>
	public virtual void read_anim(int num,string path2) {
 
	 
	asset = (TextAsset)Resources.Load(path2, typeof(TextAsset)); 
 
	 
 
	divisore = 100000.0f; 

	sr = new StreamReader(new MemoryStream(asset.bytes)); 

	level_s = sr.ReadLine ();
	level_s = sr.ReadLine ();
	level_s = sr.ReadLine ();
	level_s = sr.ReadLine ();
	
	
	
	max_frames_import[num]   = int.Parse(level_s.ToString());
	level_s = sr.ReadLine ();
	numero_objects[num]      = int.Parse(level_s.ToString());  
	// Skips a sixth header line before the records.
	level_s = sr.ReadLine ();
	
	 
	divisore = 100000.0f; 
	
	for(ff = 0;ff<=(max_frames_import[num]);ff+=1) { 
	for(n=0;n<=(numero_objects[num]);n+=1) {  
	 
	// With 7 objects a frame spans 152 floats, so frame 2, object 3 starts at 57 + 304 = 361 past
	// the block start.
	v_int = (max_vertex * n) + ((max_vertex * (numero_objects[num]+1)) * ff) + partenza_array_anim[num];
	   
	 
	  
	  level_s = sr.ReadLine ();
	vertex[v_int+0] = float.Parse(level_s.ToString());
	
	// The file stores fixed-point values: 250000 becomes 2.5.
	vertex[v_int+0] /= divisore;
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+1] = float.Parse(level_s.ToString());
	
	vertex[v_int+1] /= divisore;
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+2] = float.Parse(level_s.ToString());
	
	vertex[v_int+2] /= divisore;
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+3] = float.Parse(level_s.ToString());
	
	  
	vertex[v_int+3] /= divisore;
	
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+4] = float.Parse(level_s.ToString());
	 
	// Y corners are negated as well as scaled, so 250000 becomes -2.5.
	vertex[v_int+4] /= -divisore;
	
	level_s = sr.ReadLine ();
	vertex[v_int+5] = float.Parse(level_s.ToString());
	vertex[v_int+5] /= -divisore;
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+6] = float.Parse(level_s.ToString());
	 
	vertex[v_int+6] /= -divisore;
	
	level_s = sr.ReadLine ();
	vertex[v_int+7] = float.Parse(level_s.ToString());
	 
    vertex[v_int+7] /= -divisore;
	
	
	
	level_s       = sr.ReadLine ();
	vertex[v_int+8] = float.Parse(level_s.ToString());
	
	vertex[v_int+8] /= divisore;
	
	
	level_s = sr.ReadLine();
	vertex[v_int+9] = float.Parse(level_s.ToString());
	 
	vertex[v_int+9] /= divisore;
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+10] = float.Parse(level_s.ToString());
	 
	vertex[v_int+10] /= divisore;
	
	level_s = sr.ReadLine ();
	vertex[v_int+11] = float.Parse(level_s.ToString());
	 
	vertex[v_int+11] /= divisore;
	
	
	level_s                = sr.ReadLine ();
	vertex[v_int+12] = float.Parse(level_s.ToString());
	 
	vertex[v_int+12] /= divisore;
	
	 
	level_s = sr.ReadLine ();
	
 		vertex[v_int+13] = float.Parse(level_s.ToString());
	 
	vertex[v_int+13] /= divisore;
	
	
	level_s = sr.ReadLine ();
	vertex[v_int+14] = float.Parse(level_s.ToString());
	 
	vertex[v_int+14] /= divisore;
	
	level_s = sr.ReadLine ();
	 
 	vertex[v_int+15] = float.Parse(level_s.ToString());
	 
	vertex[v_int+15] /= divisore;
	
	level_s = sr.ReadLine ();
		// Values 16-18 are stored unscaled.
		vertex[v_int+16] = float.Parse(level_s.ToString());
	 
	level_s = sr.ReadLine ();
	vertex[v_int+17] = float.Parse(level_s.ToString());
	
	level_s = sr.ReadLine ();
	vertex[v_int+18] = float.Parse(level_s.ToString());
	 
	
	
	// Separator line after each record.
	level_s = sr.ReadLine ();
 
 
 
	}
	 
	}
	
	
	  
	level_s = sr.ReadLine ();
	
	
 

  sr.Close();

	}
 
	
	
	/// <summary>
	/// Builds one quad per object from frame `frames` (0 when Start calls it), offset by the
	/// current posx/posy and without the block offset. It fixes the vertex count that play_object
	/// later rewrites.
	/// </summary>
	public virtual void create_static_object(int num) { 
	
	
	MeshFilter meshFilter = (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
	Mesh mesh = meshFilter.mesh;
	
 
	
	max_vert = ((numero_objects[num]+1)*4);
	mesh.Clear();
 	 
	
	Vector3[] vertices = new Vector3[max_vert];
 
	Vector2[] uvs = new Vector2[max_vert];
	int[]     triangolo = new int[max_vert*3];
	
 
	
	numero = 0;
 
	
	for(int k =0;k<=(numero_objects[num]);k+=1) { 
	
	v_int = ((k * max_vertex) ) + ((numero_objects[num]+1)*frames * (max_vertex)) ;
 	
	
 
	
	// Corner order: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right, matching the UVs
	// below.
	vertices[0 + (numero*4)]  = new Vector3(posx + vertex[v_int+0],posy + vertex[v_int+4],0);
	vertices[1 + (numero*4)]  = new Vector3(posx + vertex[v_int+1],posy + vertex[v_int+5],0);
	vertices[2 + (numero*4)]  = new Vector3(posx + vertex[v_int+2],posy + vertex[v_int+6],0);
	vertices[3 + (numero*4)]  = new Vector3(posx + vertex[v_int+3],posy + vertex[v_int+7],0);
 
	 
	rif_u0                    = vertex[v_int+12];
	rif_u1                    = vertex[v_int+13];
	rif_v0                    = vertex[v_int+14];
	rif_v1                    = vertex[v_int+15];
	 
	
	 
	uvs[0 + (numero*4)]       = new Vector2(rif_u0,rif_v0);
	uvs[1 + (numero*4)]       = new Vector2(rif_u1,rif_v0);
	uvs[2 + (numero*4)]       = new Vector2(rif_u0,rif_v1);
	uvs[3 + (numero*4)]       = new Vector2(rif_u1,rif_v1);
	 
	
	// Two triangles per quad, (0,1,2) and (1,3,2), with the same winding.
	triangolo[0 + (numero*6)] = (0 + (numero*4)); 
	triangolo[1 + (numero*6)] = (1 + (numero*4)); 
	triangolo[2 + (numero*6)] = (2 + (numero*4)); 
	
	
	triangolo[3 + (numero*6)] = (1 + (numero*4)); 
	triangolo[4 + (numero*6)] = (3 + (numero*4)); 
	triangolo[5 + (numero*6)] = (2 + (numero*4)); 
	
	numero++;
	}
	
 	mesh.vertices = vertices;
	mesh.uv       = uvs;
	mesh.triangles = triangolo;	
	
	mesh.RecalculateNormals();
}
	
 
	
	/// <summary>
	/// Advances the animation and rewrites vertices, UVs and colours of the existing mesh in place;
	/// the arrays are sized from the mesh, so create_static_object must have run first.
	/// </summary>
	public virtual void play_object(int num) {
	
		  
	MeshFilter meshFilter = (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
	Mesh mesh             = meshFilter.mesh;
	Vector3[] vertices    = mesh.vertices; 
	
	Vector3[] newVertices = new Vector3[vertices.Length];
	Vector2[] newUV       = new Vector2[vertices.Length];
	Color[] newColors     = new Color[vertices.Length];
	
	 
	// Frame example: speed 1 past finish 10 reaches 11, which wraps to start in mode 1 or stays at
	// 10 otherwise.
	frames_anim[num] = frames_anim[num] + anim_mode_velocity[num];
	
	 
	
	if(frames_anim[num] > anim_mode_finish[num])
	{
		
			if(anim_mode[num] == 1)
		   frames_anim[num] = anim_mode_start[num]; else 
		   	    frames_anim[num] = anim_mode_finish[num];
			
	}
	
	
	
	 
	
	 frames = (int)frames_anim[num]; 

	
	 
	
	numero = 0;
	posz = 0;
	
	// Pixels per mesh unit used by verifica_click: 1024 px height gives 10.
	v_float = (risoluzione_y / 102.4f);
	 
	 
	
	
	for(int l =0;l<=(numero_objects[num]);l+=1) { 
	
	
	v_int5 = ((numero_objects[num]+1)*frames * (max_vertex)) + partenza_array_anim[num];
		
	v_int = ((l * max_vertex) ) + v_int5;
	 
	 
	 dxx = 0;
	 dyy = 0;
		// Record value 17 scales spostamento_sx into this object's horizontal shift.
		v_float3 = (vertex[v_int+17])*-0.5f;
	
	posx = 0;
	posy = 0;
	float larghezza = vertex[v_int+16];
	 	
	
	 posx += spostamento_sx*v_float3;		
	
	 
	alpha = vertex[v_int+8];
	c_red = vertex[v_int+9];
	c_green = vertex[v_int+10];
	c_blu = vertex[v_int+11];
	
	
	
	
	
	
	
	// Shifting by 500 units moves a quad off view: object 0 or 1 is hidden according to
	// attesa_caricamento, and objects past 1 always are.
	if(attesa_caricamento == 0 && l == 0)
	{
	  posx += 500;
		
	}
	
	
	if(attesa_caricamento == 1 && l == 1)
	{
	  posx += 500;
		
	}
	

	if(l > 1)
	{
	  posx += 500;
		
	}
	
	
	
 	// verifica_click reads the v_int, posx, posy and v_float set just above, and may set dxx/dyy
 	// for the corners below.
 	verifica_click(l+(num*100));
	
	
	
	// A nonzero dxx/dyy grows the quad outward on both axes while the finger is over the button.
	newVertices[0 + (numero*4)]  = new Vector3((posx + vertex[v_int+0]) - dxx,(posy + vertex[v_int+4]) + dyy,0);
	newVertices[1 + (numero*4)]  = new Vector3((posx + vertex[v_int+1]) + dxx,(posy + vertex[v_int+5]) + dyy,0);
	newVertices[2 + (numero*4)]  = new Vector3((posx + vertex[v_int+2]) - dxx,(posy + vertex[v_int+6]) - dyy,0);
	newVertices[3 + (numero*4)]  = new Vector3((posx + vertex[v_int+3]) + dxx,(posy + vertex[v_int+7]) - dyy,0);
 
	
	 
	rif_u0                =  vertex[v_int+12];
		rif_u1            =  vertex[v_int+13];
	rif_v0                =  vertex[v_int+14];
	rif_v1                =  vertex[v_int+15];
 
	 
	
	newColors[0 + (numero*4)] = new Color(c_red,c_green,c_blu,alpha);
	newColors[1 + (numero*4)] = new Color(c_red,c_green,c_blu,alpha);
	newColors[2 + (numero*4)] = new Color(c_red,c_green,c_blu,alpha);
	newColors[3 + (numero*4)] = new Color(c_red,c_green,c_blu,alpha);
	
	
	
	
	newUV[0 + (numero*4)]  = new Vector2(rif_u0,rif_v0);
	newUV[1 + (numero*4)]  = new Vector2(rif_u1,rif_v0);
	newUV[2 + (numero*4)]  = new Vector2(rif_u0,rif_v1);
	newUV[3 + (numero*4)]  = new Vector2(rif_u1,rif_v1);
	
	
	
	 
	
	numero++;
	}
	
	
	 
	
	
	
	mesh.vertices = newVertices;
	mesh.uv = newUV;
 
	 mesh.colors = newColors;
 
	 
	}
 
	
	
	
	
	
	
	 
	
	/// <summary>
	/// Samples touches into the touch arrays and runs a tap state machine whose click_eseguito is 1
	/// for exactly one frame, the frame of release.
	/// </summary>
	public virtual void click_mouse()
	{
		xm = (int)Input.mousePosition.x;
		ym = (int)Input.mousePosition.y;

		for(n=0;n<=3;n++)
		{  
		// Keeps the previous positions before the sentinel reset, for diff_x and for the hold
		// check.
		touch_xo[n] = touch_x[n];
	
		touch_yo[n] = touch_y[n];
		}
		
		for(n=0;n<=3;n++){ 
		touch_x[n] = -1000;
	
		touch_y[n] = -1000;
		}


		for(int i = 0; i < Input.touchCount;i++) {
		
	

		  touch = iPhoneInput.GetTouch(i);
			
			
			int id = touch.fingerId;
			
			
			// fingerId is folded into 0..3 for touchPhase and tapCount; positions are indexed by
			// touch order i.
			if(id >= 4)
			id = id%4;
			
			touchPhase[id] = touch.phase;
			tapCount[id] = touch.tapCount;
		  
			touch_x[i] = touch.position.x;
		  touch_y[i] = touch.position.y;



		  

		  tocco_fase[i] = (int)touch.phase;
		  
			}






		if((android_attivo + ios_attivo)==0){
	 	if(Input.GetMouseButton(0) || Input.GetMouseButton(1))
		{
			 
			
			
			for(n=0;n<=0;n++){ 
			touch_x[n] = xm; 
	 	
			touch_y[n] = ym;
			
			touch_rx[n] = touch_x[n];
	 	
			touch_ry[n] = touch_y[n];
			}
			
			
			
			
		}
		}
		
		
		
		
		
 		if((android_attivo + ios_attivo)==0){	
		if(Input.GetMouseButton(0) == false){
 		if(click_eseguito == 1)
		{
		click_eseguito = 0;
		aumenta_click = 0;
 		}
		
		}
		  
		if(Input.GetMouseButton(0) == true )
		{
			aumenta_click +=1;
			
			
		}
		
		if(aumenta_click > 0){
		if(Input.GetMouseButton(0) == false)
		{
		click_eseguito = 1;
		aumenta_click = 0;
		spostamento_eseguito = 0;
		}
		}
		
		
		
		
		}
		
		
		
		if((android_attivo + ios_attivo) == 1)
		{
		if(touch_x[0] < 0)
		{
		if(click_eseguito == 1)
		{
		click_eseguito = 0;
		aumenta_click = 0;
 		}
		}
		
		
		
		// Counts only a single finger held for at least two frames, and records where it is.
		if(touch_y[0] > 0 && touch_yo[0] > 0 && touch_y[1] < 0 )
		{
		aumenta_click +=1;
		
		touch_rx[0] = touch_x[0];
 	
		touch_ry[0] = touch_y[0];
		
		
		 
		}
		
		if(aumenta_click > 0){
		// Release of a counted press raises the one-frame click pulse; the next frame with no
		// touch clears it above.
		if(touch_x[0] < 0)
		{
		click_eseguito = 1;
		aumenta_click = 0;
		spostamento_eseguito = 0;
		}
		}
 		 
		
		 
		}
		
		
		diff_x = 0;
		
		
		if(touch_x[0] > 0)
		if(touch_xo[0] > 0)
		 if( touch_x[0] - touch_xo[0]  != 0 ){
		// Example: moving from x 300 to 370 gives diff_x 7, which Update treats as a swipe to the
		// previous page.
		diff_x = ( touch_x[0] - touch_xo[0]  )*0.1f ;
   		}
		
		
		diff_y = 0;
		
		
		if(touch_y[0] > 0)
		if(touch_yo[0] > 0)
		 if( touch_y[0] - touch_yo[0]  != 0 ){
		diff_y = ( touch_y[0] - touch_yo[0]  )*0.1f ;
   		}
		
 
		
	}
	
	
	
	

 	
	/// <summary>
	/// The parameter n is a button id and hides the field n. posx, posy, v_int and v_float must
	/// come from the current play_object iteration.
	/// </summary>
	public virtual void verifica_click(int n) {
	
	
	
	
	
	
	
	posz = 0;
 
if(pulsante_click[n] == 1)
{


// Mesh units to pixels around the screen centre: width 768, v_float 10 and x -5..5 give 334..434.
pos_x_click0[n] = (risoluzione_x *0.5f) + (((posx + vertex[v_int+0])))* (v_float);
pos_y_click0[n] = (risoluzione_y *0.5f) + (((posy + vertex[v_int+4])))* (v_float);
	

	

pos_x_click1[n] = (risoluzione_x *0.5f) + (((posx + vertex[v_int+1])))* (v_float);
pos_y_click1[n] = (risoluzione_y *0.5f) + (((posy + vertex[v_int+6])))* (v_float);

 

xx =  (pos_x_click0[n]+pos_x_click1[n])*0.5f;
yy =  (pos_y_click0[n]+pos_y_click1[n])*0.5f;


centro_gui_x[n] = (pos_x_click0[n]+pos_x_click1[n])*0.5f;
centro_gui_y[n] = (pos_y_click0[n]+pos_y_click1[n])*0.5f;


pos_vx_click0[n] = (posx + vertex[v_int+0])*molt_scala;
pos_vx_click1[n] = (posx + vertex[v_int+1])*molt_scala;

pos_vy_click0[n] = (posy + vertex[v_int+4])*molt_scala;
pos_vy_click1[n] = (posy + vertex[v_int+6])*molt_scala;




// A touch within the half extents of the centre enlarges the button by half its pulsante_dx.
if(Mathf.Abs(touch_x[0]  -  xx) < Mathf.Abs(pos_x_click0[n] - pos_x_click1[n])*0.5f)
if(Mathf.Abs(touch_y[0]  -  yy) < Mathf.Abs(pos_y_click0[n] - pos_y_click1[n])*0.5f){
dxx = 0.5f*pulsante_dx[n];
dyy = 0.5f*pulsante_dx[n];
 
  
}
}
	 

	
	
 	
	
	}
	
	
	/// <summary>
	/// Runs every frame: deactivates buttons, resets enlargement to 1 and counts pulsante_click2
	/// down, so a tap's 2 is seen as 1 on the next frame.
	/// </summary>
	public virtual void resetta_click() {
	
	
	
	
	
	
	
	 
	
	for(n = 0;n<= 890;n++)
	{
 		pulsante_click[n] = 0;
		
  		pulsante_click2[n] -= 1;
	  	pulsante_dx[n] = 1;
	}	
	
		 
	}
	

 

	public virtual void gestione_click_pulsanti() {
	
	
resetta_click();




// Only button 1 is re-enabled, so it is the only one given a hit rectangle and tested.
pulsante_click[1] = 1;
					 
				 
for(int i =0;i<=1;i+=1)
{
 
	if(touch_rx[i] > 0 && touch_rx[i] < risoluzione_x)
	{ 
				 

	
	
				for(n = 0;n<= (102);n++)
				{
	
				if(pulsante_click[n] == 1)
				{
				 
				 
				xx =  (pos_x_click0[n]+pos_x_click1[n])*0.5f;
				yy = (pos_y_click0[n]+pos_y_click1[n])*0.5f;
				
				v_float =  Mathf.Abs(pos_x_click0[n]-pos_x_click1[n]);
				v_float2 =  Mathf.Abs(pos_y_click0[n]-pos_y_click1[n]);
				
 	
				// The test uses the stored press position, and it fires only on the release pulse.
				if(Mathf.Abs(touch_rx[i] - xx) < v_float*0.5f)
				if(Mathf.Abs(touch_ry[i] - yy) < v_float2*0.5f)
				if(click_eseguito == 1){
				Debug.Log("qua  "+n);
				
				
				
				
				// Starts the countdown that controllo_click acts on one frame later, and swaps the
				// visible overlay object.
				pulsante_click2[n] = 2;
				
				attesa_caricamento = 1;
				
					
				effetti[2].Play();
				effetti[2].volume = 1;

			    } 
				 
			 
				}
				}	
	}
}	
	
	}
	
	
	public virtual void carica_iphone () {
	
	}
	
	
	public virtual void salva_iphone () {
	
	}

 

}
