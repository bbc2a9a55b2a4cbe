/*
 * Opens a shop window and freezes Nell's rigidbody completely while it is open. CloseWin lets her
 * move again by keeping only the rotation freeze. Key input opens the window only when type is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShopingButtonCtrlScript : MonoBehaviour {
    [SerializeField]
    private GameObject shopWin;
    public int type;
    [SerializeField]
    private Rigidbody2D nellRigibody;

	void Start () {
		
	}
	

	void Update () {
		// J and X count only on the frame they are pressed, but joystick button 2 counts on every
		// frame it is held. The active check in OpenWin makes those repeats do nothing.
		if(Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X) || Input.GetKey(KeyCode.Joystick1Button2))
        {
            if (type == 1)
            {
                OpenWin();
            }
        }
	}

    public void OpenWin()
    {
        if(!shopWin.active)
        {
            shopWin.active = true;
            nellRigibody.constraints = RigidbodyConstraints2D.FreezeAll;
        }

    }

    public void CloseWin()
    {
        if (shopWin.active)
        {
            shopWin.active = false;
            nellRigibody.constraints = RigidbodyConstraints2D.FreezeRotation;
        }

    }
}
