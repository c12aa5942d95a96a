/*
 * Each frame this reads the shared "trovato" code from PlayerPrefs and cross-fades two scene
 * objects. When the code matches a handled value, it resets the code to 0 and changes scene. Codes
 * 2–5 and 20 store an external link and a view rectangle before loading "web". Codes 6–9 store a
 * "sequenza" index from 0 to 3 before loading "sfoglia_semplice".
 */
using UnityEngine;

public class trovato2 :MonoBehaviour {

	int trovato;
	GameObject[] dissolvenza = new GameObject[10];
	int tempodissolvenza;
	float valore_diss;
	float densityDpi;
	int v_int;
	// Use this for initialization
	
	public void Start() {
		// Only the first two of the ten array slots are filled and used.
		dissolvenza[0] = GameObject.Find("dissolvenza0");
		dissolvenza[1] = GameObject.Find("dissolvenza1");
		densityDpi = PlayerPrefs.GetFloat("densityDpi");
	}
	
	// Update is called once per frame
	public void Update() {
		
		trovato = PlayerPrefs.GetInt("trovato");

			// The counter starts at 0, falls to -251, then wraps to 250. The alpha rises 0.01 per
			// frame while the counter is negative and falls while it is not, clamped to [0,1].
			tempodissolvenza--;
			
			if (tempodissolvenza < -250) tempodissolvenza = 250;
			
			if (tempodissolvenza < 0) valore_diss += 0.01f; else valore_diss -= 0.01f;
			
			if (valore_diss < 0) valore_diss = 0;
			
			if (valore_diss > 1) valore_diss = 1;
			
			dissolvenza[0].renderer.material.color=new Color(1,1,1,valore_diss);
			
			// The alpha is complementary, so one object fades in as the other fades out.
			dissolvenza[1].renderer.material.color=new Color(1,1,1,1-valore_diss);

		if(trovato==1){}
		// The code is reset before the scene loads so the next frame's read does not act on it
		// again.
		if(trovato==3){PlayerPrefs.SetInt("trovato", 0);
		PlayerPrefs.SetInt("sito_web_esterno", 1);
		PlayerPrefs.SetString("sito_web_esterno_link", "http://www.heroine-site.example/interactive");
		centratura_web();
		Application.LoadLevel("web");}
		if(trovato==2){PlayerPrefs.SetInt("trovato", 0);
		PlayerPrefs.SetInt("sito_web_esterno", 1);
		PlayerPrefs.SetString("sito_web_esterno_link", "http://www.comic-site.example/interactive");
		centratura_web();
		Application.LoadLevel("web");}
		if(trovato==4){PlayerPrefs.SetInt("trovato", 0);
		PlayerPrefs.SetInt("sito_web_esterno", 1);
		PlayerPrefs.SetString("sito_web_esterno_link", "http://www.comic-site.example/laserie");
		centratura_web();
		Application.LoadLevel("web");}
		if(trovato==5){PlayerPrefs.SetInt("trovato", 0);
		PlayerPrefs.SetInt("sito_web_esterno", 1);
		PlayerPrefs.SetString("sito_web_esterno_link", "http://www.comic-site.example/radiorai2");
		
		centratura_web();
		Application.LoadLevel("web");}
		if(trovato==20){PlayerPrefs.SetInt("trovato", 0);
		PlayerPrefs.SetInt("sito_web_esterno", 1);
		PlayerPrefs.SetString("sito_web_esterno_link", "http://www.comic-site.example/wow");
		centratura_web();
		Application.LoadLevel("web");
		}
		if(trovato==6){	PlayerPrefs.SetInt("trovato", 0);
			PlayerPrefs.SetInt("sequenza", 0);
			Application.LoadLevel("sfoglia_semplice");}	
			
		if(trovato==7){	PlayerPrefs.SetInt("trovato", 0);
			PlayerPrefs.SetInt("sequenza", 1);
			Application.LoadLevel("sfoglia_semplice");}	
		if(trovato==8){	PlayerPrefs.SetInt("trovato", 0);
			PlayerPrefs.SetInt("sequenza", 2);
			Application.LoadLevel("sfoglia_semplice");}	
		
		if(trovato==9){	PlayerPrefs.SetInt("trovato", 0);
			PlayerPrefs.SetInt("sequenza", 3);
			Application.LoadLevel("sfoglia_semplice");}	
	}


	public void centratura_web() {
		// k divides the screen size by a density factor. For example, at 320 dpi on a 1080×1920
		// screen, x1 = 540 and y1 = (int)(1632 / 2) = 816. Below 240 dpi, k stays 1.
		float k = 1;
		
		if (densityDpi >= 240 && densityDpi < 320) k = 1.5f;
		if (densityDpi >= 320 && densityDpi < 360) k = 2.0f;
		if (densityDpi >= 360) k = 3.0f;

		v_int = 0 ;
		PlayerPrefs.SetInt("sito_web_x0", v_int);

		v_int = (int)(System.Math.Abs(Screen.width) / k) ;
		PlayerPrefs.SetInt("sito_web_x1", v_int);

		v_int = 0 ;
		PlayerPrefs.SetInt("sito_web_y0", v_int);

		v_int = (int)(System.Math.Abs((Screen.height) * 0.85f) / k) ;
		PlayerPrefs.SetInt("sito_web_y1", v_int);
}

}
