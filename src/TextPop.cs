/*
 * Pops a tk2d text in and out: while fading in, Update grows the scale toward 1.3 and raises
 * alpha; once alpha reaches 1 it switches to fading out, shrinking toward 1 at half the alpha
 * rate. PopLoop and Reset restart the cycle from NegAlphaDelay.
 */
using UnityEngine;

public class TextPop : MonoBehaviour {

	public tk2dTextMesh textMesh;

	public bool isFadeout = false;
	
	public float FadeSpeed = .35f;
	
	Color coloralpha,coloralpha2;
	
	public float NegAlphaDelay = -1.6f;

	void Start () {
		
		textMesh = GetComponent<tk2dTextMesh>();
		
		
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
	
	
	void PopLoop(){
		
		
		Reset();
		
		
		isFadeout=false;
		
	}
	
	void Update () {
	
		if (isFadeout){
			
			// Halved rate: with FadeSpeed 0.35, alpha falls about 0.175 per second, so from 1 it
			// needs about 5.7 seconds to reach 0.
			coloralpha.a -= FadeSpeed * Time.deltaTime/2;
			coloralpha2.a -= FadeSpeed * Time.deltaTime/2;
			
			transform.localScale = Vector3.Lerp(transform.localScale,Vector3.one,Time.deltaTime);
	
		textMesh.color = coloralpha;
		textMesh.color2 = coloralpha2;
		
		textMesh.Commit();
	}else{
	
	
	transform.localScale = Vector3.Lerp(transform.localScale,Vector3.one * 1.3f,Time.deltaTime);
	coloralpha.a += FadeSpeed * Time.deltaTime;
			coloralpha2.a += FadeSpeed * Time.deltaTime;
	textMesh.color = coloralpha;
	textMesh.color2 = coloralpha2;
	
	textMesh.Commit();
		}
		
		
		
		if(coloralpha.a >= 1){
			
		FadeOut();
		}
		
	}
	
	void Reset () {
	
		coloralpha.a = NegAlphaDelay;
		coloralpha2.a = NegAlphaDelay;
		isFadeout=false;
		
	}
	
	
void FadeOut () {
		
		isFadeout = true;
		
	}
}
