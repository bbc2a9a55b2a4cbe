using UnityEngine;

public class Part6LazerShooterGroup : MonoBehaviour
{
    [SerializeField]
    private BossBangPart6LazerShooterScript[] lazer;

    // Start is called before the first frame update
    void Start()
    {
        // The four lasers fire half a second apart starting at one second, so the array needs at
        // least four entries.
        Invoke("Show1", 1f);
        Invoke("Show2", 1.5f);
        Invoke("Show3", 2f);
        Invoke("Show4", 2.5f);
    }

    private void Show1()
    {
        lazer[0].Shoot();
    }

    private void Show2()
    {
        lazer[1].Shoot();
    }

    private void Show3()
    {
        lazer[2].Shoot();
    }

    private void Show4()
    {
        lazer[3].Shoot();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
