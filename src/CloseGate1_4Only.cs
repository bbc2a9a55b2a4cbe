using UnityEngine;
using DG.Tweening;

public class CloseGate1_4Only : MonoBehaviour
{
    [SerializeField]
    private GameObject gate;
    private bool isCanCloseDoor = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        // Runs every physics step while the hero stays inside, so the tween to -0.5 keeps being
        // started again.
        if (collision.transform.name == "Nell")
        {
            isCanCloseDoor = true;
            gate.transform.DOLocalMoveY(-0.5f, 1f);
        }
    }
}
