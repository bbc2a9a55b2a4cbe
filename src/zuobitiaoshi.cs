/*
 * Writes stage progress flags to PlayerPrefs while key combinations are held. LeftAlt+M marks
 * stages 1-1 to 1-4 and 1-4.1 as cleared. N+E+L marks 1-1 to 1-3 as cleared and shows roads 1-2 to
 * 1-4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class zuobitiaoshi : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //通关所有关卡
        if (Input.GetKey(KeyCode.LeftAlt) && Input.GetKey(KeyCode.M))
        {
            // These writes repeat on every frame the keys are held. They only ever set 1 and never
            // clear any flag.
            PlayerPrefs.SetInt("StageClear1-1", 1);
            PlayerPrefs.SetInt("StageClear1-2", 1);
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("StageClear1-4", 1);
            PlayerPrefs.SetInt("StageClear1-4.1", 1);
        }

        //解锁部分关卡及路线
        if (Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.L))
        {
            PlayerPrefs.SetInt("StageClear1-1", 1);
            PlayerPrefs.SetInt("StageClear1-2", 1);
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("StageRoadShow1-2", 1);
            PlayerPrefs.SetInt("StageRoadShow1-3", 1);
            PlayerPrefs.SetInt("StageRoadShow1-4", 1);
        }
    }
}
