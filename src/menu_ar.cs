/*
 * Returns to the "menu" scene when the lower-left corner is clicked or Escape is pressed. Both
 * paths first store 11 under the PlayerPrefs key "fase_menu", so the loaded scene can read it.
 * Update refreshes the screen size before the corner test, so the test follows resizes.
 */
using System;

using UnityEngine;
	
    [System.Serializable]
public class menu_ar : MonoBehaviour
{
	float risoluzione_x;
	float risoluzione_y;
	int xm;
	float ym;
	AudioSource[] effetti=new AudioSource[30];
	
	
	public void Start (){
		
		for(int k=0; k<=2; k++){
			// Instantiating the AudioSource component clones its whole prefab GameObject. Only
			// slots 0–2 of the 30-slot array are filled.
			effetti[k]=(AudioSource) Instantiate(((GameObject) Resources.Load("audio/effetto_"+k, typeof(GameObject))).GetComponent(typeof(AudioSource)));
			effetti[k].transform.parent=transform;
			effetti[k].transform.localPosition=new Vector3(0,0,0);
		}
		
	}
     //=============================================================================================================================
	
     public void  Update (){
		
		

		controllo_risoluzione();
		xm=(int) Input.mousePosition.x;
		ym=(int) Input.mousePosition.y;
		
		// Mouse y counts up from the bottom, so this is the lower-left corner. On a 1024×768
		// screen a click needs x ≤ 153.6 and y ≤ 76.8.
		if(!(xm>risoluzione_x*0.15f)&&!(ym>risoluzione_y*0.1f)&&Input.GetMouseButtonDown(0)){
			
			PlayerPrefs.SetInt("fase_menu",11);
			
			Application.LoadLevel("menu");
			
			effetti[2].Play();
			effetti[2].volume=1;
			
		}
		escape();
		
		
	}
     //=============================================================================================================================
	
     public virtual void  controllo_risoluzione (){
		risoluzione_x=Screen.width;
		risoluzione_y=Screen.height;
		
	}
     //=============================================================================================================================
	
     public virtual void  escape (){
		if(Input.GetKeyDown("escape")){
			
			PlayerPrefs.SetInt("fase_menu",11);
			
			Application.LoadLevel("menu");
		}
	}
}
