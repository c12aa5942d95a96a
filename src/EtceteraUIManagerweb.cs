/*
 * Each GUI pass reads the "sito_web_esterno" PlayerPrefs flag: 1 opens an Android inline web view
 * at the stored link and corner values, and 2 closes it. "aperto_web" then records whether the
 * view is open.
 */
using UnityEngine;
using Prime31;


public class EtceteraUIManagerweb : MonoBehaviourGUI
{
	int _fiveSecondNotificationId, _tenSecondNotificationId;
	int x0, x1, y0, y1;
	string link_pagina;
	void OnGUI()
	{
		int vai_su_sito = PlayerPrefs.GetInt("sito_web_esterno");
		if(vai_su_sito==1){
			// Resetting the flag before acting makes each request run once, not on every GUI pass.
			PlayerPrefs.SetInt("sito_web_esterno",0);
			link_pagina = PlayerPrefs.GetString("sito_web_esterno_link");

			x0 = PlayerPrefs.GetInt("sito_web_x0");
			y0 = PlayerPrefs.GetInt("sito_web_y0");
			x1 = PlayerPrefs.GetInt("sito_web_x1");
			y1 = PlayerPrefs.GetInt("sito_web_y1");

			EtceteraAndroid.inlineWebViewShow( link_pagina, x0,y0, x1,y1  );
			PlayerPrefs.SetInt("aperto_web",1);
		}
		if(vai_su_sito==2){
			PlayerPrefs.SetInt("sito_web_esterno",0);

			EtceteraAndroid.inlineWebViewClose();
			PlayerPrefs.SetInt("aperto_web",0);
		}
	}
}
