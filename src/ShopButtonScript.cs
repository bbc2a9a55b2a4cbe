/*
 * Opens the shop by calling the fade, playing a sound and loading scene 9 one second later.
 * ShopClose deactivates the shop panel, fades back and plays the no sound.
 */
using UnityEngine;

public class ShopButtonScript : MonoBehaviour {
    [SerializeField]
    private FadeInOutScript fade;
    [SerializeField]
    private GameObject shopPanel;
    [SerializeField]
    private bool isShopOpen;
    [SerializeField]
    private AudioSource yesButton;
    [SerializeField]
    private AudioSource noButton;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void ShopButton()
    {
        fade.FadeIn2();
        yesButton.Play();
        // Invoke counts scaled time, so the scene loads only while timeScale is above 0.
        Invoke("LoadShopScene",1);
    }
    private void LoadShopScene()
    {
        Application.LoadLevel(9);
    }
    public void ShopClose()
    {
        isShopOpen = false;
        shopPanel.active = false;
        fade.FadeOut2();
        noButton.Play();
    }

}
