/*
 * Builds and animates a one-mesh menu screen from a text animation asset, and turns a tap on its
 * button into a scene change. Awake allocates every array through Main. Start sizes and fills the
 * flat vertex table from "menu/back", builds the mesh and starts its animation. Each Update reads
 * the screen size, gathers touch or mouse input, rebuilds the mesh for the current frame while
 * recording the button's screen rectangle, then tests releases against that rectangle. A button
 * press or the Escape key starts a short per-frame countdown that ends in PlayerPrefs writes and
 * Application.LoadLevel.
 */
using UnityEngine;
using System; 
using System.IO;

[System.Serializable]
public class menu_web : MonoBehaviour {

	private iPhoneTouch touch;
 
    private int tocchi;
	
	private int[] tocco_fase;
    private iPhoneTouchPhase[] touchPhase;
    private int[] tapCount;
 	 
    /// <summary>
    /// Current-frame touch positions, indexed by touch order rather than finger id; -1000 marks no
    /// touch, and the tests against zero rely on that.
    /// </summary>
    private float[] touch_x;
    private float[] touch_y;
	
	/// <summary>
	/// Last position of a held single touch, kept after release so gestione_click_pulsanti can test
	/// where the finger was lifted.
	/// </summary>
	private float[] touch_rx;
    private float[] touch_ry;
	
	
	/// <summary>
	/// Copy of touch_x and touch_y from the previous frame for indices 0 to 3, used to require a
	/// touch held over two frames.
	/// </summary>
	private float[] touch_xo;
    private float[] touch_yo;
	 
	private int max_objects; //max object 
	 
	private int max_vertex; //numero dei vertici per figura piu otto (colori + posizione + UV)
	 
	private int[] max_frames_import; 
	 
	
	/// <summary>
	/// Start index of each slot's block inside vertex, set by read_data_pre_anim.
	/// </summary>
	private int[] partenza_array_anim;
	 
	/// <summary>
	/// Running total of floats needed by the loaded slots; it must be zeroed before the first
	/// read_data_pre_anim so the offsets start at 0.
	/// </summary>
	private int dimensione_array_anim;
	 
 
	private GameObject[] object_animate; //gli oggetti del gioco
	private int[] numero_objects;
	 
	//dati animazione movimenti personaggi
	private float[] frames_anim;
	
	/// <summary>
	/// Flat table of 19-float layer records, ordered slot, then frame, then layer: 0-3 corner x,
	/// 4-7 corner y, 8 alpha, 9-11 red, green, blue, 12-15 u0, u1, v0, v1, and 16-18 unscaled
	/// values, of which 17 scales the horizontal shift.
	/// </summary>
	private float[] vertex;
	
	private float[] pos_object_x; //posizione del personaggio
	private float[] pos_object_y; //posizione del personaggio
	
	private float c_red;
	private float c_green;
	private float c_blu;
	private float alpha;
	
	private string level_s; //uso temporaneo
	private string level_s0; //uso temporaneo
	private string level_s1; //uso temporaneo
	private string level_s2; //uso temporaneo
	private string level_s3; //uso temporaneo
	private string level_s4; //uso temporaneo
	  
	private TextAsset asset; 
	
	//animazione
	
	private int[] anim_mode;
	
	private int[] anim_numero;
	
	private int[] anim_mode_start;
	
	private int[] anim_mode_finish;
	
	private int[] anim_layers_start;
	private int[] anim_layers_finish;
	
	private float[] anim_mode_velocity;
	
	/// <summary>
	/// posx and posy, like v_int and v_float, are set by play_object and read by verifica_click in
	/// the same loop step, so they act as hidden parameters.
	/// </summary>
	private float posx;
	
	private float posy;
	private float posz;
	
	//SCRITTURA FILE
	
	private StreamWriter sw;
	
	//LETTURA FILE
	  
	private StreamReader sr;
	   
	private int numero;
	
	private int max_vert;
	private int frames;
	
	private int tipo_export;
	
	private int max_layers;
	
	private int k;
	private int ff; //puntatore nome immagini player
	 
	private float rif_u0; //rif posizione per UV 
	private float rif_u1; //rif posizione per UV  
	private float rif_v0; //rif posizione per UV 
	private float rif_v1; //rif posizione per UV 
	 
	private int xm;
	private int ym;
	
	private int xmo;
	private int ymo;
	
	//PULSANTI e altra gestione
	
	private float[] pulsante_dx;
	
	/// <summary>
	/// Per-button enable flag; resetta_click clears it every frame and only index 1 is turned back
	/// on.
	/// </summary>
	private int[] pulsante_click;
	private int[] pulsante_click_suono;
	/// <summary>
	/// Per-button countdown: set to 5 on a click and lowered by one each frame in resetta_click, so
	/// controllo_click sees 3 two frames after the click and 1 four frames after it.
	/// </summary>
	private int[] pulsante_click2;
	
	private float[] pos_x_click0;
	private float[] pos_y_click0;
	
	private float[] pos_x_click1;
	private float[] pos_y_click1;
	
	private float[] centro_gui_x;
	private float[] centro_gui_y;
	
	//posizionamento path
	private float[] pos_vx_click0;
	private float[] pos_vy_click0;
	private float[] pos_vx_click1;
	private float[] pos_vy_click1;
	
	private float risoluzione_x;
	private float risoluzione_y;
	
	private float rapporto_risoluzione;
	
	/// <summary>
	/// Horizontal shift that is non-zero only on portrait screens; computed by
	/// controllo_risoluzione.
	/// </summary>
	private float spostamento_sx;
	
	private float posz2;
 
	private float molt_scala;
	
	private int ios_attivo;
	private int android_attivo;
	
    private float dxx;
    private float dyy;

	private float diff_x;
	private float diff_y;
	
	//variabili di uso generico
		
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
	
	private int fase_menu;
	
	private float annulla_scoll;
	
	private float distanza_tra_touch;
	private float old_distanza_tra_touch;
	
	/// <summary>
	/// Set to 1 for exactly one frame when a held touch or mouse press is released, and cleared on
	/// the following frame.
	/// </summary>
	private int click_eseguito;
	/// <summary>
	/// Counts the frames a press has been held; a release with a count above zero produces a click.
	/// </summary>
	private int aumenta_click;
	
	private int spostamento_eseguito;
	
	private AudioSource[] effetto_source;
	
	private string[] v_linea;
	
	private string post_link;
	
	private string[] str;
	
	//variabili per il riposizionamento dei pulsanti
	    
	private int attivo_ingresso;
	
	/// <summary>
	/// Chooses which layer is moved aside: 0 moves layer 0, 1 moves layer 1; a click sets it to 1.
	/// </summary>
	private int attesa_caricamento;
	
	/// <summary>
	/// Countdown started by Escape; it drops every frame and the scene loads when it reaches 1.
	/// </summary>
	private int attiva_ar;
	
	//variabile di ritorno da un altra APP
	private int ritorno_app;
     
	/// <summary>
	/// Holds the three audio clones made in Start; index 2 is played on a click.
	/// </summary>
	private AudioSource[] effetti;
	
	//esterne
	
	public virtual void read_data_umotion() { //riguarda la lettura dei file dell'umotion e inserisce i dati nei rispettivi array
        // Two passes: the first reads only the header to size and place the slot, and vertex is
        // then allocated at that size because read_anim writes into it.
        dimensione_array_anim = 0;
        read_data_pre_anim(0, "menu/back"); 
        vertex = new float[dimensione_array_anim];
        read_anim(0, "menu/back");
         
    }

	public virtual void Awake () {
		Main();
	}
	//questa funzione viene chiamata la prima volta che viene chiamato il file
	public virtual void  Start () { //riguarda le impostazioni del gioco
		Screen.sleepTimeout = SleepTimeout.NeverSleep; 
		
		android_attivo = 0; 
		ios_attivo = 0;
		 
        // Must run before create_static_object, which reads vertex and numero_objects for slot 0.
        read_data_umotion();
 
 
        // The quad prefab supplies the MeshFilter whose mesh create_static_object rewrites.
        object_animate[0] = (GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
		create_static_object(0);
		// Slot 0 in non-looping mode 0 plays frames 0 to 10 at one frame per Update. Finish is
		// clamped to the asset's frames, so the animation plays once and then holds its last
		// frame.
		play_anim(0,0,100,0,7,0,10,1.0f);		
		object_animate[0].name = "back"; 
		object_animate[0].transform.parent = transform;
		object_animate[0].transform.localPosition = new Vector3(0,0,2);
		object_animate[0].transform.localEulerAngles = new Vector3(0,0,0);
 
	    object_animate[0].renderer.sharedMaterial = (Material)Resources.Load("menu/Materials/back", typeof(Material));
		
		// Loads audio/effetto_0 to audio/effetto_2; instantiating the AudioSource clones its whole
		// GameObject, which is then parented here.
		for(n=0;n<=2;n++){
			effetti[n]=(AudioSource)Instantiate((((GameObject)Resources.Load("audio/effetto_"+n, typeof(GameObject)))).GetComponent(typeof(AudioSource)));
			effetti[n].transform.parent = transform;
			effetti[n].transform.localPosition = new Vector3(0,0,0);
		}
		 
		
		
		
		// Read once; GetInt gives 0 when the key is absent. escape and controllo_click choose the
		// target scene from this cached value even after they reset the stored preference to 0.
		ritorno_app = PlayerPrefs.GetInt("ritorno_app");
		
	
	}
	  
	/// <summary>
	/// Only sets the GUI tint to white; nothing is drawn here.
	/// </summary>
	public virtual void OnGUI() { 
		GUI.color = new Color(1,1,1); 
		 
	}
	 
	 
	/// <summary>
	/// Order matters: controllo_risoluzione sets the sizes that play_object and verifica_click
	/// need, click_mouse fills the touch data, play_object records button rectangles, and
	/// gestione_click_pulsanti tests this frame's input against them before controllo_click acts.
	/// </summary>
	public virtual void Update () {
		 
		// Holding A reallocates and refills vertex every frame; play_object reads vertex each
		// frame, so the mesh shows the reloaded data.
		if(Input.GetKey (KeyCode.A)){
			read_data_umotion();
		}
		
		molt_scala = 0.0226f;//calcolo di quanto va ingrandito o rimpicciolito lo sfondo
		
		
		controllo_risoluzione(); //garantisce di avere sempre l'effetto pieno schermo 
		 
		
		click_mouse(); //riguarda il mouse
		 
	
		object_animate[0].renderer.enabled = true; 
		play_object(0);
		
		// Scale is applied after the mesh is rebuilt; verifica_click has already used molt_scala
		// for its scaled rectangle copies.
		object_animate[0].transform.localScale =  new Vector3(molt_scala,molt_scala,molt_scala);
	
		gestione_click_pulsanti(); 
 
  		controllo_click();
 
		 
		escape();
 
	}
	 
	public virtual void escape() {//riguarda il tasto esc
 		
		if (Input.GetKeyDown (KeyCode.Escape)) {	 
			//annulla uso con esc di ritorno in ar
			PlayerPrefs.SetInt("fase_menu",0);
			PlayerPrefs.SetInt("sito_web_esterno",2);//torna al libro
			// The decrement in the same frame makes it 4, so the load happens on the third frame
			// after the key press.
			attiva_ar = 5;
		}
		// Runs every frame, so without Escape the value keeps falling below 1.
		attiva_ar--;
		if(attiva_ar == 1){
			PlayerPrefs.SetInt("ritorno_app",0);
			// ritorno_app is the value read in Start: 0 loads "ar", and any other value loads
			// "ExampleScene".
			if(ritorno_app == 0){ 
				Application.LoadLevel ("ar"); 
			}else{ 
				Application.LoadLevel ("ExampleScene");  
			} 
		}
		
			
	}
	 
	public virtual void controllo_click() {//riguarda tutti gli eventi dei vari pulsanti
		  
		// Value 3 is reached two frames after the click, before the load at 1.
		if(pulsante_click2[1] == 3){//apre sito dove è presente la pagina per gli scambi
  
			PlayerPrefs.SetInt("sito_web_esterno",2);//torna al libro
		}
		
		
		// Reached four frames after the click, so the click sound and the swapped layers run for
		// four frames before the scene loads.
		if(pulsante_click2[1] == 1){//entra nell application
			PlayerPrefs.SetInt("ritorno_app",0);
			PlayerPrefs.SetInt("fase_menu",0);
			if(ritorno_app == 0){
				Application.LoadLevel ("ar"); 
			}else{
				Application.LoadLevel ("ExampleScene");  
			}
		}
		
		
		
	}
	
	
	 
	public virtual void controllo_risoluzione() {//riguarda la risoluzione reale con cui ci si trova
		risoluzione_x = Screen.width;
		risoluzione_y = Screen.height;
		 
		// Landscape or square screens get no shift.
		if(risoluzione_y <= risoluzione_x){
			spostamento_sx = 0.0f;
		}else{
			xx=risoluzione_x;
			 
			// Example: 640 by 1136 gives (0.563 - 0.75) * -50, about 9.3; a 768 by 1024 portrait
			// screen gives 0.
			spostamento_sx = ((risoluzione_x/risoluzione_y)-0.75f)*-50;//50 ottimale per cambiamento res iphone
 		}
		 
		ios_attivo = 0;
		android_attivo = 0;
		
		// Leaves android_attivo at 1 every frame, and click_mouse reads this flag to take its
		// touch branch.
		android_attivo = 1;
		 
	}
	 
	 
	//funzione per animare gli sprite
	
	public virtual void  play_anim (int num,int tipo,int number,int start_layers,int finish_layers,int start,int finish, float anim_speed) {		//metodo che gestisce l'avvio delle animazioni
		 
		// The layer range and anim_numero are only stored; play_object reads the mode, start,
		// finish and velocity.
		anim_numero[num] = (-5);
		
		anim_mode[num] = tipo;
		
		anim_mode_start[num] = start;
		
		anim_mode_finish[num] = finish;
		
		anim_mode_velocity[num] = anim_speed;
		
		anim_layers_start[num] = start_layers;
		anim_layers_finish[num] = finish_layers;
		 
		 
		// Clamps to the last frame index in the asset; for example, with 3 as that index, a finish
		// of 10 becomes 3.
		if(anim_mode_start[num] >= max_frames_import[num]){
			anim_mode_start[num] = max_frames_import[num];
		}
		if(anim_mode_finish[num] >= max_frames_import[num]){
			anim_mode_finish[num] = max_frames_import[num];
		}
		
		
		
		// play_object adds the velocity before drawing, so its first call draws start plus
		// velocity.
		frames_anim[num] = start;
		
	}
	
	
	/// <summary>
	/// Reads only the header: three skipped lines, the last frame index, then the last layer index.
	/// Both values are inclusive, hence the +1 factors.
	/// </summary>
	public virtual void  read_data_pre_anim (int num,string path2) {//riguarda la lettura di ogni singolo file animazione
		
		asset = (TextAsset)Resources.Load(path2,typeof(TextAsset));
				
		divisore = 100000;
		
		MemoryStream memory = new MemoryStream(asset.bytes);
 		sr = new StreamReader(memory);
		
		level_s = sr.ReadLine();
		
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
			
			
		level_s = sr.ReadLine();
		max_frames_import[num] = int.Parse(level_s);
		
		level_s = sr.ReadLine();
		numero_objects[num] = int.Parse(level_s);
		
		
		// The slot starts where the previous one ended.
		partenza_array_anim[num] = dimensione_array_anim;
		
		// Example: last layer index 2 and last frame index 10 give 3*19*11 = 627, plus a spare
		// block of 3*19 = 57, so 684 floats.
		dimensione_array_anim = dimensione_array_anim + ((numero_objects[num]+1)*max_vertex*(max_frames_import[num]+1)) + ((numero_objects[num]+1)*max_vertex);
		 
		sr.Close();
	}
	
	
	/// <summary>
	/// Re-reads the same header plus one more skipped line, then fills the block that
	/// read_data_pre_anim sized; the header must give the same counts in both passes.
	/// </summary>
	public virtual void  read_anim (int num,string path2) {//riguarda la lettura di ogni singolo file animazione
		
		asset = (TextAsset)Resources.Load(path2,typeof(TextAsset));
		
			
		divisore = 100000;
		
		MemoryStream memory = new MemoryStream(asset.bytes);
 		sr = new StreamReader(memory);
		
		level_s = sr.ReadLine();
		
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
			
			
		level_s = sr.ReadLine();
		max_frames_import[num] = int.Parse(level_s);
		
		level_s = sr.ReadLine();
		numero_objects[num] = int.Parse(level_s);
		 
		level_s = sr.ReadLine();
		divisore = 100000; 
		
		
		 
		// Frames and layers both run to their inclusive last index, matching the sizes computed
		// above.
		for(ff=0;ff<=max_frames_import[num];ff++){
			
			for(n=0;n<=numero_objects[num];n++){
				// Example: slot offset 0, last layer index 2, frame 1, layer 1 gives 19*1 + 19*3*1
				// = 76.
				v_int = ((max_vertex)*n)+((max_vertex)*(numero_objects[num]+1)*ff)+partenza_array_anim[num];
				
				level_s = sr.ReadLine();	
				// Values are stored as integers scaled by 100000; float.Parse uses the current
				// culture's number format.
				vertex[v_int+0] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+1] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+2] = float.Parse(level_s)/divisore;
	 		
				level_s = sr.ReadLine();	
				vertex[v_int+3] = float.Parse(level_s)/divisore;
	
				
				level_s = sr.ReadLine();	
				// Y values are negated while they are scaled, which flips the file's vertical
				// axis.
				vertex[v_int+4] = float.Parse(level_s)/(-divisore);
				
				level_s = sr.ReadLine();	
				vertex[v_int+5] = float.Parse(level_s)/(-divisore);
				
				level_s = sr.ReadLine();	
				vertex[v_int+6] = float.Parse(level_s)/(-divisore);
	 		
				level_s = sr.ReadLine();	
				vertex[v_int+7] = float.Parse(level_s)/(-divisore);
				
				level_s = sr.ReadLine();	
				// Colour and UV fields share the 100000 scale.
				vertex[v_int+8] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+9] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+10] = float.Parse(level_s)/divisore;
	 		
				level_s = sr.ReadLine();	
				vertex[v_int+11] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+12] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+13] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				vertex[v_int+14] = float.Parse(level_s)/divisore;
	 		
				level_s = sr.ReadLine();	
				vertex[v_int+15] = float.Parse(level_s)/divisore;
				
				level_s = sr.ReadLine();	
				// The last three fields are kept unscaled.
				vertex[v_int+16] = float.Parse(level_s);
				
				level_s = sr.ReadLine();	
				vertex[v_int+17] = float.Parse(level_s);
				
				level_s = sr.ReadLine();	
				vertex[v_int+18] = float.Parse(level_s);
				
				// One line after the 19 values of each record is read and discarded.
				level_s = sr.ReadLine();
 
				 
			}
		}
		
		level_s = sr.ReadLine();	
		
	
		sr.Close();
	}
	
	/// <summary>
	/// Builds the first mesh: one quad of four vertices and two triangles per layer, taken from
	/// frame frames of the slot; at Start, frames, posx and posy are still 0.
	/// </summary>
	public virtual void  create_static_object (int num) { //riguarda la creazione dell'oggetto statico
		
		MeshFilter filter = (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
	
		
		Mesh mesh=filter.mesh;
		max_vert=(numero_objects[num]+1)*4;//creazione di 1 * 4 di base in quanto quad
		
		mesh.Clear();
		
		Vector3[] newVertices = new Vector3[max_vert];
		Vector2[] newUV = new Vector2[max_vert];
	
		// Sized for twelve indices per quad; the loop writes six per layer.
		int[] newTriangles = new int[max_vert*3];
		 
	 
		//with input data
		numero=0;
		for(int l=0;l<=numero_objects[num];l++){
			
			
			// The index adds no partenza_array_anim offset; slot 0 starts at 0, so the result is
			// the same here.
			v_int = (l*max_vertex)+((numero_objects[num]+1)*frames*max_vertex);
			 
			newVertices[0+(numero*4)]=new Vector3(posx+(vertex[v_int+0]),posy+(vertex[v_int+4]),0);
			newVertices[1+(numero*4)]=new Vector3(posx+(vertex[v_int+1]),posy+(vertex[v_int+5]),0);
			newVertices[2+(numero*4)]=new Vector3(posx+(vertex[v_int+2]),posy+(vertex[v_int+6]),0);
			newVertices[3+(numero*4)]=new Vector3(posx+(vertex[v_int+3]),posy+(vertex[v_int+7]),0);
			
			 
			
			rif_u0 = vertex[v_int+12];
			rif_u1 = vertex[v_int+13];
			rif_v0 = vertex[v_int+14];
			rif_v1 = vertex[v_int+15];
  
			
			// Corner 0 takes (u0,v0), corner 1 (u1,v0), corner 2 (u0,v1) and corner 3 (u1,v1).
			newUV[0+(numero*4)]=new Vector2(rif_u0,rif_v0); //max res is 1024 pixels
			newUV[1+(numero*4)]=new Vector2(rif_u1,rif_v0);
			newUV[2+(numero*4)]=new Vector2(rif_u0,rif_v1);
			newUV[3+(numero*4)]=new Vector2(rif_u1,rif_v1);
			 
			
			 
			
			// Triangles 0-1-2 and 1-3-2 share the 1-2 edge and together cover the quad.
			newTriangles[0+(numero*6)]=0+(numero*4);
			newTriangles[1+(numero*6)]=1+(numero*4);
			newTriangles[2+(numero*6)]=2+(numero*4);
			newTriangles[3+(numero*6)]=1+(numero*4);
			newTriangles[4+(numero*6)]=3+(numero*4);
			newTriangles[5+(numero*6)]=2+(numero*4);
 			
 
 			numero++;
			
			
			
		}
		
		//assigning all vertices 		 
		mesh.vertices=newVertices;
 		 
		//assigning UVs to the mesh
		mesh.uv=newUV;
 
		 
		//now building the mesh
		mesh.triangles=newTriangles;
 		 
		
		mesh.RecalculateNormals();
		 
	}
	
	//metodo che gestisce il gioco 
	public virtual void  play_object (int num) { //riguarda l'update del gioco
		 
		// Rewrites positions, UVs and colours of the existing mesh each frame and keeps its
		// triangles; the arrays are sized from the current mesh, so the layer count must match the
		// one create_static_object built.
		MeshFilter filter = (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
		
		Mesh mesh=filter.mesh;
		
		Vector3[] oldVertices = mesh.vertices;
		Vector3[] newVertices = new Vector3[oldVertices.Length];
		
		 
	 
		Vector2[] newUV = new Vector2[oldVertices.Length];
		 
		 
		
		Color[] colors = new Color[oldVertices.Length];
		
		
		 
	 
		// Advance, then check: in mode 1 passing finish jumps back to start; any other mode stays
		// on finish.
		frames_anim[num] = frames_anim[num] + anim_mode_velocity[num];
		
		
		if(frames_anim[num] > anim_mode_finish[num]){
		  if(anim_mode[num] == 1){
				frames_anim[num] = anim_mode_start[num];			    
			}else{
				frames_anim[num] = anim_mode_finish[num];
			}
		 
			
		 }
		 
	  
		
		
		// Truncation picks the record; for example, a velocity of 0.5 shows each frame for two
		// Updates.
		frames = (int)(frames_anim[num]);						  
		
		//with input data 
		numero=0;
		
		posz = 0;    
		
		// Pixels per mesh unit for verifica_click: a 1024-pixel-high screen gives 10.
		v_float = risoluzione_y/102.4f;
 
		for(int l=0;l<=numero_objects[num];l++){	
			
			// Start of the current frame's block within this slot.
			v_int5 = ((numero_objects[num]+1)*frames*max_vertex)+partenza_array_anim[num];
			v_int = (l*max_vertex)+v_int5;
		
			// Cleared for each layer; verifica_click sets them when touch 0 lies over an enabled
			// button.
			dxx = 0;
		 	dyy = 0; 
			
			// Field 17 times -0.5 sets how far this layer follows the portrait shift; with a shift
			// of 9.3 and a field of 2, the layer moves by -9.3.
			float posx1 = -vertex[v_int+17]*0.5f; 

			//applica le differenze di posizionamento e mostro l'oggetto in una sezione corretta dello schermo
	 		posx = 0;
			posy = 0;
			 
			float posz2 = vertex[v_int+16];
			
			 
			posx = posx + (spostamento_sx * posx1);	
			   
			
			 
  			alpha = vertex[v_int+8];
			c_red = vertex[v_int+9];
			c_green = vertex[v_int+10];
			c_blu = vertex[v_int+11];
 			
			 
 			// Button index is the layer plus 100 per slot; the call comes before the 500-unit
 			// offsets, so rectangles use the unshifted positions.
 			verifica_click(l+(num*100));
			  
			//trasloca le posizione degli sfondi e del gui in modo da non vedei quando si apre la camera
			if(attesa_caricamento == 0 && l == 0) {posx += 500;}
			 
			if(attesa_caricamento == 1 && l == 1) {posx += 500;}
				  
			if(l>1) {posx += 500;}
				  
 			
			 
			
			// dxx and dyy move the corners by 0.5 units each while the button is under touch 0.
			newVertices[0+(numero*4)]=new Vector3(posx+(vertex[v_int+0]-dxx),posy+(vertex[v_int+4]+dyy),0);
			newVertices[1+(numero*4)]=new Vector3(posx+(vertex[v_int+1]+dxx),posy+(vertex[v_int+5]+dyy),0);
			newVertices[2+(numero*4)]=new Vector3(posx+(vertex[v_int+2]-dxx),posy+(vertex[v_int+6]-dyy),0);
			newVertices[3+(numero*4)]=new Vector3(posx+(vertex[v_int+3]+dxx),posy+(vertex[v_int+7]-dyy),0);
			
		 
			
			rif_u0 = vertex[v_int+12];
			rif_u1 = vertex[v_int+13];
			
			rif_v0 = vertex[v_int+14];
			rif_v1 = vertex[v_int+15];
			
			// All four corners share the layer's colour, so each quad has one uniform tint.
			colors[0+(numero*4)] = new Color(c_red,c_green,c_blu,alpha);
			colors[1+(numero*4)] = new Color(c_red,c_green,c_blu,alpha);
			colors[2+(numero*4)] = new Color(c_red,c_green,c_blu,alpha);
			colors[3+(numero*4)] = new Color(c_red,c_green,c_blu,alpha);
			
			newUV[0+(numero*4)]=new Vector2(rif_u0,rif_v0); //max res is 1024 pixels
			newUV[1+(numero*4)]=new Vector2(rif_u1,rif_v0);
			newUV[2+(numero*4)]=new Vector2(rif_u0,rif_v1);
			newUV[3+(numero*4)]=new Vector2(rif_u1,rif_v1);
			 
			numero++;
 		}
		
		mesh.vertices=newVertices;
		
		mesh.uv=newUV;
		
		mesh.colors = colors;
 
	} 	 
	//riguarda la ricerca dei click e di tutti i touch
 	public virtual void  click_mouse () {	
 
		  
		// Mouse position is used only in the branch taken when android_attivo + ios_attivo is 0.
		xm=(int)Input.mousePosition.x;
		ym=(int)Input.mousePosition.y;
		
		 		
 		// Copies the positions before clearing them, so the touch test can compare with the
 		// previous frame.
 		for(n=0;n<=3;n++){
			touch_xo[n] = touch_x[n];
			touch_yo[n] = touch_y[n];
		}
			
		for(n=0;n<=3;n++){
			touch_x[n] = -1000;
			touch_y[n] = -1000;
		}
		 
			// Touch positions go into slots by touch order i; finger ids are folded into 0 to 3
			// only for touchPhase and tapCount.
			for (int i = 0; i < Input.touchCount; i++) {
         			// Get the first touch
        			touch = iPhoneInput.GetTouch(i);
        		 	
        		 	// get the finger ID between 0 - 4
        		 	int FingerId = touch.fingerId;
        		 
        		  	// For example, finger id 6 becomes 2.
        		  	if(FingerId >= 4)
        		 	{
         				FingerId %= 4;
        		 	}	
        		 
        		 	// save the touch phase
                   	touchPhase[FingerId] = touch.phase; 
                 	// save the tap count
                 	tapCount[FingerId] = touch.tapCount; 
        	
				
        	 		touch_x[i] = touch.position.x;
        			touch_y[i] = touch.position.y;
				
				
        		 	tocco_fase[i] = ((int)touch.phase);
   
 		}
		
		 
			
		 
		// The mouse stands in for touch 0 when neither platform flag is set.
		if(android_attivo + ios_attivo == 0){
			//simulatore iphone
			//click
  
			 	 
			 
			if(Input.GetMouseButton(0) || Input.GetMouseButton(1)){
				for(n=0;n<=0;n++){
	 				touch_x[n] = xm;
					touch_y[n] = ym;
					touch_rx[n] = touch_x[n];
	 				touch_ry[n] = touch_y[n];
					
				}
   			}
			
			 
		}
		
		if(android_attivo + ios_attivo == 0){
			
			
			
			// Mouse version of the click: clear the one-frame flag, count held frames, and fire on
			// release.
			if(Input.GetMouseButton(0) == false && click_eseguito == 1){
				click_eseguito = 0;
				aumenta_click = 0;
			}
			 
			if(Input.GetMouseButton(0)){
				aumenta_click++;
			}
			if(aumenta_click > 0 && Input.GetMouseButton(0) == false){
			 
				click_eseguito = 1;
				aumenta_click = 0;
				
				spostamento_eseguito = 0;
			}
			 
		}
		
		// Touch version: a touch held this frame and the last, with no second touch, is counted
		// and its position stored in touch_rx; once touch 0 is gone with a count above zero,
		// click_eseguito is set for one frame.
		if(android_attivo + ios_attivo == 1){
			if(touch_x[0] < 0 && click_eseguito == 1){
				click_eseguito = 0;
				aumenta_click = 0;
			}
			
			 
			// Because touch_yo is required, a touch seen in only one frame never counts.
			if(touch_y[0] > 0 && touch_yo[0] > 0 && touch_y[1] < 0){
				aumenta_click++;
				touch_rx[0] = touch_x[0];
	 			touch_ry[0] = touch_y[0];
			}
			
			if(aumenta_click > 0 && touch_x[0] < 0){
			 
				click_eseguito = 1;
				aumenta_click = 0;
				
				spostamento_eseguito = 0;
			}
			
		}	
		
		// Vertical drag delta: a tenth of the movement since the last frame, and zero without a
		// touch held over both frames.
		diff_y = 0;
		//se è nell display e il touch è iniziato nel display esegui lo scroll
		if(touch_y[0] > 0 && touch_yo[0] > 0 && touch_y[0]-touch_yo[0]!=0){
			diff_y = (touch_y[0]-touch_yo[0])*0.1f; 
		}
	  
 		
	}
	 //avvio pulsanti extra
 	public virtual void  verifica_click (int n) {
	
		// Uses posx, posy, v_int and v_float as play_object set them for the current layer.
		posz = 0;		
		
		if(pulsante_click[n] == 1){
			// Maps mesh units to pixels around the screen centre: with width 768 and height 1024,
			// a corner x of -10 gives 384 - 100 = 284.
			pos_x_click0[n] = risoluzione_x*0.5f + ((posx+(vertex[v_int+0])))*(v_float);
			pos_y_click0[n] = risoluzione_y*0.5f + ((posy+(vertex[v_int+4])))*(v_float);
			
			pos_x_click1[n] = risoluzione_x*0.5f + ((posx+(vertex[v_int+1])))*(v_float);
			// The rectangle takes x from corners 0 and 1 and y from corners 0 and 2.
			pos_y_click1[n] = risoluzione_y*0.5f + ((posy+(vertex[v_int+6])))*(v_float);
			
			xx = (pos_x_click0[n]+pos_x_click1[n])*0.5f;
			yy = (pos_y_click0[n]+pos_y_click1[n])*0.5f;
			
			centro_gui_x[n] = (pos_x_click0[n]+pos_x_click1[n])*0.5f;
			centro_gui_y[n] = (pos_y_click0[n]+pos_y_click1[n])*0.5f;
			
			// The same corners scaled by molt_scala instead of mapped to pixels.
			pos_vx_click0[n] = ((posx+(vertex[v_int+0])))*molt_scala;
			pos_vx_click1[n] = ((posx+(vertex[v_int+1])))*molt_scala;
			
			pos_vy_click0[n] = ((posy+(vertex[v_int+4])))*molt_scala;
			pos_vy_click1[n] = ((posy+(vertex[v_int+6])))*molt_scala;
				 
 			
			//touch_x[0] sarebbe il mio touch del mouse o dell'iphone
			//controllo se il click è avvenuto nella posizione corretta
			if(Mathf.Abs(touch_x[0]-xx) < (Mathf.Abs(pos_x_click0[n]-pos_x_click1[n]))*0.5f){
				if(Mathf.Abs(touch_y[0]-yy) < (Mathf.Abs(pos_y_click0[n]-pos_y_click1[n]))*0.5f){
					 
					// pulsante_dx is 1 after resetta_click, so a button under touch 0 moves its
					// corners by 0.5 units.
					dxx = 0.5f*pulsante_dx[n];
					dyy = 0.5f*pulsante_dx[n];
					 
					 
				}
			}
  	 
		 
		}
		
		
		
		
	 
 	}
	 
 	/// <summary>
 	/// Runs every frame from gestione_click_pulsanti for indices 0 to 890: it disables buttons,
 	/// counts down the click countdowns and resets the size factor.
 	/// </summary>
 	public virtual void  resetta_click () {
		 
 		for(n=0;n<=890;n++){
			 pulsante_click[n] = 0;
 			pulsante_click2[n] = pulsante_click2[n]-1;
				
			pulsante_dx[n] = 1;
		}
    }
	
	public virtual void  gestione_click_pulsanti () {
 	
		resetta_click();
		// Only index 1, which is layer 1 of slot 0, takes clicks.
		pulsante_click[1]= 1;	
		for (int i = 0; i <= 1; i++) {
			// Only the stored release position is tested, and only when it lies inside the screen
			// width.
			if(touch_rx[i] > 0 && touch_rx[i] < risoluzione_x){
					
				// Scans indices 0 to 102 against the rectangles verifica_click recorded this
				// frame.
				for(n=0;n<=102;n++){
					if(pulsante_click[n] == 1){
						
 						xx = (pos_x_click0[n]+pos_x_click1[n])*0.5f;
						yy = (pos_y_click0[n]+pos_y_click1[n])*0.5f;
						
						v_float = Mathf.Abs(pos_x_click0[n]-pos_x_click1[n]);
						v_float2 = Mathf.Abs(pos_y_click0[n]-pos_y_click1[n]);
						
						if(Mathf.Abs(touch_rx[i]-xx) < v_float*0.5f){
							if(Mathf.Abs(touch_ry[i]-yy) < v_float2*0.5f){
								
								 
								// Position alone does nothing here; the press counts only on the
								// single frame when click_eseguito is 1.
								if(click_eseguito == 1){
									
									print("qua  "+n);
									// Starts the countdown that controllo_click reads, and swaps
									// which layer is moved aside.
									pulsante_click2[n] = 5;
									attesa_caricamento = 1;
									
									effetti[2].Play();
									effetti[2].volume = 1;
								}
								 
								
								
							}	
						}
						
					}
				}
				
						
			}
			 
		}
		
		
		
		
		 
	}
 
	
	//metodi di uso generico
	 
	public virtual void  suona_effetto (int num) {//riguarda il singolo suono degli effetti
		
		// Entry num must already hold an AudioSource.
		effetto_source[num].Play();
		effetto_source[num].volume = 1.0f; 
		 
	}
	
	public virtual void  carica_iphone () {
	
	}
	
	public virtual void  salva_iphone () {
		
	}
	
	/// <summary>
	/// Allocates every array. Awake calls it, so the arrays exist before Start uses them.
	/// </summary>
	public virtual void Main () {
		tocco_fase = new int[10];
		touchPhase = new iPhoneTouchPhase[5];
		tapCount = new int[5];
		touch_x = new float[15];
		touch_y = new float[15];
		touch_rx = new float[15];
		touch_ry = new float[15];
		touch_xo = new float[15];
		touch_yo = new float[15];
		// 17 animation slots; max_vertex matches the 19-float record laid out in vertex.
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
		// The button arrays are larger than the highest indices used here: 890 in resetta_click
		// and 102 in gestione_click_pulsanti.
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
		effetto_source = new AudioSource[140];
		v_linea = new string[500];
		str = new string[1000];
		effetti = new AudioSource[30];
	}
   	
  	 
}
