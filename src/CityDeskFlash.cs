using UnityEngine;
using DG.Tweening;

public class CityDeskFlash : MonoBehaviour
{
    private SpriteRenderer target;

    // Start is called before the first frame update
    void Start()
    {
        target = GetComponent<SpriteRenderer>();
        Hide();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void Hide()
    {
        // Hide and Show call each other through Invoke, 1.5 s apart with a 1 s fade, so the sprite
        // blinks for as long as the object lives.
        target.DOFade(0.0f, 1.0f);
        Invoke("Show", 1.5f);
    }
    private void Show()
    {
        target.DOFade(1.0f, 1.0f);
        Invoke("Hide", 1.5f);
    }
}
