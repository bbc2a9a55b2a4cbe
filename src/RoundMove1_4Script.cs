using UnityEngine;
using DG.Tweening;

public class RoundMove1_4Script : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

        // Exact float comparisons only succeed when the tween finishes on the endpoint, so this
        // loops between -3.5 and 2.5 over five seconds each way.
        if (transform.localPosition.y == -3.5f)
        {
            transform.DOLocalMoveY(2.5f, 5.0f);
        }

        if (transform.localPosition.y == 2.5f)
        {
            transform.DOLocalMoveY(-3.5f, 5.0f);
        }
	}
}
