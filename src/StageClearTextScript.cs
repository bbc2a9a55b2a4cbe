/*
 * Plays the stage-clear banner: a slide with a bounce, a sound, a particle effect and an image
 * flash. All of it is timed from one TextShow call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StageClearTextScript : MonoBehaviour {
    [SerializeField]
    private bool isStart;
    public iTween.EaseType ITweenType;
    [SerializeField]
    private Image image;
    [SerializeField]
    private float targetPosition;
    [SerializeField]
    private GameObject particle;

    [SerializeField]
    private AudioSource sound;

    public bool isTextShow;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void TextShow()
    {
        // Timeline: the move to x -50.05 ends at 0.23 s, the sound and particle start at 0.23 s,
        // and the second move runs from 0.28 s to 0.43 s.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", -50.05f, "time", 0.23f, "easetype", ITweenType));
        iTween.MoveTo(this.gameObject, iTween.Hash("x", targetPosition, "time", 0.15f, "delay",0.28f, "easetype", "EaseOutQuad"));
        Invoke("SoundPlay", 0.23f);
        Invoke("Particle_",0.23f);
        // Alpha jumps to 1 at 0.23 s, then fades to 0 from 0.24 s to 0.47 s.
        image.material.DOFade(1, 0.01f).SetDelay(0.23f);
        image.material.DOFade(0, 0.23f).SetDelay(0.24f);
    }

    void Particle_()
    {
        particle.active = true;
    }
    void SoundPlay()
    {
        // If sound is not assigned, the exception is caught and the rest of the sequence goes on.
        try
        {
            sound.Play();
        }
        catch
        {

        }
    }
}
