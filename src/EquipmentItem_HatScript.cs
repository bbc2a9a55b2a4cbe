/*
 * Lets one hat at a time be chosen from eight slots, shows a copy of that slot's image at a
 * display point, and saves the choice in PlayerPrefs as a group/number pair. Start reads the saved
 * pair and calls the matching slot method, which puts the saved hat back on. After that, each
 * public slot method toggles its slot between worn and not worn. Each slot method is gated by
 * buttonTime, which Update counts down every frame: a call made after it has dropped below zero
 * only rearms it to 0.2 seconds, and a call inside that window does the toggle. The label marker,
 * the preview object and the flag array are shared by all eight methods.
 */
using UnityEngine;

/// <summary>
/// The eight public slot methods repeat one pattern and differ only in the array index they use and
/// the group/number pair they save.
/// </summary>
public class EquipmentItem_HatScript : MonoBehaviour
{
    /// <summary>
    /// One marker object shared by all slots; equipping reparents it under the chosen slot, and
    /// unequipping hides it and detaches it.
    /// </summary>
    [SerializeField]
    private GameObject equipmentItemLabel;
    /// <summary>
    /// Slot objects read at indices 0 to 7, so this array and the flag array each need at least
    /// eight entries; each slot needs a direct child named "image", which is cloned as the preview.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;
    /// <summary>
    /// Worn flags parallel to equipmentItem; a slot method reads its own entry to choose between
    /// equipping and unequipping.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;
    /// <summary>
    /// Saved group of the worn hat: 0 for slots 0 to 4, and 1, 2 or 3 for slots 5, 6 and 7; -1 when
    /// nothing is worn.
    /// </summary>
    public int nellHatGroup;
    /// <summary>
    /// Position within the group: 0 to 4 in group 0, only 0 in groups 1 to 3, and -1 when nothing
    /// is worn.
    /// </summary>
    public int nellHatNumber;
    /// <summary>
    /// Seconds left in the window in which a slot call takes effect; LoadEquipped overwrites the
    /// serialized 2 with 0.2 in Start.
    /// </summary>
    [SerializeField]
    float buttonTime = 2f;
    /// <summary>
    /// Parent and world position for the preview clone.
    /// </summary>
    [SerializeField]
    private Transform targetShowPosition;
    /// <summary>
    /// The current preview clone, or null; each equip destroys the previous clone before assigning
    /// a new one.
    /// </summary>
    [SerializeField]
    private GameObject showGameObject;

    // Use this for initialization
    void Start()
    {
        // Restores the saved hat once, when the component starts.
        LoadEquipped();
    }

    // Update is called once per frame
    void Update()
    {
        // Counts the window down by frame time. For example, after a rearm to 0.2, at 60 frames
        // per second it drops below zero after about 12 frames, and the next slot call then only
        // rearms it instead of toggling.
        buttonTime -= 1 * Time.deltaTime;
    }
    // すべてなし
    void ClearEquipped()
    {
        // The equip path calls this before setting its own flag, so at most one flag is true
        // afterwards.
        for (int a = 0; a < isEquipmentItem.Length; a++)
        {
            isEquipmentItem[a] = false;
        }
    }

    /// <summary>
    /// Maps the saved pair to a slot method. PlayerPrefs.GetInt returns 0 for a missing key, so
    /// with nothing saved the pair reads (0, 0) and slot 0 is equipped. A saved (-1, -1), or any
    /// pair without a branch, leaves nothing equipped.
    /// </summary>
    void LoadEquipped()
    {
          nellHatGroup = PlayerPrefs.GetInt("nellHatGroup");
          nellHatNumber = PlayerPrefs.GetInt("nellHatNumber");      

        
        // Opens the window so the slot call below passes its buttonTime > 0 check; without this,
        // the restore would depend on whatever value was serialized.
        buttonTime = 0.2f;
        // Numbers 0 to 4 in group 0 select slots 0 to 4; if that slot's flag starts false, the
        // call equips it rather than toggling it off.
        if (nellHatGroup == 0)
        {
            if (nellHatNumber == 0)
            {
                equipmentItem01();
            }
            else if (nellHatNumber == 1)
            {
                equipmentItem02();
            }
            else if (nellHatNumber == 2)
            {
                equipmentItem03();
            }
            else if (nellHatNumber == 3)
            {
                equipmentItem04();
            }
            else if (nellHatNumber == 4)
            {
                equipmentItem05();
            }
        }
        // Groups 1, 2 and 3 hold one hat each, at number 0, mapped to slots 5, 6 and 7.
        if (nellHatGroup == 1)
        {
            if (nellHatNumber == 0)
            {
                equipmentItem06();
            }
        }
        if (nellHatGroup == 2)
        {
            if (nellHatNumber == 0)
            {
                equipmentItem07();
            }
        }
        if (nellHatGroup == 3)
        {
            if (nellHatNumber == 0)
            {
                equipmentItem08();
            }
        }
    }
    // 01
    public void equipmentItem01()
    {
        // The toggle happens only while buttonTime is above zero. For example, once buttonTime has
        // run down to -1.5, a first call takes the rearm branch and sets 0.2; a second call 0.1
        // seconds later sees 0.1 and toggles. The toggle does not rearm the timer, so further
        // calls inside the same window toggle again.
        if (buttonTime > 0)
        {
            // The flag picks the branch, so repeated effective calls on one slot alternate between
            // equipping and unequipping.
            if (isEquipmentItem[0] == false)
            {
                equipmentItemLabel.active = true;
                // Moving the shared label under the slot and zeroing its local position puts it on
                // the slot's pivot.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // Saved here so the next LoadEquipped maps (0, 0) back to this method.
                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 0);
                nellHatGroup = 0;
                nellHatNumber = 0;

                // Keeps a single preview; Unity's Destroy removes the old clone at the end of the
                // frame, while the field is reassigned immediately below.
                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                // Transform.Find with a plain name searches only direct children; if no "image"
                // child exists it returns null, and reading gameObject throws a
                // NullReferenceException. The clone is spawned at the display point's world
                // position.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                // Assigning parent keeps the clone's world position and scale by adjusting its
                // local values; resetting local scale to 1 makes the clone take the display
                // point's scale instead.
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                // Clearing all flags before setting this one drops the flag of whichever slot was
                // worn before.
                ClearEquipped();
                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0] == true)
            {
                equipmentItemLabel.active = false;
                // With no parent, the local position set next is a world position, so the hidden
                // label sits at the world origin.
                equipmentItemLabel.transform.parent = null;
                 equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // The pair (-1, -1) matches no branch in LoadEquipped, so the next start shows no
                // hat.
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
             isEquipmentItem[0] = false;
            }
        }
        else if (buttonTime < 0)
        {
            // Rearm branch: a call made after the window has run out does nothing else. At exactly
            // 0, neither branch runs and the call has no effect.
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

                // LoadEquipped maps group 0, number 1 back to this method.
                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 1);
                nellHatGroup = 0;
                nellHatNumber = 1;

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

                // Reached only when this slot's own flag is set, so unequipping one slot never
                // clears another slot's preview through this branch.
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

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

                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 2);
                nellHatGroup = 0;
                nellHatNumber = 2;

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

                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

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

                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 3);
                nellHatGroup = 0;
                nellHatNumber = 3;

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

                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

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
        // Slot index 4, saved as (0, 4); this is the last slot of group 0.
        if (buttonTime > 0)
        {
            if (isEquipmentItem[4] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 4);
                nellHatGroup = 0;
                nellHatNumber = 4;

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

                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[4] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }

    // 06
    public void equipmentItem06()
    {
        // Slot index 5 opens group 1, so from here the saved pair no longer matches the index the
        // way it does in group 0.
        if (buttonTime > 0)
        {
            if (isEquipmentItem[5] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[5].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // Saved as (1, 0), which LoadEquipped routes here through its nellHatGroup == 1
                // branch.
                PlayerPrefs.SetInt("nellHatGroup", 1);
                PlayerPrefs.SetInt("nellHatNumber", 0);
                nellHatGroup = 1;
                nellHatNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[5].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[5] = true;
            }
            else if (isEquipmentItem[5] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                 equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[5] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    // 07
    public void equipmentItem07()
    {
        // Slot index 6, saved as (2, 0).
        if (buttonTime > 0)
        {
            if (isEquipmentItem[6] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[6].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellHatGroup", 2);
                PlayerPrefs.SetInt("nellHatNumber", 0);
                nellHatGroup = 2;
                nellHatNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[6].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[6] = true;
            }
            else if (isEquipmentItem[6] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                 equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[6] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    // 08
    public void equipmentItem08()
    {
        // Slot index 7, the highest index any method reads, saved as (3, 0).
        if (buttonTime > 0)
        {
            if (isEquipmentItem[7] == false)
            {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[7].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // Saved as (3, 0), which LoadEquipped routes here through its nellHatGroup == 3
                // branch.
                PlayerPrefs.SetInt("nellHatGroup", 3);
                PlayerPrefs.SetInt("nellHatNumber", 0);
                nellHatGroup = 3;
                nellHatNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[7].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearEquipped();
                isEquipmentItem[7] = true;
            }
            else if (isEquipmentItem[7] == true)
            {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                 equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);
                nellHatGroup = -1;
                nellHatNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
           
                isEquipmentItem[7] = false;
            }
        }
        else if (buttonTime < 0)
        {
            // Rearm only; as in every slot method, the call that lands here does not toggle.
            buttonTime = 0.2f;
        }
    }
}
