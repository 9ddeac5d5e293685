/*
 * Fades both colours of a tk2d text mesh in or out by stepping the alpha of each entry in
 * ColorsList every frame and writing entries 0 and 1 back as color and color2. Start and Reset set
 * the starting alpha; FadeOut and FadeIn only flip the direction, which Update follows with no end
 * bound.
 */
using UnityEngine;
using System.Collections.Generic;

public class FadeInText : MonoBehaviour {

	private tk2dTextMesh textMesh;

	public bool isFadeout = false;
	
	public float FadeSpeed = .35f;

	Color coloralpha,coloralpha2;
	
	/// <summary>
	/// Start appends the mesh colours, so entries already in this list come first and take slots 0
	/// and 1.
	/// </summary>
	public List<Color> ColorsList = new List<Color>();
	
	/// <summary>
	/// Starting alpha for a fade-in; below zero it delays visibility: with FadeSpeed 0.35, alpha
	/// climbs from -1.6 to 0 in about 4.6 seconds.
	/// </summary>
	public float NegAlphaDelay = -1.6f;
	
	void Start () {
		GetMesh();
		ColorsList.Add(textMesh.color);
		ColorsList.Add(textMesh.color2);

		if (isFadeout){
			for (int i = 0; i < ColorsList.Count; i++){
				Color cc = ColorsList[i];
				// Starts above 1 so a fade-out begins after a hold: (1.1 - 1) / 0.35 is about 0.29
				// seconds before alpha drops below 1.
				cc.a=1.1f;
				ColorsList[i]=cc;
			if(i==0)
			textMesh.color = ColorsList[i];
			if(i==1)
			textMesh.color2 = ColorsList[i];

			textMesh.Commit();
			}
	}else{
			for (int i = 0; i < ColorsList.Count; i++){
				Color cc = ColorsList[i];
				cc.a=NegAlphaDelay;
				ColorsList[i]=cc;
			if(i==0)
			textMesh.color = ColorsList[i];
			if(i==1)
			textMesh.color2 = ColorsList[i];
			
			textMesh.Commit();
			}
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
				for (int i = 0; i < ColorsList.Count; i++){
					Color cc = ColorsList[i];
					cc.a -= FadeSpeed * Time.deltaTime;
					ColorsList[i]=cc;   
			if(i==0)
			textMesh.color = ColorsList[i];
			if(i==1)
			textMesh.color2 = ColorsList[i];

			textMesh.Commit();
			}
	}else{
			
				for (int i = 0; i < ColorsList.Count; i++){
					Color cc = ColorsList[i];
					cc.a += FadeSpeed * Time.deltaTime;
					ColorsList[i]=cc;
			if(i==0)
			textMesh.color = ColorsList[i];
			if(i==1)
			textMesh.color2 = ColorsList[i];

			textMesh.Commit();
				}
			}
	}

	void Reset (){
		
		if (isFadeout){
			for (int i = 0; i < ColorsList.Count; i++){
				Color cc = ColorsList[i];
				cc.a=1.1f;
				ColorsList[i]=cc;
			if(i==0)
			textMesh.color = ColorsList[i];
			if(i==1)
			textMesh.color2 = ColorsList[i];

			textMesh.Commit();
			}
	}else{
			
		for (int i = 0; i < ColorsList.Count; i++){
			Color cc = ColorsList[i];
			cc.a=NegAlphaDelay;
			ColorsList[i]=cc;
			if(i==0)
			textMesh.color = ColorsList[i];
			if(i==1)
			textMesh.color2 = ColorsList[i];

			textMesh.Commit();
			}	
		}
		
	}
	
	void FadeOut(){
		
		isFadeout = true;
		
	}
	
	void FadeIn(){
		
		isFadeout = false;
		
	}
}
