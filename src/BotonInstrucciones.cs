/*
 * Steps through instruction pages, one per click. The counter i keeps one indicator from
 * arrayIndicar and one panel from arrayPanel shown, and preview images in arrayImagenesPrev are
 * swapped at set steps.
 */
using UnityEngine;
using UnityEngine.UI;


public class BotonInstrucciones : MonoBehaviour {

private int i;


public GameObject[] arrayIndicar;
public GameObject[] arrayPanel;
public GameObject[] arrayImagenesPrev;

public GameObject panelInstrucciones;
public GameObject panelBotones;
public RawImage panelLogo;

public GameObject activaPubli;


public void Start () {
	i = 0;
}

public void OnClick(){
	if (i < 12) {
	arrayIndicar[i].SetActive(false);
	arrayPanel[i].SetActive(false);
	}
	i++;
	if (i < 12) {
	arrayIndicar[i].SetActive(true);
	arrayPanel[i].SetActive(true);
	}
	print (i);
	if (i == 5){
	arrayImagenesPrev[0].SetActive(false);
	arrayImagenesPrev[1].SetActive(true);
	
	} else if (i == 8){
	arrayImagenesPrev[1].SetActive(false);
	arrayImagenesPrev[2].SetActive(true);
	
	} else if (i == 12){
	arrayImagenesPrev[2].SetActive(false);
	arrayImagenesPrev[3].SetActive(true);
	
	} else if (i == 13){
	// At i == 12 no page is shown and preview 3 appears. The next click makes i 13, which resets
	// to page 0 and preview 0, closes the instructions panel and brings back the logo, the buttons
	// and activaPubli.
	arrayImagenesPrev[3].SetActive(false);
	arrayImagenesPrev[0].SetActive(true);
	
	activaPubli.SetActive(true);
	
	i=0;
	arrayIndicar[0].SetActive(true);
	arrayPanel[0].SetActive(true);
	panelInstrucciones.SetActive(false);
	panelLogo.enabled = true;
	panelBotones.SetActive(true);
	
	
	}
}


}
