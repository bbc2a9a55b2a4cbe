/*
 * When another component sets isActive, the attack sign spins and, on the first active frame only,
 * enables the dead area and launches its panel.
 */
using UnityEngine;

public class SignsAttaclScript : MonoBehaviour {
    Rigidbody2D rb2d;
    [SerializeField]
    private int actionNumber;
    public bool isActive;
    bool isStart;
    [SerializeField]
    private GameObject attacksighAnim;
    [SerializeField]
    private GameObject attacksighPanel;
    [SerializeField]
    private GameObject deadArea;
    // Use this for initialization
    void Start () {
        rb2d = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
		if(isActive)
        {
            // Turns 50 degrees per frame about z, so the spin speed depends on the frame rate.
            attacksighAnim.transform.Rotate(new Vector3(0f, 0f, -50f));
            // isStart makes this block run once, so the force (600, 600) and gravity scale 3 are
            // applied a single time.
            if (!isStart)
            {
                deadArea.active = true;
                isStart = true;
                attacksighPanel.GetComponent<Rigidbody2D>().AddForce(new Vector2(600f, 600f));
                attacksighPanel.GetComponent<Rigidbody2D>().gravityScale =3;
            }
            
        }
	}
}
