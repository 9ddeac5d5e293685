/*
 * Fades a tk2d text mesh's two colours by keeping copies of them in coloralpha and coloralpha2 and
 * stepping their alpha each frame. Start and Reset set the starting alpha to 1.1 or NegAlphaDelay;
 * FadeOut and FadeIn flip isFadeout, and Update stops stepping once alpha passes the bound for the
 * current direction.
 */
using UnityEngine;

public class FadeInTextCOPY : MonoBehaviour {

	private tk2dTextMesh textMesh;

	public bool isFadeout = false;
	
	public float FadeSpeed = .35f;

	Color coloralpha,coloralpha2;
	
	public float NegAlphaDelay = -1.6f;
	
	void Start () {
		GetMesh();
		coloralpha=textMesh.color;
		coloralpha2=textMesh.color2;
		if (isFadeout){
			coloralpha.a=1.1f;
			coloralpha2.a=1.1f;
			textMesh.color = coloralpha;
			textMesh.color2 = coloralpha2;
			
			textMesh.Commit();
	}else{
		coloralpha.a=NegAlphaDelay;
		coloralpha2.a=NegAlphaDelay;
		textMesh.color = coloralpha;
		textMesh.color2 = coloralpha2;
		
		textMesh.Commit();
		}
		
	}
	
	void GetMesh () {
	textMesh = GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(textMesh==null){
			GetMesh();	
		}
			if (isFadeout){
			
			// Only coloralpha's alpha is tested, so coloralpha2 simply moves by the same step;
			// fading out stops once alpha is at or below -0.1.
			if(coloralpha.a > -.1)	{
			
				coloralpha.a -= FadeSpeed * Time.deltaTime;
				coloralpha2.a -= FadeSpeed * Time.deltaTime;
				textMesh.color = coloralpha;
				textMesh.color2 = coloralpha2;
				
				textMesh.Commit();
				}
	}else{
			
			if(coloralpha.a < 1.1){
			coloralpha.a += FadeSpeed * Time.deltaTime;
			coloralpha2.a += FadeSpeed * Time.deltaTime;
			textMesh.color = coloralpha;
			textMesh.color2 = coloralpha2;
			
			textMesh.Commit();
				}
			}
	}

	void Reset (){
		
		if (isFadeout){
			coloralpha.a=1.1f;
			coloralpha2.a=1.1f;
			textMesh.color = coloralpha;
			textMesh.color2 = coloralpha2;
			
			textMesh.Commit();
	}else{
		coloralpha.a=NegAlphaDelay;
		coloralpha2.a=NegAlphaDelay;
		textMesh.color = coloralpha;
		textMesh.color2 = coloralpha2;
		
		textMesh.Commit();
		}
		
	}
	
	void FadeOut(){
		
		isFadeout = true;
		
	}
	
	void FadeIn(){
		
		isFadeout = false;
		
	}
}
