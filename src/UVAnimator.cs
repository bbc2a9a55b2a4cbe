/*
 * Scrolls the renderer's main texture offset by USpeed and VSpeed per second.
 */
using UnityEngine;

public class UVAnimator : MonoBehaviour {
	
	public float USpeed;
	public float VSpeed;
	
	
	void Start () {
		
	}
	
	void Update () {
		Vector2 TextureOffset = GetComponent<Renderer>().material.mainTextureOffset;
		
		TextureOffset += new Vector2(USpeed * Time.deltaTime, VSpeed * Time.deltaTime);
		
		
		// Float % keeps the sign, so the offsets stay between -1 and 1, and negative speeds give
		// values down toward -1.
		TextureOffset.x = TextureOffset.x % 1;
		TextureOffset.y = TextureOffset.y % 1;
		
		GetComponent<Renderer>().material.mainTextureOffset = TextureOffset;
		
	}
}
