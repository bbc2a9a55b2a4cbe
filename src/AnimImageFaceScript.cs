/*
 * Flip-book animation for a UI Image. A countdown drops by speed per second, and each time it
 * falls below zero the next sprite is shown and the countdown resets to 0.1, wrapping back to the
 * first sprite after the last.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AnimImageFaceScript : MonoBehaviour {

    [SerializeField] private Image image;
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private float imageCDTime;
    [SerializeField] private float speed;
    [SerializeField] private int textureCount;
    

    // Use this for initialization
    void Start () {
        image = GetComponent<Image>();
    }
	
	// Update is called once per frame
	void Update () {
        imageCDTime -= speed * Time.deltaTime;

        if (imageCDTime < 0)
        {
            // With speed 2, for example, this reset gives a new frame about every 0.05 s.
            imageCDTime = 0.1f;
            
            image.sprite = sprites[textureCount];
            textureCount++;

            if (textureCount == sprites.Length)
            {
                textureCount = 0;
            }

            
        }
    }

}
