using UnityEngine;

/// <summary>
/// Spins the object around its Y axis by speed degrees every frame, so the spin rate depends on the
/// frame rate.
/// </summary>
public class RotationCtrlScript : MonoBehaviour
{
    public float speed;
    public int dircetion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 1 turns it one way and 2 the other. Any other value leaves it still.
        if (dircetion == 1){
            transform.Rotate(0,-speed,0);

        }else if (dircetion == 2){
        transform.Rotate(0,speed,0);
        }
    }
    public void setRotator (float _speed,int _dircetion) {
        speed = _speed;
        dircetion = _dircetion;
    }
}
