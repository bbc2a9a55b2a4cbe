/*
 * At Start, builds a chain of hinge-jointed links hanging from hook and attaches the last link to
 * the bell.
 */
using UnityEngine;

public class RopeScript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		GeneratedChain ();
	}

    public int links = 7;
    public Rigidbody2D hook;
    public GameObject linkPrefab;
    public BellScript bell;

	void GeneratedChain()
	{
		Rigidbody2D prevRigidbody = hook;
		for (int i = 0; i < links; i++) {
			GameObject link = Instantiate (linkPrefab, new Vector3 (transform.position.x, transform.position.y - 0.06f, transform.position.z), Quaternion.identity);
			link.GetComponent<HingeJoint2D> ().connectedBody = prevRigidbody;

			// With 7 links, links 0 to 5 become the next anchor and link 6 goes to the bell.
			if (i < links - 1) {
				prevRigidbody = link.GetComponent<Rigidbody2D> ();
			} else {
				bell.ConnectRopeEnd (link.GetComponent<Rigidbody2D> ());
			}
		}
	}
}
