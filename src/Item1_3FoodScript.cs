using DG.Tweening;
using UnityEngine;

public class Item1_3FoodScript : MonoBehaviour{

    // Start is called before the first frame update
    void Start(){
        // Grows to scale 2 over one second; the Vector2 converts with z set to 0.
        transform.DOScale(new Vector2(2,2),1f);
    }

    // Update is called once per frame
    void Update(){
        
    }
}
