/*
 * Tab switcher for the equipment screen. Each button method hides every label and item grid, plays
 * the click sound, and then shows the label and grid at one index: hat 0, clothes 1, trousers 2,
 * shoes 3, ornament 4, pendants 5, cape 6, face 7.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EquipmentLabelScript : MonoBehaviour
{
    [SerializeField] private GameObject[] label;

    /// <summary>
    /// Parallel to label: grid i is shown together with label i.
    /// </summary>
    [SerializeField] private GameObject[] itemGrid;

    [SerializeField] private AudioSource clickSound;

    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnParentSetFalse()
    {
        //all parent setfalse.

        for (int i = 0; i < label.Length; i++)
        {
            label[i].SetActive(false);
        }

        // Bounded by label.Length, so itemGrid needs at least as many entries as label.
        for (int i = 0; i < label.Length; i++)
        {
            itemGrid[i].SetActive(false);
        }

        // Plays on every press, even when that tab is already open.
        clickSound.Play();
    }

    public void HatButtonPush()
    {
        OnParentSetFalse();
        label[0].SetActive(true);
        itemGrid[0].SetActive(true);
    }

    public void ClotherButtonPush()
    {
        OnParentSetFalse();
        label[1].SetActive(true);
        itemGrid[1].SetActive(true);
    }

    public void TrousersButtonPush()
    {
        OnParentSetFalse();
        label[2].SetActive(true);
        itemGrid[2].SetActive(true);
    }

    public void ShoesButtonPush()
    {
        OnParentSetFalse();
        label[3].SetActive(true);
        itemGrid[3].SetActive(true);
    }

    public void OrnamentButtonPush()
    {
        OnParentSetFalse();
        label[4].SetActive(true);
        itemGrid[4].SetActive(true);
    }

    public void PendantsButtonPush()
    {
        OnParentSetFalse();
        label[5].SetActive(true);
        itemGrid[5].SetActive(true);
    }

    public void CapeButtonPush()
    {
        OnParentSetFalse();
        label[6].SetActive(true);
        itemGrid[6].SetActive(true);
    }

    public void FaceButtonPush()
    {
        OnParentSetFalse();
        label[7].SetActive(true);
        itemGrid[7].SetActive(true);
    }
}
