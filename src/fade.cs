using UnityEngine;
using System.Collections;

[System.Serializable]
public enum Fade{In, Out}

[System.Serializable]
public class fade : MonoBehaviour {

	public GUITexture guiObject; //TEXTURA DO NOME DA EQUIPE DIZENDO "APRESENTA"
	/// <summary>
	/// Seconds for each fade; the whole intro takes twice this plus the fixed two second hold
	/// before the next level loads.
	/// </summary>
	public float fadeTime =  1.0f; //DELAY DA IMAGEM

	//INICIA O CODIGO
	public IEnumerator Start() {
		//INICIAR TEXTURA DOIS
		yield return StartCoroutine(FadeGUITexture(guiObject, fadeTime, Fade.In));
    		//APOS DOIS SEGUNDOS FAZ A TEXTURA DESAPARECER
		yield return new WaitForSeconds(2.0f);
		//TEXTURA DESAPARECE
		yield return StartCoroutine(FadeGUITexture(guiObject, fadeTime, Fade.Out));
		//PASSA PARA PROXIMA FASE
    		 Application.LoadLevel(Application.loadedLevel + 1);
	}

	public IEnumerator FadeGUITexture (GUITexture guiObject, float timer, Fade fadeType)
	{
		//START AND END BASED ON WHETHER FADING IN OR OUT
		float start = (fadeType == Fade.In) ? 0 : 1.0f;
		float end = (fadeType == Fade.In) ? 1.0f : 0;
		float i = 0.0f;
		float step = 1.0f/timer;
		//STEP ACCUMULATES DELTA TIME - DELTA TIME IS THE TIME SINCE LAST FRAME
		while(i < 1.0f) {
			// With fadeTime 1.0 and 60 frames per second, i grows by about 0.0167 per frame, so
			// the fade lasts about one second; fadeTime 0 makes step infinite and ends in one
			// frame.
			i += step * Time.deltaTime;
			//INCREMENTAL INTERPOLATIONS ENABLE CHANGE TO BE ANIMATED OVER DURATION
			float a = Mathf.Lerp(start,end,i) * 0.5f;
			Color col = guiObject.color;
			col.a = a;
			guiObject.color = col;
			yield return null;
		}
		//FIM DO FADE
	}
}
