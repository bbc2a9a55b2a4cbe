/*
 * Moves the object back and forth along x between -3 and 3 on a cosine path, and flips its x scale
 * on each half cycle. Each instance gets a random phase and speed.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DungeonCharacterAnimator : MonoBehaviour {

    private float offset;
    private float speed;

	// Use this for initialization
	void Start () {
        offset = Random.Range(0f, 3f);
        speed = Random.Range(1f, 1.7f);
	}
	
	// Update is called once per frame
	void Update () {
        float degree = Time.time * speed + offset;
        transform.position = new Vector3( Mathf.Cos(degree) * 3, transform.position.y, transform.position.z);
        
        // For a phase in [0, π) the cosine is falling, so x decreases and the scale is 0.5.
        // Otherwise x increases and the x scale flips to -0.5.
        if ( (degree) % (2 * Mathf.PI) < Mathf.PI)
        {
            transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        else
        {
            transform.localScale = new Vector3(-0.5f, 0.5f, 0.5f);
        }
	}
}
