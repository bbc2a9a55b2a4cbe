using UnityEngine;

public class TerminatorExplosionCheckScript : MonoBehaviour
{
    [SerializeField] private IsLifeCheck lifeCheck;

    [SerializeField] private GameObject explosionGroup;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The check runs every frame. Once isLife is false, the explosion is detached and the
        // parent is destroyed in the same frame.
        if (!lifeCheck.isLife)
        {
            // The explosion group is unparented first, so it survives when its parent is
            // destroyed.
            explosionGroup.transform.parent = null;
            explosionGroup.active = true;
            Destroy(this.transform.parent.gameObject);
        }
    }
}
