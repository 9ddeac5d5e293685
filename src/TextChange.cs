/*
 * Writes a number or string sent to NumberHere or NameHere onto a tk2d text mesh, prefixed with
 * otherStuff when hasOther is set, and commits the change.
 */
using UnityEngine;

public class TextChange : MonoBehaviour {

	
	public tk2dTextMesh texxy;
	
	public bool hasOther = false;
	
	public string otherStuff = "$";
	
	// Use this for initialization
	void Start () {
		
		texxy = GetComponent<tk2dTextMesh>();
		
	}
	
	void NumberHere(float theValue){	
		if(!hasOther){
		texxy.text = theValue.ToString();
		}else{
		texxy.text = otherStuff + theValue.ToString();	
		}
		texxy.Commit();
	
	}
	
	void NameHere(string theValue){
		
		if(!hasOther){
		texxy.text = theValue;
		}else{
		texxy.text = otherStuff + theValue;	
		}
		texxy.Commit();
	
	}

}
