/*
 * Runs once at scene load, from Awake, and enables at most one scripted shop sequence based on
 * saved progress flags in PlayerPrefs. The checks form an else-if chain, so the first stage that
 * is cleared but whose story is not complete wins, and later ones wait.
 */
using UnityEngine;

public class ShopScenesCtrlScript : MonoBehaviour
{
    [SerializeField]
    GameObject shopcharacter;
    [SerializeField]
    Com.LuisPedroFonseca.ProCamera2D.ProCamera2D proCamera2D;
    [SerializeField]
    GameObject[] shopScenesScripted;
    private void Awake()
    {
        shopScenesScriptedCondition();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void shopScenesScriptedCondition()
    {
        // Missing keys read as 0, so on a fresh save nothing counts as cleared and no entry is
        // enabled.
        if (PlayerPrefs.GetInt("StageClear1-1") == 1 && PlayerPrefs.GetInt("StoryComplete1-1") == 0)
        {
            shopScenesScripted[0].gameObject.active = true;
        }
        else if(PlayerPrefs.GetInt("StageClear1-2") == 1&& PlayerPrefs.GetInt("StoryComplete1-2") == 0)
        {
            shopScenesScripted[1].gameObject.active = true;
        }
        else if(PlayerPrefs.GetInt("StageClear1-3") == 1 && PlayerPrefs.GetInt("StoryComplete1-3") == 0)
        {
            shopScenesScripted[2].gameObject.active = true;
        }
        else if(PlayerPrefs.GetInt("StageClear1-6") == 1 && PlayerPrefs.GetInt("StoryComplete1-4") == 0)
        {
            // Index 3 is keyed on StageClear1-6 paired with StoryComplete1-4.
            shopScenesScripted[3].gameObject.active = true;
        }
    }
}
