/*
 * Opens and closes the equipment panel by moving it on screen to (0, 0) or off screen to x -1000,
 * pairing each move with a fade and a sound. EquipmentButton toggles the panel, while
 * EquipmentClose always closes it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class EquipmentButtonScript : MonoBehaviour
{
    [SerializeField] private FadeInOutScript fade; // 페이드인 페이드아웃 스크립트
    [SerializeField] private GameObject equipmentPanel;
    [SerializeField] private bool isEquipmentOpen = false;
    [SerializeField] private AudioSource yesButton;
    [SerializeField] private AudioSource noButton;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void EquipmentButton()
    {
        // isEquipmentOpen is the only record of the panel's state, so moving the panel without
        // updating this flag makes the next press do the opposite of what is expected.
        if (!isEquipmentOpen)
        {
            isEquipmentOpen = true;
            equipmentPanel.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
            fade.FadeIn2();
            yesButton.Play();
        }

        else if (isEquipmentOpen)
        {
            isEquipmentOpen = false;
            equipmentPanel.GetComponent<RectTransform>().localPosition = new Vector3(-1000, 0, 0);
            fade.FadeOut2();
            noButton.Play();
        }
    }
    public void EquipmentClose()
    {
        isEquipmentOpen = false;
        equipmentPanel.GetComponent<RectTransform>().localPosition = new Vector3(-1000, 0, 0);
        fade.FadeOut2();
        noButton.Play();
    }
}
