/*
 * Displays a label and amount on a tk2d text mesh; nameStr takes effect at the next floater call,
 * and boombaby sends money on via boomAnim, then hides itself.
 */
using UnityEngine;

public class ExtraPointsTxt : MonoBehaviour{
	
	
	public tk2dTextMesh texxy;
	public string txtName = "So much $";
	public float money = 10;
	// Use this for initialization
	void Start () {
		texxy = GetComponent<tk2dTextMesh>();
	}
	
	void nameStr(string theValue){
		
		txtName = theValue;	
	}
	
	void floater(float theValue){
		money = theValue;
		texxy.text = txtName + theValue.ToString();
		texxy.Commit();
		}
	
	
	void boombaby (GameObject totaltipman) {
		totaltipman.SendMessage("boomAnim",money);
		this.gameObject.SetActive(false);
	}
	
}
