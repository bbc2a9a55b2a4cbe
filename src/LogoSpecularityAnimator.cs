/*
 * On start, a coroutine places the object at x = startX and moves it right by speed units per
 * second, one step per frame, until x reaches endX. It then waits delay seconds and ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class LogoSpecularityAnimator : MonoBehaviour {
    public float startX;
    public float endX;
    public float speed;
    public float delay;


    // Use this for initialization
    void Start () {
        StartCoroutine( Logic() );
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator Logic()
    {
        transform.position = new Vector3(startX,transform.position.y,transform.position.z);
        while ( transform.position.x < endX )
        {
            transform.position += new Vector3( Time.deltaTime * speed,0 ,0);
            yield return 0;
        }
        yield return new WaitForSeconds(delay);
    }
}
