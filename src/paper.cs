using UnityEngine;

[System.Serializable]
public class Paper : MonoBehaviour
{
	public Texture2D popupTexture; //TEXTURA DO POPUP QUE O PLAYER ACHOU
	public float dist;
	private PaperPopup paperPopup;

	public void Start()
	{
		//GET POPUP OBJECT
		paperPopup = (PaperPopup)FindObjectOfType(typeof(PaperPopup));
		// Without an assigned texture the note's own material texture is used for the close-up.
		if(popupTexture == null) //INICIA A TEXTURA
			popupTexture = (Texture2D)renderer.material.mainTexture; //ASSINALA A TEXTURA NO QUAD DO POPUP
	}

	public void OnMouseDown()
	{
		//MOUSE CONDIÇÃO DO POP-UP
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width * 0.5f,
                                        				Screen.height * 0.5f, 0));
		RaycastHit hit;
		//SE FOR TOCADO PELO MOUSE MOSTRA A TEXTURA
		if ((Physics.Raycast(ray,out hit,dist))&&(hit.collider.gameObject.tag == "papel"))
        	{
        		paperPopup.Show(this);
        	}
	}
}
