using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class VideoCreatTestScript : MonoBehaviour
{
    bool isLockCheck;
    [SerializeField] GameObject uIObj;
    [SerializeField] GameObject mainNellObj;
    [SerializeField] SpriteRenderer mainTitle;

    void Start()
    {

    }
    
    void Update()
    {
        if (Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.E)&&Input.GetKeyDown(KeyCode.L))
        {
            isLockCheck = true;
        }

        if (isLockCheck==true)
        {
            // Only x is set to 0, and the player's y and z are kept.
            if (Input.GetKeyDown(KeyCode.I))
            {
                mainNellObj.transform.position = new Vector3(0, mainNellObj.transform.position.y, mainNellObj.transform.position.z);
            }

            // The UI is moved to (-1000, -1000, -1000) rather than disabled, so it stays active. O
            // is the key that deactivates it.
            if (Input.GetKeyDown(KeyCode.U))
            {
                //局部操作前提
                uIObj.transform.position = new Vector3(-1000, -1000, -1000);
            }

            if (Input.GetKeyDown(KeyCode.O))
            {
                //局部操作前提
                uIObj.active = false;
            }

            if (Input.GetKeyDown(KeyCode.P))
            {
                // DOTween animates the sprite's alpha to 1 over 1 second.
                mainTitle.DOFade(1, 1);
            }
        }
    }
}
