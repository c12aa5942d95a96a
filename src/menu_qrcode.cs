/*
 * Plays a frame-animated quad mesh from a text table and turns a release over one quad into a
 * scene change. Start reads the resource "menu/back" into the flat vertex array, instantiates a
 * quad prefab and builds its mesh. Each Update refreshes the screen size, samples touches in
 * click_mouse and rewrites the mesh in play_object, which calls verifica_click per quad to store
 * that quad's screen rectangle. gestione_click_pulsanti then hit-tests the release, and
 * controllo_click may load "menu". These steps pass data only through shared fields such as v_int,
 * posx, v_float and the touch and button arrays, so their order matters.
 */
using System;

using UnityEngine;

[System.Serializable]
public class menu_qrcode : MonoBehaviour
{
	 iPhoneTouch touch;
	 int tocchi=0;
	 int[] tocco_fase=new int[10];
	 iPhoneTouchPhase[] touchPhase=new iPhoneTouchPhase[5];
	 int[] tapCount=new int[5];
	 /// <summary>
	 /// Screen position of each current touch, indexed by touch order rather than finger id. The
	 /// value -1000 marks a slot with no touch this frame, and the negative checks in click_mouse
	 /// rely on it.
	 /// </summary>
	 float[] touch_x=new float[15];
	 float[] touch_y=new float[15];
	 /// <summary>
	 /// Last position seen while touch 0 was held. It is kept after the finger lifts, so the hit
	 /// test on the release frame still has a point.
	 /// </summary>
	 float[] touch_rx=new float[15];
	 float[] touch_ry=new float[15];
	 /// <summary>
	 /// Copy of touch_x and touch_y from the previous frame, used to require a touch that lasts two
	 /// frames.
	 /// </summary>
	 float[] touch_xo=new float[15];
	 float[] touch_yo=new float[15];
	 
	 //scenari_
	 int max_objects=17;
	 /// <summary>
	 /// Number of floats in one quad record. Fields 0–3 are the corner x values and 4–7 the corner
	 /// y values. Field 8 is alpha, 9–11 are RGB and 12–15 are u0, u1, v0 and v1. Field 16 is an
	 /// offset distance and field 17 picks its axis and scales spostamento_sx.
	 /// </summary>
	 int max_vertex=19;
	 int[] max_frames_import;
	 /// <summary>
	 /// Index in vertex where each object's block begins. It is filled by read_data_pre_anim and
	 /// added by read_anim and play_object.
	 /// </summary>
	 int[] partenza_array_anim;
	 int dimensione_array_anim=0;
	 GameObject[] object_animate;
	 int[] numero_objects;
	 float[] frames_anim;
	 /// <summary>
	 /// One flat float table holding every frame of every quad for every loaded object.
	 /// </summary>
	 float[] vertex;
	 float[] pos_object_x;
	 float[] pos_object_y;
	 float c_red;
	 float c_green;
	 float c_blu;
	 float alpha;
	 
	 //file
	 string level_s;
	 string level_s0;
	 string level_s1;
	 string level_s2;
	 string level_s3;
	 string level_s4;
	 TextAsset asset;
	 
	 //anim
	 int[] anim_mode;
	 int[] anim_numero;
	 int[] anim_mode_start;
	 int[] anim_mode_finish;
	 int[] anim_layers_start;
	 int[] anim_layers_finish;
	 float[] anim_mode_velocity;
	
	float posx;
	float posy;
	float posz;
	System.IO.StreamWriter sw;
	System.IO.StreamReader sr;
	int numero;
	int max_vert;
	int frames;
	int tipo_export;

	int max_layers;
	

	int k;
	int ff;
	float rif_u0;
	float rif_u1;
	float rif_v0;
	float rif_v1;
	int xm;
	int ym;
	int xmo;
	int ymo;
	
	/// <summary>
	/// Scale factor for the press enlargement. resetta_click sets it to 1 each frame, so a pressed
	/// quad grows by 0.5 units per side.
	/// </summary>
	float[] pulsante_dx=new float[2000];
	/// <summary>
	/// Per-index flag marking a quad as clickable this frame. It is cleared and set again in
	/// gestione_click_pulsanti every frame.
	/// </summary>
	int[] pulsante_click=new int[2000];
	int[] pulsante_click_suono=new int[2000];
	/// <summary>
	/// Countdown set to 2 on a hit and decremented once per frame by resetta_click. controllo_click
	/// acts when it reaches 1, which is the frame after the hit.
	/// </summary>
	int[] pulsante_click2=new int[2640];
	float[] pos_x_click0=new float[2600];
	float[] pos_y_click0=new float[2600];
	float[] pos_x_click1=new float[2600];
	float[] pos_y_click1=new float[2600];
	float[] centro_gui_x=new float[2600];
	float[] centro_gui_y=new float[2600];
	float[] pos_vx_click0=new float[630];
	float[] pos_vy_click0=new float[630];
	float[] pos_vx_click1=new float[630];
	float[] pos_vy_click1=new float[630];
	float risoluzione_x;
	float risoluzione_y;
	float rapporto_risoluzione;
	float spostamento_sx;
	
	float posz2;
	
	float molt_scala;
	
	int ios_attivo;
	int android_attivo;
	
	float dxx;
	float dyy;
	float diff_x;
	float diff_y;
	int v_int;
	int v_int2;
	int v_int3;
	int v_int4;
	int v_int5;
	float v_float;
	float v_float2;
	float v_float3;
	float v_float4;
	float v_float5;
	float xx;
	float yy;
	float zz;
	float xx2;
	float yy2;
	float zz2;
	float xx1;
	float zz1;
	float xx3;
	float zz3;
	float xx4;
	float zz4;
	int num;
	float rad;
	float divisore;
	int n;
	
	int fase_menu=0;
	float annulla_scoll;
	float distanza_tra_touch=0;
	float old_distanza_tra_touch;
	/// <summary>
	/// Equals 1 for exactly one frame, the one where a press ends. The following frame clears it
	/// again.
	/// </summary>
	int click_eseguito=0;
	int aumenta_click=0;
	int spostamento_eseguito=0;
	
	AudioSource[] effetto_source=new AudioSource[140];
	string[] v_linea=new string[500];
	
	string post_link;
	string[] str=new string[1000];
	int attivo_ingresso;
	/// <summary>
	/// 0 before a hit and 1 after. play_object uses it to choose which of quads 0 and 1 is pushed
	/// 500 units aside.
	/// </summary>
	int attesa_caricamento=0;
	
	public menu_qrcode(){
		// The arrays are sized here because a C# field initializer cannot read the instance field
		// max_objects.
		max_frames_import=new int[max_objects];
		partenza_array_anim=new int[max_objects];
		object_animate=new GameObject[max_objects];
		numero_objects=new int[max_objects];
		frames_anim=new float[max_objects];
		pos_object_x=new float[max_objects];
		pos_object_y=new float[max_objects];
		anim_mode=new int[max_objects];
		anim_numero=new int[max_objects];
		anim_mode_start=new int[max_objects];
		anim_mode_finish=new int[max_objects];
		anim_layers_start=new int[max_objects];
		anim_layers_finish=new int[max_objects];
		anim_mode_velocity=new float[max_objects];
	}
     //=============================================================================================================================
     public virtual void  read_data_umotion (){
		
		// Each call sizes the array anew from 0, so a reload reuses the same offsets.
		dimensione_array_anim=0;
		// This header-only pass sums the size of every block, so vertex can be allocated before
		// read_anim writes into it.
		read_data_pre_anim(0,"menu/back");
		vertex=new float[dimensione_array_anim];
		read_anim(0,"menu/back");
		
	 }
     //=============================================================================================================================
	
	public virtual void  Start (){
		// Keeps the display from dimming while the menu animates.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		android_attivo=0;
		ios_attivo=0;
		
		
		 read_data_umotion();
		 
			// The instance must exist before create_static_object, which reads its MeshFilter.
			// That mesh must in turn be built before play_object, which sizes its arrays from
			// mesh.vertices.
			object_animate[0]=(GameObject)Instantiate(Resources.Load("rif_vari/quad3", typeof(GameObject)));
			
			create_static_object(0);
			// Type 0 holds on the last frame instead of looping. play_anim limits the finish frame
			// of 10 to the frames actually imported.
			play_anim(0,//int num,
						0,//int tipo,
						100,//int number,
						0,//int start_layers,
						7,//int finish_layers,
						0,//int start,
						10,//int finish,
						1//float anim_speed
						);
			object_animate[0].name="back";
			object_animate[0].transform.parent=transform;
			object_animate[0].transform.localPosition=new Vector3(0,0,2);
			object_animate[0].transform.localEulerAngles=new Vector3(0,0,0);
			object_animate[0].renderer.sharedMaterial=(Material)Resources.Load("menu/Materials/back", typeof(Material));
		
		
		
		for(n=0; n<=2; n++){}
		
	}
     //=============================================================================================================================
	
     public virtual void  OnGUI (){
		
		GUI.color=new Color(1,1,1);
	}
     //=============================================================================================================================
	
     public virtual void  Update (){
		
		// Holding the "a" key re-reads the data file every frame.
		if(Input.GetKey("a")){
		read_data_umotion();
		}
		// This is set before play_object, which uses it both for the object's scale and for the
		// click rectangles built in verifica_click.
		molt_scala=1.95f;
		controllo_risoluzione();
		
	
		
		click_mouse();
		
		
		
			object_animate[0].renderer.enabled=true;
			play_object(0);
			object_animate[0].transform.localScale=new Vector3(molt_scala,molt_scala,molt_scala);
		
		
		
	
		gestione_click_pulsanti();
		
		controllo_click();
		escape();
	}
     //=============================================================================================================================
	
     public virtual void  escape (){
		if(Input.GetKeyDown("escape")){
			
		}
	}
     //=============================================================================================================================
	
     public virtual void  controllo_click (){
		
		// The value is 2 on the frame of the hit and 1 on the next, so the scene loads one frame
		// after the release.
		if(pulsante_click2[1]==1){
			PlayerPrefs.SetInt("fase_menu",12);
			Application.LoadLevel("menu");
		}
		
	}
     //=============================================================================================================================
	
     public virtual void  controllo_risoluzione (){
		
		risoluzione_x=Screen.width;
		risoluzione_y=Screen.height;
		
		// Portrait screens get a horizontal shift. At 720×1280, (0.5625 − 0.75) × −50 = 9.375, and
		// at 768×1024 the shift is 0. Landscape screens always use 0.
		if(risoluzione_y>risoluzione_x){
			xx=risoluzione_x;
			spostamento_sx=(risoluzione_x/risoluzione_y-0.75f)*-50;
		}else spostamento_sx=0;
		
		
		ios_attivo=0;
		android_attivo=0;
		
		
		
		
		// In Update this runs just before click_mouse, so click_mouse always sees ios_attivo +
		// android_attivo == 1 and takes its touch branch.
		android_attivo=1;
		
		
		
	}
     //=============================================================================================================================
	
     public virtual void  play_anim (int num,
		int tipo,
		int number, //numero frames
		int start_layers,//iniziale layer
		int finish_layers,//finale layer
		int start,//iniziale anim
		int finish,
		float anim_speed
		){
		anim_numero[num]=-5;
		
		
		anim_mode[num]=tipo;
		anim_mode_start[num]=start;
		anim_mode_finish[num]=finish;
		anim_mode_velocity[num]=anim_speed;
		anim_layers_start[num]=start_layers;
		anim_layers_finish[num]=finish_layers;
		
		// Limits both ends to the last imported frame. With 8 imported frames, a finish of 10
		// becomes 8.
		if(anim_mode_start[num]>=max_frames_import[num]) anim_mode_start[num]=max_frames_import[num];
		if(anim_mode_finish[num]>=max_frames_import[num]) anim_mode_finish[num]=max_frames_import[num];
		
		// The frame counter starts from the unclamped start value.
		frames_anim[num]=start;
		
	}
     //=============================================================================================================================
	
     public virtual void  read_data_pre_anim (  int num,   string path2  ){
		
		
		asset=(TextAsset) Resources.Load(path2, typeof(TextAsset));
		
		
		divisore=100000;
		
		// The whole text asset is read line by line from its bytes, one number per line.
		sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
		
		level_s=sr.ReadLine();
		
		level_s=sr.ReadLine();
		level_s=sr.ReadLine();
		
		
		
		level_s=sr.ReadLine();
		max_frames_import[num]=int.Parse(level_s);
		
		level_s=sr.ReadLine();
		numero_objects[num]=int.Parse(level_s);
		
		
		partenza_array_anim[num]=dimensione_array_anim;
		// Both counts are last indices, so each is incremented by 1, and one extra frame is
		// reserved. For 10 frames and 3 objects the block is 4·19·11 + 4·19 = 912 floats.
		dimensione_array_anim+=(numero_objects[num]+1)*max_vertex*(max_frames_import[num]+1)+(numero_objects[num]+1)*max_vertex;
		
		sr.Close();
		
	}
     //=============================================================================================================================
	
     public virtual void  read_anim (  int num,   string path2  ){
		
		asset=(TextAsset) Resources.Load(path2, typeof(TextAsset));
		
		
		divisore=100000;
		
		sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));
		
		level_s=sr.ReadLine();
		
		level_s=sr.ReadLine();
		level_s=sr.ReadLine();
		
		level_s=sr.ReadLine();
		max_frames_import[num]=int.Parse(level_s);
		
		level_s=sr.ReadLine();
		numero_objects[num]=int.Parse(level_s);
		
		
		
		// A sixth header line is skipped before the records begin.
		level_s=sr.ReadLine();
		
		
		
		divisore=100000;
		
		
		
		
		ff=0;
		// Frames and objects both run inclusive of their last index. This matches the sizing in
		// read_data_pre_anim.
		while(ff<=max_frames_import[num]){
			n=0;
			while(n<=numero_objects[num]){
				// Records are stored frame-major. With 3 objects each frame holds 76 floats, so
				// frame 2, quad 1 starts at offset + 152 + 19 = offset + 171.
				v_int=max_vertex*n+max_vertex*(numero_objects[num]+1)*ff+partenza_array_anim[num];

			
			level_s=sr.ReadLine();
			vertex[v_int+0]=float.Parse(level_s)/divisore;
			level_s=sr.ReadLine();
			vertex[v_int+1]=float.Parse(level_s)/divisore;
			level_s=sr.ReadLine();
			vertex[v_int+2]=float.Parse(level_s)/divisore;
			level_s=sr.ReadLine();
			vertex[v_int+3]=float.Parse(level_s)/divisore;
				level_s=sr.ReadLine();
				// The y fields are divided by a negative divisor, so their sign flips when they
				// are stored.
				vertex[v_int+4]=float.Parse(level_s)/-divisore;
				level_s=sr.ReadLine();
				vertex[v_int+5]=float.Parse(level_s)/-divisore;
				level_s=sr.ReadLine();
				vertex[v_int+6]=float.Parse(level_s)/-divisore;
				level_s=sr.ReadLine();
				vertex[v_int+7]=float.Parse(level_s)/-divisore;
			level_s=sr.ReadLine();
			vertex[v_int+8]=float.Parse(level_s)/(divisore);
			
			level_s=sr.ReadLine();
			vertex[v_int+9]=float.Parse(level_s)/(divisore);
			level_s=sr.ReadLine();
			vertex[v_int+10]=float.Parse(level_s)/(divisore);
			level_s=sr.ReadLine();
			vertex[v_int+11]=float.Parse(level_s)/(divisore);
			
			level_s=sr.ReadLine();
			vertex[v_int+12]=float.Parse(level_s)/(divisore);
			
			level_s=sr.ReadLine();
			vertex[v_int+13]=float.Parse(level_s)/(divisore);
			level_s=sr.ReadLine();
			vertex[v_int+14]=float.Parse(level_s)/(divisore);
			level_s=sr.ReadLine();
			vertex[v_int+15]=float.Parse(level_s)/(divisore);
			
			level_s=sr.ReadLine();
			// Fields 16–18 are stored unscaled.
			vertex[v_int+16]=float.Parse(level_s);
			
			level_s=sr.ReadLine();
			vertex[v_int+17]=float.Parse(level_s);
			level_s=sr.ReadLine();
			vertex[v_int+18]=float.Parse(level_s);
			// Each record ends with one more line, which is read and discarded. A record therefore
			// takes 20 lines.
			level_s=sr.ReadLine();
			
			n++;}
			ff++;
		}
		
		
		// A trailing line after the last record is consumed.
		level_s=sr.ReadLine();
		
		sr.Close();
		
		
	}
     //=============================================================================================================================
	
     public virtual void  create_static_object (  int num  ){
		
		MeshFilter filtro= (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
		// Reading MeshFilter.mesh gives this object its own mesh instance, so edits do not alter
		// the shared asset.
		Mesh mesh= filtro.mesh;
		
			max_vert=(numero_objects[num]+1)*4;
		   
		   mesh.Clear();
		  
		   
		   Vector3[] vertices=new Vector3[max_vert];
		   Vector2[] UVs=new Vector2[max_vert];
		   int[] faces=new int[max_vert*3];
		   
		   
		   numero=0;
		   for(var n2=0; n2<=numero_objects[num]; n2++){
			// Uses the current value of the frames field, which is 0 at Start. The quad layout
			// therefore comes from frame 0.
			v_int=n2*max_vertex+(numero_objects[num]+1)*frames*max_vertex;
			
			vertices[0+numero*4]=new Vector3(
			posx+vertex[v_int+0],
			posy+vertex[v_int+0+4],
			0);
			
			
			vertices[1+numero*4]=new Vector3(
			posx+vertex[v_int+1],
			posy+vertex[v_int+1+4],
			0);
			
			vertices[2+numero*4]=new Vector3(
			posx+vertex[v_int+2],
			posy+vertex[v_int+2+4],
			0);
			
			vertices[3+numero*4]=new Vector3(
			posx+vertex[v_int+3],
			posy+vertex[v_int+3+4],
			0);
			
			rif_u0=(vertex[v_int+12]);
				rif_u1=(vertex[v_int+13]);
				rif_v0=(vertex[v_int+14]);
				rif_v1=(vertex[v_int+15]);
				
				
				// UV order matches the corners: 0 gets (u0,v0), 1 gets (u1,v0), 2 gets (u0,v1) and
				// 3 gets (u1,v1).
				UVs[0+numero*4]=new Vector2(rif_u0,rif_v0);
				UVs[1+numero*4]=new Vector2(rif_u1,rif_v0);
				UVs[2+numero*4]=new Vector2(rif_u0,rif_v1);
				UVs[3+numero*4]=new Vector2(rif_u1,rif_v1);
				
			
			// Two triangles per quad, (0,1,2) and (1,3,2), built from the four corners of that
			// quad.
			faces[0+numero*6]=0+numero*4;
						faces[1+numero*6]=1+numero*4;
						faces[2+numero*6]=2+numero*4;
						
						faces[3+numero*6]=1+numero*4;
						faces[4+numero*6]=3+numero*4;
						faces[5+numero*6]=2+numero*4;
			
			numero++;
		
	}
	
			mesh.vertices=vertices;
						mesh.uv=UVs;
						mesh.triangles=faces;
						mesh.RecalculateNormals();
	}
     //=============================================================================================================================
	
     public virtual void  play_object (  int num  ){
		
		MeshFilter filtro= (MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh= filtro.mesh;
		   Vector3[] vertices=mesh.vertices;
		   Vector3[] newVertices = new Vector3[vertices.Length];
		   Vector2[] newUVs = new Vector2[vertices.Length];
		   Color[] newColors=new Color[vertices.Length];
		   // Advances by the speed each call. With speed 1, finish 10 and type 0, the frame
		   // reaches 10 after ten Updates and stays there. Type 1 jumps back to the start frame.
		   frames_anim[num]+=anim_mode_velocity[num];
			
			if(frames_anim[num]>anim_mode_finish[num]){
				if(anim_mode[num]==1) frames_anim[num]=anim_mode_start[num];
				else frames_anim[num]=anim_mode_finish[num];
			}
		   
		   
		   // Object 0 follows its timer. Objects 1 and 2 instead take their frame from fase_menu:
		   // frame fase_menu−1 for object 1, and fase_menu−5 for object 2 from 5 onward.
		   if(num==0) frames=(int)frames_anim[num];
		   if(num==1){
				if(fase_menu==1)frames=0;
				if(fase_menu==2)frames=1;
				if(fase_menu==3)frames=2;
				if(fase_menu==4)frames=3;
				if(fase_menu==5)frames=4;
				if(fase_menu==6)frames=5;
				if(fase_menu==7)frames=6;
				if(fase_menu==8)frames=7;
				if(fase_menu==9)frames=8;
				if(fase_menu==10)frames=9;
				if(fase_menu==11)frames=10;
				if(fase_menu==12)frames=11;
				if(fase_menu==13)frames=12;
			}
		   if(num==2){
				frames=0;
				if(fase_menu==5)frames=0;
				if(fase_menu==6)frames=1;
				if(fase_menu==7)frames=2;
				if(fase_menu==8)frames=3;
				if(fase_menu==9)frames=4;
				if(fase_menu==10)frames=5;
				if(fase_menu==11)frames=6;
				if(fase_menu==12)frames=7;
			}
		   
		   
		   
		   numero=0;
		   
		   posz=0;
		   
		   // Pixels per table unit, used by verifica_click. A 768-pixel-tall screen gives 7.5.
		   v_float=risoluzione_y/102.4f;
		   
		   
		   
		   for(var n2=0; n2<=numero_objects[num]; n2++){
			v_int5=(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			v_int=n2*max_vertex+v_int5;
			
			dxx=0;
			dyy=0;
			
			
			float spostamento_qrcode_x=-vertex[v_int+17]*0.5f;
			
		   float v_r=vertex[v_int+17]*0.5f;
			   
			   posx=0;
			   posy=0;
			   float distanza=vertex[v_int+16];
			   
			   posx+=spostamento_sx*v_r;
			   // A field 17 of zero sends the distance to y, and any other value sends it to x.
			   if(spostamento_qrcode_x==0)posy+=distanza;
			   else posx+=distanza;
			   
			   alpha=vertex[v_int+8];
			   c_red=vertex[v_int+9];
			   c_green=vertex[v_int+10];
			   c_blu=vertex[v_int+11];
			   
			
			// Each object gets its own index range: object num uses n2 + 100·num. verifica_click
			// reads v_int, posx, posy and v_float as set just above, so it must run here.
			verifica_click(n2+num*100);
			// The 500-unit shift comes after verifica_click, so the hidden quad's hit rectangle is
			// still computed from its unshifted place.
			if(attesa_caricamento==0&&n2==0)posx+=500;
			if(attesa_caricamento==1&&n2==1)posx+=500;
			
			
			// dxx and dyy are zero unless verifica_click saw a press. In that case corners 0 and 2
			// move by −dxx and 1 and 3 by +dxx, while 0 and 1 rise and 2 and 3 drop by dyy.
			newVertices[0+numero*4]=new Vector3(
			posx+vertex[v_int+0]-dxx,
			posy+vertex[v_int+0+4]+dyy,
			posz
			);
			
			
			newVertices[1+numero*4]=new Vector3(
			posx+vertex[v_int+1]+dxx,
			posy+vertex[v_int+1+4]+dyy,
			posz
			);
			
			newVertices[2+numero*4]=new Vector3(
			posx+vertex[v_int+2]-dxx,
			posy+vertex[v_int+2+4]-dyy,
			posz
			);
			
			newVertices[3+numero*4]=new Vector3(
			posx+vertex[v_int+3]+dxx,
			posy+vertex[v_int+3+4]-dyy,
			posz
			);
			
				rif_u0=(vertex[v_int+12]);
				rif_u1=(vertex[v_int+13]);
				rif_v0=(vertex[v_int+14]);
				rif_v1=(vertex[v_int+15]);
				
				
				newColors[0+numero*4]=new Color(c_red,
				c_green,
				c_blu,
				alpha
				);
				
				newColors[1+numero*4]=new Color(c_red,
				c_green,
				c_blu,
				alpha
				);
				newColors[2+numero*4]=new Color(c_red,
				c_green,
				c_blu,
				alpha
				);
				newColors[3+numero*4]=new Color(c_red,
				c_green,
				c_blu,
				alpha
				);
				
				
				newUVs[0+numero*4]=new Vector2(rif_u0,rif_v0);
				newUVs[1+numero*4]=new Vector2(rif_u1,rif_v0);
				newUVs[2+numero*4]=new Vector2(rif_u0,rif_v1);
				newUVs[3+numero*4]=new Vector2(rif_u1,rif_v1);
				
			
			numero++;
		
	}
	
		   
		   mesh.vertices=newVertices;
		   
		   mesh.uv=newUVs;
		   // Only positions, UVs and colours are replaced. The triangles from create_static_object
		   // are kept.
		   mesh.colors=newColors;
	}
     //=============================================================================================================================
	
     public virtual void  click_mouse (){
		
				xm=(int) Input.mousePosition.x;
				ym=(int) Input.mousePosition.y;
				
					n=0;
					while(n<=3){
					// Saves this frame's starting values as the previous frame before every slot
					// is reset to the -1000 marker.
					touch_xo[n]=touch_x[n];
					touch_yo[n]=touch_y[n];
					n++;
					}
					n=0;
					while(n<=3){
					touch_x[n]=-1000;
					touch_y[n]=-1000;
					n++;
					}
					
					for(int j=0; j<Input.touchCount; j++){
					
					touch = iPhoneInput.GetTouch(j);
					int fingerID=touch.fingerId;
					// Finger ids above 3 are folded into 0–3 for the phase and tap arrays.
					// Positions still use the loop index j.
					if(fingerID>=4) fingerID%=4;
				
					touchPhase[fingerID]=touch.phase;
					tapCount[fingerID]=touch.tapCount;
					touch_x[j]=touch.position.x;
					touch_y[j]=touch.position.y;
					
					tocco_fase[j]=(int)touch.phase;
					
				}
				
				
				// The mouse branch runs only when neither platform flag is set. It feeds the mouse
				// into slot 0 while a button is held.
				if(ios_attivo+android_attivo==0){
					if(Input.GetMouseButton(0)||
					Input.GetMouseButton(1)){
					n=0;
					while(n<=0){
						touch_x[n]=xm;
						touch_y[n]=ym;
						touch_rx[n]=touch_x[n];
						touch_ry[n]=touch_y[n];
						n++;
						}
					}
				}
					
					if(ios_attivo+android_attivo==0){
					if(!Input.GetMouseButton(0)&&click_eseguito==1){
					click_eseguito=0;
					aumenta_click=0;
					}
					if(Input.GetMouseButton(0)) aumenta_click++;
				
						if(aumenta_click>0&&!Input.GetMouseButton(0)){
						click_eseguito=1;
						aumenta_click=0;
						
						spostamento_eseguito=0;
						}
				
					}
					
					if(ios_attivo+android_attivo==1){
					if(touch_x[0]<0&&click_eseguito==1){
					click_eseguito=0;
					aumenta_click=0;
					}
					// Counts frames in which a single touch has been down for two consecutive
					// frames, and records its position as the release point.
					if(touch_y[0]>0&&touch_yo[0]>0&&touch_y[1]<0)
					{	aumenta_click++;
					
					
					touch_rx[0]=touch_x[0];
						touch_ry[0]=touch_y[0];
					}
					
					
						// Finger lifted after a counted hold, so this frame is marked as a
						// completed click.
						if(aumenta_click>0&&touch_x[0]<0){
						click_eseguito=1;
						aumenta_click=0;
						spostamento_eseguito=0;
						}
				
					}
					
					diff_y=0;
					// Vertical movement of touch 0 between frames, scaled by 0.1. It stays 0 when
					// either frame had no touch.
					if(touch_y[0]>0&&touch_yo[0]>0&&touch_y[0]-touch_yo[0]!=0)diff_y=(touch_y[0]-touch_yo[0])*0.1f;
				
	}
     //=============================================================================================================================
	
     public virtual void  verifica_click ( int n  ){
		
		posz=0;
		// Only flagged indices get a rectangle. It spans corners 0 and 1 in x, and the y values of
		// corners 0 and 2.
		if(pulsante_click[n]==1){
			// Table units are mapped to pixels around the screen centre. At 1024×768, with v_float
			// 7.5, x from −10 to 10 gives 437 to 587, a centre of 512 and a half-width of 75.
			pos_x_click0[n]=risoluzione_x*0.5f+
			(posx+vertex[v_int+0])*v_float;
			
			pos_y_click0[n]=risoluzione_y*0.5f+
			(posy+vertex[v_int+0+4])*v_float;
			
			pos_x_click1[n]=risoluzione_x*0.5f+
			(posx+vertex[v_int+1])*v_float;
				
			pos_y_click1[n]=risoluzione_y*0.5f+
			(posy+vertex[v_int+0+6])*v_float;
			
			xx=(pos_x_click0[n]+pos_x_click1[n])*0.5f;
			yy=(pos_y_click0[n]+pos_y_click1[n])*0.5f;
			
			centro_gui_x[n]=(pos_x_click0[n]+pos_x_click1[n])*0.5f;
			centro_gui_y[n]=(pos_y_click0[n]+pos_y_click1[n])*0.5f;
			
			
			
			pos_vx_click0[n]=(posx+vertex[v_int+0])*molt_scala;
			pos_vx_click1[n]=(posx+vertex[v_int+1])*molt_scala;
			pos_vy_click0[n]=(posy+vertex[v_int+0+4])*molt_scala;
			pos_vy_click1[n]=(posy+vertex[v_int+0+6])*molt_scala;
			
			// Uses the current touch, so the enlargement appears only while the finger is down
			// over the quad.
			if(Mathf.Abs(touch_x[0]-xx)<Mathf.Abs(pos_x_click0[n]-pos_x_click1[n])*0.5f&&
			Mathf.Abs(touch_y[0]-yy)<Mathf.Abs(pos_y_click0[n]-pos_y_click1[n])*0.5f
			){
				
				dxx=0.5f*pulsante_dx[n];
				dyy=0.5f*pulsante_dx[n];
				
			}
			
		
		}
	}
     //=============================================================================================================================
	
     public virtual void  resetta_click (){
			
			n=0;
			// Clears indices 0–890 each frame. Every pulsante_click2 value there drops by 1, so a
			// hit marked 2 reaches 1 one frame later.
			while(n<=890){
				pulsante_click[n]=0;
				pulsante_click2[n]-=1;
				pulsante_dx[n]=1;
				n++;
			}
	}
     //=============================================================================================================================
	
     public virtual void  gestione_click_pulsanti (){
		
		resetta_click();
	
	// Index 1 is the only one flagged, so only quad 1 of object 0 can register a hit.
	pulsante_click[1]=1;
		
		
		ios_attivo=0;
		android_attivo=0;
		
		int v_d=2;
		
		if(ios_attivo+android_attivo>0)v_d=2;
		
		if(android_attivo==1)v_d=2;
		
			for(int k=0; k<=v_d-1; k++){
				
				// Checks the kept release points in slots 0 and 1. A slot is skipped when its x
				// lies off screen.
				if(touch_rx[k]>0&&touch_rx[k]<risoluzione_x)
					{
					
						n=0;
						while(n<=102){
							
							if(pulsante_click[n]==1){
							// Uses the rectangle stored by verifica_click during play_object
							// earlier in the same Update.
							xx=(pos_x_click0[n]+pos_x_click1[n])*0.5f;
							yy=(pos_y_click0[n]+pos_y_click1[n])*0.5f;
							v_float=Mathf.Abs(pos_x_click0[n]-pos_x_click1[n]);
							v_float2=Mathf.Abs(pos_y_click0[n]-pos_y_click1[n]);
							
							
							// A hit needs the release point inside the rectangle on the single
							// frame where click_eseguito is 1.
							if(Mathf.Abs(touch_rx[k]-xx)<v_float*0.5f&&
							Mathf.Abs(touch_ry[k]-yy)<v_float2*0.5f&&
							   click_eseguito==1
							   ){
								   Debug.Log("qua  "+n);
								   pulsante_click2[n]=2;
									   
									   attesa_caricamento=1;
							
							}
							   
						   }
							n++;
						}
					}
				
				}
		
		
	}
     //=============================================================================================================================
	
     public virtual void  suona_effetto (  int num  ){
		effetto_source[num].Play();
		effetto_source[num].volume=1;

	}
     //=============================================================================================================================
	
     public virtual void  carica_iphone (){
	}
     //=============================================================================================================================
	
     public virtual void  salva_iphone (){
	}
}
