/*
 * actionNumber 1 activates targetGameobject[0] and tweens this object up to world y 17 over 4
 * seconds with an ease-in. actionNumber 0 clears tiles (20,0) and (19,0) on the referenced tilemap
 * every frame while the object's y is at or above 0.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Tilemaps;
public class SpikeGroup4_4Script : MonoBehaviour
{
    [SerializeField] private Tilemap tilemapColliderMap;

    [SerializeField] private int actionNumber;
    [SerializeField] private GameObject[] targetGameobject;
    // Start is called before the first frame update
    void Start()
    {
        if(actionNumber == 1)
        {
            targetGameobject[0].active = true;
            transform.DOMoveY(17, 4).SetEase(Ease.InExpo);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (actionNumber == 0 && transform.position.y >=0)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(20,0,0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(19, 0, 0), null);
        }
    }
}
