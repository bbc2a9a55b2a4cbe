/*
 * Keeps track of which clothing slot is equipped and saves the choice in PlayerPrefs under
 * nellClotherGroup and nellClotherNumber. The UI mirrors it by moving one shared label onto the
 * chosen slot and cloning that slot's image under a preview transform. On Start it reads the saved
 * pair, calls the matching public equip method to restore it, then deactivates its own GameObject.
 * Each equip method is a toggle: a call on an unselected slot selects it and clears the other
 * flags, and a call on the selected slot clears the selection and saves -1/-1. Every toggle is
 * gated by the buttonTime countdown, which Update lowers each frame while the object is active.
 */
using UnityEngine;

public class EquipmentItem_ClotherScript : MonoBehaviour
{
    /// <summary>
    /// One label object shared by all slots; equipping reparents it onto the chosen slot, and
    /// unequipping detaches and hides it.
    /// </summary>
    [SerializeField]
    private GameObject equipmentItemLabel;
    /// <summary>
    /// Slot objects indexed from 0: equipmentItem01 uses index 0 and equipmentItem11 uses index 10,
    /// so the array needs at least 11 entries, each with a direct child named image.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;
    /// <summary>
    /// Selection flags with the same indexing as equipmentItem, so they also need at least 11
    /// entries. The equip path clears all of them before setting one, so at most one is true after
    /// an equip.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;
    /// <summary>
    /// Group and number of the current selection, written to PlayerPrefs on each change; -1 for
    /// both means nothing is equipped.
    /// </summary>
    public int nellClotherGroup;
    public int nellClotherNumber;
    [SerializeField]
    private Transform targetShowPosition;
    [SerializeField]
    private GameObject showGameObject;
    [SerializeField]
    private float buttonTime = 2f;
    // Start is called before the first frame update
    void Start()
    {
        // Runs while the object is still active, so the saved selection is restored before the
        // object hides itself.
        detectedEquipment();
        this.gameObject.SetActive(false);

    }

    /// <summary>
    /// Clears every selection flag; the equip branch calls it just before setting the chosen index
    /// to true.
    /// </summary>
    private void allEquipmentisFalse()
    {
        for (int i=0;i< isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down only while this GameObject is active, because Unity skips Update on inactive
        // objects. For example, at 60 frames per second the 0.2 window runs out after about 12
        // frames.
        buttonTime -= 1f * Time.deltaTime;
    }

    /// <summary>
    /// Maps the saved pair to one equip method. Group 0 with numbers 0-2 gives items 01-03, group 1
    /// with numbers 0-4 gives items 04-08, and groups 2, 3 and 4 with number 0 give items 09, 10
    /// and 11. Any other pair, including the -1/-1 saved on unequip, matches no branch and restores
    /// nothing.
    /// </summary>
    private void detectedEquipment()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run with nothing saved the
        // pair reads as 0/0 and equipmentItem01 is applied.
        nellClotherGroup = PlayerPrefs.GetInt("nellClotherGroup");
        nellClotherNumber = PlayerPrefs.GetInt("nellClotherNumber");
        // Opens the gate so the restoring call below runs its toggle instead of only re-arming the
        // timer.
        buttonTime = 0.2f;
        if (nellClotherGroup==0)
        {
            if (nellClotherNumber == 0)
            {
                // If the inspector already marks this slot's flag as true, the restoring call
                // takes the unequip branch and overwrites the saved pair with -1/-1.
                equipmentItem01();
            }
            else if(nellClotherNumber==1)
            {
                equipmentItem02();
            }
            else if (nellClotherNumber == 2)
            {
                equipmentItem03();
            }

        }

        if (nellClotherGroup == 1)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem04();
            }
            else if (nellClotherNumber == 1)
            {
                equipmentItem05();
            }
            else if (nellClotherNumber == 2)
            {
                equipmentItem06();
            }
            else if (nellClotherNumber == 3)
            {
                equipmentItem07();
            }
            else if (nellClotherNumber == 4)
            {
                equipmentItem08();
            }

        }

        if (nellClotherGroup == 2)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem09();
            }
        }
        if (nellClotherGroup == 3)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem10();
            }
        }
        if (nellClotherGroup == 4)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem11();
            }
        }

    }
    /// <summary>
    /// Toggle for slot 0, saved as group 0, number 0. While buttonTime is above zero it equips or
    /// unequips depending on isEquipmentItem[0]. Once buttonTime has dropped below zero, the call
    /// only resets it to 0.2 and changes nothing, so a further call inside that window does the
    /// toggle. At exactly zero neither branch runs. equipmentItem02 to equipmentItem11 repeat these
    /// steps with their own index and saved pair.
    /// </summary>
    public void equipmentItem01()
    {
		if (buttonTime > 0)
		{
			if (isEquipmentItem[0] == false)
			{
				equipmentItemLabel.SetActive(true);
				// Assigning parent keeps the world position, so the next line is what snaps the
				// label onto the slot's origin.
				equipmentItemLabel.transform.parent = equipmentItem[0].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				// Both the PlayerPrefs keys and the public fields are updated, so
				// detectedEquipment restores this slot on a later Start.
				PlayerPrefs.SetInt("nellClotherGroup", 0);
				PlayerPrefs.SetInt("nellClotherNumber", 0);
				nellClotherGroup = 0;
				nellClotherNumber = 0;

				if (showGameObject != null)
				{
					// Destroy takes effect at the end of the frame; the old preview is removed
					// here because its reference is overwritten just below.
					Destroy(showGameObject);
				}

				// Clones the slot's direct child named image at the preview position; if that
				// child is missing, Find returns null and the .gameObject access throws.
				showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				// Reparenting preserves world scale by changing local scale, so local scale is
				// reset to 1 to match the preview parent.
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				// Clearing every flag first removes the flag of any previously selected slot, so
				// only this slot stays marked.
				allEquipmentisFalse();
				isEquipmentItem[0] = true;
				return;
			}
			else if (isEquipmentItem[0] == true)
			{
				equipmentItemLabel.SetActive(false);
				// Detached to the scene root, so the zero local position below places the hidden
				// label at the world origin.
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				// -1 matches no branch in detectedEquipment, so nothing is restored on the next
				// Start.
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[0] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			// The gate has expired, so this call is spent re-arming the 0.2 second window and does
			// no toggle.
			buttonTime = 0.2f;
		}
        
    }



	/// <summary>
	/// Slot 1, saved as group 0, number 1.
	/// </summary>
	public void equipmentItem02()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[1] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[1].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 0);
				PlayerPrefs.SetInt("nellClotherNumber", 1);
				nellClotherGroup = 0;
				nellClotherNumber = 1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[1] = true;
				return;
			}
			else if (isEquipmentItem[1] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[1] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 2, saved as group 0, number 2.
	/// </summary>
	public void equipmentItem03()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[2] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[2].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 0);
				PlayerPrefs.SetInt("nellClotherNumber", 2);
				nellClotherGroup = 0;
				nellClotherNumber = 2;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[2] = true;
				return;
			}
			else if (isEquipmentItem[2] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[2] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 3, saved as group 1, number 0.
	/// </summary>
	public void equipmentItem04()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[3] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[3].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 1);
				PlayerPrefs.SetInt("nellClotherNumber", 0);
				nellClotherGroup = 1;
				nellClotherNumber = 0;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[3] = true;
				return;
			}
			else if (isEquipmentItem[3] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[3] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 4, saved as group 1, number 1.
	/// </summary>
	public void equipmentItem05()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[4] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[4].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 1);
				PlayerPrefs.SetInt("nellClotherNumber", 1);
				nellClotherGroup = 1;
				nellClotherNumber = 1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[4] = true;
				return;
			}
			else if (isEquipmentItem[4] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[4] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 5, saved as group 1, number 2.
	/// </summary>
	public void equipmentItem06()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[5] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[5].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 1);
				PlayerPrefs.SetInt("nellClotherNumber", 2);
				nellClotherGroup = 1;
				nellClotherNumber = 2;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[5].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[5] = true;
				return;
			}
			else if (isEquipmentItem[5] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[5] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 6, saved as group 1, number 3.
	/// </summary>
	public void equipmentItem07()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[6] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[6].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 1);
				PlayerPrefs.SetInt("nellClotherNumber", 3);
				nellClotherGroup = 1;
				nellClotherNumber = 3;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[6].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[6] = true;
				return;
			}
			else if (isEquipmentItem[6] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[6] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 7, saved as group 1, number 4.
	/// </summary>
	public void equipmentItem08()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[7] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[7].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 1);
				PlayerPrefs.SetInt("nellClotherNumber", 4);
				nellClotherGroup = 1;
				nellClotherNumber = 4;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[7].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[7] = true;
				return;
			}
			else if (isEquipmentItem[7] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[7] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 8, saved as group 2, number 0. Unlike the earlier slots, it also writes nellTailGroup 1
	/// and nellTailNumber 0 on equip and resets both to 0 on unequip.
	/// </summary>
	public void equipmentItem09()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[8] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[8].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 2);
				PlayerPrefs.SetInt("nellClotherNumber", 0);
				// This class only writes the tail keys and never reads them back.
				PlayerPrefs.SetInt("nellTailGroup", 1);
				PlayerPrefs.SetInt("nellTailNumber", 0);
				nellClotherGroup = 2;
				nellClotherNumber = 0;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[8].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[8] = true;
				return;
			}
			else if (isEquipmentItem[8] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				PlayerPrefs.SetInt("nellTailGroup", 0);
				PlayerPrefs.SetInt("nellTailNumber", 0);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[8] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 9, saved as group 3, number 0. It writes 0 to both tail keys on equip and unequip
	/// alike, which replaces the tail group of 1 that slot 8 stores.
	/// </summary>
	public void equipmentItem10()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[9] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[9].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 3);
				PlayerPrefs.SetInt("nellClotherNumber", 0);
				PlayerPrefs.SetInt("nellTailGroup", 0);
				PlayerPrefs.SetInt("nellTailNumber", 0);
				nellClotherGroup = 3;
				nellClotherNumber = 0;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[9].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[9] = true;
				return;
			}
			else if (isEquipmentItem[9] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				PlayerPrefs.SetInt("nellTailGroup", 0);
				PlayerPrefs.SetInt("nellTailNumber", 0);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[9] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
	}

	/// <summary>
	/// Slot 10, saved as group 4, number 0; like slot 9, it writes 0 to both tail keys in either
	/// branch.
	/// </summary>
	public void equipmentItem11()
	{
		if (buttonTime > 0)
		{
			if (isEquipmentItem[10] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[10].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", 4);
				PlayerPrefs.SetInt("nellClotherNumber", 0);
				PlayerPrefs.SetInt("nellTailGroup", 0);
				PlayerPrefs.SetInt("nellTailNumber", 0);
				nellClotherGroup = 4;
				nellClotherNumber = 0;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[10].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[10] = true;
				return;
			}
			else if (isEquipmentItem[10] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellClotherGroup", -1);
				PlayerPrefs.SetInt("nellClotherNumber", -1);
				PlayerPrefs.SetInt("nellTailGroup", 0);
				PlayerPrefs.SetInt("nellTailNumber", 0);
				nellClotherGroup = -1;
				nellClotherNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[10] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			// Same re-arm as in the other slots: no toggle happens on this call.
			buttonTime = 0.2f;
		}
	}
}
