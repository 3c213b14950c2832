using UnityEngine;

[System.Serializable]
public class PaperPopup : MonoBehaviour
{
	void Start()
	{
		Hide();
	}

	public void Hide()
	{
		guiTexture.enabled = false;
	}

	public void Show(Paper paper)
	{
		// While a note is already shown, clicks on other notes are ignored until the popup hides.
		if(!guiTexture.enabled) //ENABLE É ALGO COMO 'ACTIVE OU DESACTIVE'
		{
			Texture2D texture = paper.popupTexture;
			// The negative half sizes centre the image on the GUITexture's position at native
			// pixel size.
			Rect box = new Rect(-texture.width/2,-texture.height/2,
							    texture.width,texture.height);
			guiTexture.pixelInset = box;
			guiTexture.texture    = texture;
			guiTexture.enabled    = true;
		}
	}

	//PAPER SENDO SOLTADO PELO USER
	public void OnMouseUp()
	{
		Hide(); //O POPUP DESAPARECE
	}
}
