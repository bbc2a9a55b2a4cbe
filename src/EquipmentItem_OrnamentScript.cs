/*
 * Applies the same toggle pattern as the hat selector to five face ornament slots, with its own
 * PlayerPrefs keys nellFaceOrnamentGroup and nellFaceOrnamentNumber. Start restores the saved
 * ornament through the matching slot method and then deactivates this component's GameObject. Each
 * public slot method toggles its slot, gated by buttonTime, which Update counts down: a call after
 * the window has run out only rearms it to 0.2 seconds, and a call inside the window equips or
 * unequips. Only group 0, or -1 for none, is ever saved, with numbers 0 to 4 matching slot indices
 * 0 to 4.
 */
using UnityEngine;

public class EquipmentItem_OrnamentScript : MonoBehaviour
{
    [SerializeField]
    private GameObject equipmentItemLabel;
    /// <summary>
    /// This array and the flag array are read at indices 0 to 4, so each needs at least five
    /// entries; each slot needs a direct child named "image", which is cloned as the preview.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;
    [SerializeField]
    private bool[] isEquipmentItem;
    /// <summary>
    /// Mirrors the saved group: 0 while an ornament is worn, -1 when none is.
    /// </summary>
    public int nellFaceOrnamentGroup;
    public int nellFaceOrnamentNumber;
    /// <summary>
    /// LoadEquipped overwrites the serialized 2 with 0.2 in Start.
    /// </summary>
    [SerializeField]
    float buttonTime = 2f;


    [SerializeField]
    private Transform targetShowPosition;
    /// <summary>
    /// The current preview clone, or null; it is replaced on each equip.
    /// </summary>
    [SerializeField]
    private GameObject showGameObject;

    // Use this for initialization
    void Start()
    {
        LoadEquipped();
        // Runs after LoadEquipped so the restore happens first. While the object is inactive,
        // Update stops, so buttonTime stays at 0.2; after reactivation, a call made within 0.2
        // seconds toggles straight away.
        this.gameObject.active = false;
    }

    void ClearEquipped()
    {
        // Clears every flag, so only the flag that the equip path sets next stays true.
        for (int a = 0; a < isEquipmentItem.Length; a++)
        {
            isEquipmentItem[a] = false;
        }
    }

    void LoadEquipped()
    {
        // Missing keys read as 0, so with nothing saved, ornament slot 0 is equipped at start.
        nellFaceOrnamentGroup = PlayerPrefs.GetInt("nellFaceOrnamentGroup");
        nellFaceOrnamentNumber = PlayerPrefs.GetInt("nellFaceOrnamentNumber");        

        // Opens the window so the restoring call passes its buttonTime > 0 check.
        buttonTime = 0.2f;
        // Groups other than 0, including a saved -1, restore nothing.
        if (nellFaceOrnamentGroup == 0)
        {
            // These are separate ifs, yet at most one runs. The called method rewrites
            // nellFaceOrnamentNumber to the same value on equip or to -1 on unequip, and neither
            // matches a later test. Example: a saved 2 runs equipmentItem03, which leaves it at 2,
            // so the tests for 3 and 4 fail.
            if (nellFaceOrnamentNumber == 0)
            {
                equipmentItem01();
            }
            if (nellFaceOrnamentNumber == 1)
            {
                equipmentItem02();
            }
            if (nellFaceOrnamentNumber == 2)
            {
                equipmentItem03();
            }
            if (nellFaceOrnamentNumber == 3)
            {
                equipmentItem04();
            }
            if (nellFaceOrnamentNumber == 4)
            {
                equipmentItem05();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts the window down by frame time, only while this object is active.
        buttonTime -= 1 * Time.deltaTime;
    }
    // 01
    public void equipmentItem01()
    {
        // For example, with the window spent at -0.4, a call only sets 0.2; a second call within
        // 0.2 seconds then equips or unequips.
        if (buttonTime > 0)
        {
            // The flag picks the branch, so repeated effective calls on one slot alternate between
            // equipping and unequipping.
            if (isEquipmentItem[0] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // The pair (0, 0) is what LoadEquipped maps back to this method.
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 0);
                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                // Find searches only direct children for "image"; if none exists, reading
                // gameObject throws. The clone is spawned at the display point's world position.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                // Assigning parent keeps the clone's world scale, so local scale is reset to 1 to
                // take the display point's scale.
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[0] = true;

            }
            else if (isEquipmentItem[0] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                // With no parent, this local position is the world origin.
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // The pair (-1, -1) is not restored by LoadEquipped, so the next start shows no
                // ornament.
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[0] = false;
            }
        }

        else if (buttonTime < 0)
        {
            // Rearm branch: nothing else happens on this call, and at exactly 0 neither branch
            // runs.
            buttonTime = 0.2f;
        }
    }
    // 02
    public void equipmentItem02()
    {
        // Slot index 1, saved as (0, 1); otherwise the same steps as equipmentItem01.
        if (buttonTime > 0)
        {
            if (isEquipmentItem[1] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[1].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 1);
                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[1] = true;
            }
            else if (isEquipmentItem[1] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[1] = false;
            }
        }

        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    // 03
    public void equipmentItem03()
    {
        // Slot index 2, saved as (0, 2).
        if (buttonTime > 0)
        {
            if (isEquipmentItem[2] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[2].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 2);
                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 2;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[2] = true;
            }
            else if (isEquipmentItem[2] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           

                isEquipmentItem[2] = false;
            }
        }

        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    // 04
    public void equipmentItem04()
    {
        // Slot index 3, saved as (0, 3).
        if (buttonTime > 0)
        {
            if (isEquipmentItem[3] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[3].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 3);
                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 3;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[3] = true;
            }
            else if (isEquipmentItem[3] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[3] = false;
            }
        }

        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    // 05
    public void equipmentItem05()
    {
        // Slot index 4, saved as (0, 4); the highest index read in either array.
        if (buttonTime > 0)
        {
            if (isEquipmentItem[4] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 4);
                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 4;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[4] = true;
            }
            else if (isEquipmentItem[4] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[4] = false;
            }
        }

        else if (buttonTime < 0)
        {
            // Rearm only, as in every slot method here.
            buttonTime = 0.2f;
        }
    }






}
