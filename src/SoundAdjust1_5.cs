using UnityEngine;

public class SoundAdjust1_5 : MonoBehaviour
{
    private AudioSource sound;
    // Start is called before the first frame update
    void Start()
    {
        sound = GetComponent<AudioSource>();
        sound.pitch = Random.Range(0.9f, 1.4f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
