/*
 * Clicking an item shows the message box and hands this item's number to the talk box, which picks
 * the offer text and price from it.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour {
    [SerializeField]
    private int itemNumber;//1,尾巴;2,礼包;
    [SerializeField]
    private GameObject messageBox;
    [SerializeField]
    private ShopTalkBoxScript shoptbc;
    [SerializeField]
    private AudioSource clickButtonSound;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void ItemClick()
    {
        messageBox.active = true;
        // ShopTalkBoxScript recognizes the numbers 1, 2, 3 and 6; any other value shows no offer.
        shoptbc.ShowItemOffer(itemNumber);
        clickButtonSound.Play();
    }

    public void SetLifeToMax()
    {
        PlayerPrefs.SetInt("life", 99);
    }
}
