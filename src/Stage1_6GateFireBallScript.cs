using UnityEngine;
using DG.Tweening;
public class Stage1_6GateFireBallScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        transform.DOLocalMoveX(10, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
