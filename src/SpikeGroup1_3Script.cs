using UnityEngine;
using DG.Tweening;

public class SpikeGroup1_3Script : MonoBehaviour {

    public bool isDown;
    public bool isActive;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// isActive latches so the 90-degree fall tween starts only once, even while isDown stays
		// true.
		if(isDown== true&& isActive == false)
        {
            isActive = true;
            this.transform.DORotate(new Vector3(0f, 0, -90f), 1f).SetEase(Ease.InExpo);
        }
	}
}
