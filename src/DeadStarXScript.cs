/*
 * Rises to y 5.64 while scaling up over 0.25 s. From 0.28 s on it fires every 0.125 s without
 * stopping, changing the prefab index after each shot.
 */
using UnityEngine;
using DG.Tweening;
public class DeadStarXScript : MonoBehaviour
{
    [SerializeField] private GameObject[] ammoGroup;
    [SerializeField] private int tag;
    [SerializeField] private Animator animator;
    [SerializeField] private AudioSource audioSource;
    void Start()
    {
        transform.DOMoveY(5.64f, 0.25f);
        transform.DOScale(new Vector3(1f, 1f, 1f), 0.25f);
        Invoke("SetLayer", 0.125f);
        Invoke("Shoot", 0.28f);
        animator.speed = 2f;
    }
    void SetLayer()
    {
        GetComponent<SpriteRenderer>().sortingOrder = 10;
    }
    void Shoot()
    {
        animator.Play("Shoot",0,0);
        audioSource.Play();
        GameObject missile = Instantiate(ammoGroup[tag], transform.position, Quaternion.identity);
        // Integer Random.Range excludes its maximum, so the tilt ranges from -15 to 14 degrees.
        missile.transform.localEulerAngles = new Vector3(0, 0, Random.Range(-15, 15));
        missile.active = true;
        // Starting from 0, tag runs 0, 1, 2, 3, 0 and so on, so ammoGroup needs at least four
        // entries.
        if (tag < 3)
        {
            tag += 1;
        }
        else
        {
            tag = 0;
        }
        Invoke("Shoot", 0.125f);
    }
    // Update is called once per frame
    void Update()
    {        
    }
}
