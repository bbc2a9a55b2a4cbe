/*
 * Lets the player pick one cape from nine slots, marks the chosen slot with a label, shows a copy
 * of its picture at a preview spot, and saves the choice to PlayerPrefs as a group and number
 * pair. On Start, buttonValue reads the saved pair, replays the matching slot method to restore
 * the selection, and then hides the object. Each public slot method is a toggle: it selects its
 * slot, or clears it if it is already selected. All of them share the label, the preview object,
 * the selection flags and the buttonTime gate, which Update counts down while the object is
 * active.
 */
using UnityEngine;

public class EquipmentItem_CapeScript : MonoBehaviour {
    /// <summary>
    /// One marker object shared by all slots; selecting a slot moves it under that slot's object,
    /// and clearing the slot detaches and hides it.
    /// </summary>
    [SerializeField]
    private GameObject equipmentItemLabel;

    /// <summary>
    /// Slot objects indexed 0 to 8 by the slot methods; each needs a child named "image", because
    /// selection clones that child for the preview.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;

    /// <summary>
    /// Selection flags parallel to equipmentItem and needing at least nine entries; after a
    /// selection only the chosen index is true, because every flag is cleared first.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;

    /// <summary>
    /// Saved group: 0 covers slots 0 to 5, 1 covers slots 6 to 8, and -1 means no cape is chosen.
    /// </summary>
    public int nellCapeGroup;

    /// <summary>
    /// Position inside the group, so group 1 with number 2 maps to equipmentItem[8].
    /// </summary>
    public int nellCapeNumber;

    [SerializeField]
    private Transform targetShowPosition;

    [SerializeField]
    private GameObject showGameObject;

    [SerializeField]
    private float buttonTime = 2f;
    /// <summary>
    /// The restore runs before the object is hidden, so the label and preview are already set up
    /// when the object is shown again.
    /// </summary>
    private void Start() {
        buttonValue();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears every flag, so that setting one index right after leaves a single selected slot.
    /// </summary>
    private void resetIsequipmentItem() {
		for (int i = 0; i < isEquipmentItem.Length; i++) {
            isEquipmentItem[i] = false;
        }
    }

    /// <summary>
    /// Maps the saved pair to a slot method. A pair outside the listed cases, such as -1/-1 after a
    /// clear, calls nothing and leaves no selection.
    /// </summary>
    private void buttonValue() {
        // GetInt returns 0 for a missing key, so a first run with nothing saved gives group 0 and
        // number 0 and selects slot 0.
        nellCapeGroup = PlayerPrefs.GetInt("nellCapeGroup");

        nellCapeNumber = PlayerPrefs.GetInt("nellCapeNumber");

        // Opens the gate so that the replayed slot method passes its buttonTime > 0 check and does
        // not just rearm the timer.
        buttonTime = 0.2f;
        
        // The checks are separate ifs, not else-ifs, but the number can match only one case, so at
        // most one slot method runs.
        if (nellCapeGroup == 0) {
            if (nellCapeNumber == 0) {
                equipmentItem01();
            }
            if (nellCapeNumber == 1) {
                equipmentItem02();
            }
            if (nellCapeNumber == 2) {
                equipmentItem03();
            }
            if (nellCapeNumber == 3) {
                equipmentItem04();
            }
            if (nellCapeNumber == 4) {
                equipmentItem05();
            }
            if (nellCapeNumber == 5) {
                equipmentItem06();
            }
        }

        // In group 1 the numbers 0, 1 and 2 map to slot methods 07, 08 and 09, which use array
        // indices 6, 7 and 8.
        if (nellCapeGroup == 1) {
            if (nellCapeNumber == 0) {
                equipmentItem07();
            }
            if (nellCapeNumber == 1) {
                equipmentItem08();
            }
            if (nellCapeNumber == 2) {
                equipmentItem09();
            }
        }
    }

    /// <summary>
    /// Runs only while the object is active, so the 0.2 s gate counts down only while the panel is
    /// shown. At 60 fps it falls by about 0.0167 per frame and goes negative after about 12 frames.
    /// </summary>
    private void Update() {
        buttonTime -= 1 * Time.deltaTime;
    }

	/// <summary>
	/// Toggle for slot index 0, saved as group 0, number 0. Slot methods 02 to 09 repeat this body
	/// with their own index and saved pair.
	/// </summary>
	public void equipmentItem01() {
        // The gate splits a click two ways. Inside the window it toggles. Once buttonTime is
        // negative, the first click only resets it to 0.2, and a second click within 0.2 s does
        // the toggle. Because nothing in the toggle branches rearms the timer, later clicks keep
        // alternating between rearming and toggling once the window has passed.
        if (buttonTime > 0f) {
            // An unselected slot is selected even if another slot is currently selected; the
            // shared label, preview and flags are simply moved over to it.
            if (isEquipmentItem[0] == false) {
                equipmentItemLabel.SetActive(true);
                // Setting parent keeps the world position, so the next line zeroes the local
                // position to place the label at the slot's origin.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // The pair is saved here and read back by buttonValue at the next Start; without
                // it the choice would be lost on reload.
                PlayerPrefs.SetInt("nellCapeGroup",0);
                PlayerPrefs.SetInt("nellCapeNumber", 0);

                nellCapeGroup = 0;
                nellCapeNumber = 0;
                // Removes the previous slot's preview so that only one clone exists under
                // targetShowPosition.
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                // Finds the child named "image", clones it at the preview spot, and takes no
                // rotation from the source. If the child is missing, Find returns null and reading
                // gameObject throws.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject,targetShowPosition.position,Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                // Reparenting through parent keeps world scale by changing the local scale, so
                // this resets it to match targetShowPosition's scale.
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                // Clears the flag of any previously selected slot before marking this one, which
                // keeps the flags in step with the single label and preview.
                resetIsequipmentItem();
                isEquipmentItem[0] = true;
            } else if (isEquipmentItem[0] == true) {
                equipmentItemLabel.SetActive(false);
                // Detaching the label sends it to the scene root, so it no longer follows the old
                // slot object.
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // The pair -1/-1 matches no case in buttonValue, so the next Start restores
                // nothing.
                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[0] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
        
    }
    /// <summary>
    /// Toggle for slot index 1, saved as group 0, number 1.
    /// </summary>
    public void equipmentItem02() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[1] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[1].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 0);
                PlayerPrefs.SetInt("nellCapeNumber", 1);

                nellCapeGroup = 0;
                nellCapeNumber = 1;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[1] = true;
            } else if (isEquipmentItem[1] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[1] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Toggle for slot index 2, saved as group 0, number 2.
    /// </summary>
    public void equipmentItem03() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[2] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[2].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 0);
                PlayerPrefs.SetInt("nellCapeNumber", 2);

                nellCapeGroup = 0;
                nellCapeNumber = 2;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[2] = true;
            } else if (isEquipmentItem[2] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[2] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Toggle for slot index 3, saved as group 0, number 3.
    /// </summary>
    public void equipmentItem04() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[3] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[3].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 0);
                PlayerPrefs.SetInt("nellCapeNumber", 3);

                nellCapeGroup = 0;
                nellCapeNumber = 3;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[3] = true;
            } else if (isEquipmentItem[3] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[3] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Toggle for slot index 4, saved as group 0, number 4.
    /// </summary>
    public void equipmentItem05() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[4] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 0);
                PlayerPrefs.SetInt("nellCapeNumber", 4);

                nellCapeGroup = 0;
                nellCapeNumber = 4;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
    
                resetIsequipmentItem();
                isEquipmentItem[4] = true;
            } else if (isEquipmentItem[4] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[4] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Toggle for slot index 5, the last slot of group 0, saved as group 0, number 5.
    /// </summary>
    public void equipmentItem06() {
        if (buttonTime > 0f) {
            
            if (isEquipmentItem[5] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[5].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 0);
                PlayerPrefs.SetInt("nellCapeNumber", 5);

                nellCapeGroup = 0;
                nellCapeNumber = 5;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[5].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[5] = true;
            } else if (isEquipmentItem[5] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[5] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Toggle for slot index 6, the first slot of group 1, so the saved number starts again from 0.
    /// </summary>
    public void equipmentItem07() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[6] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[6].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 1);
                PlayerPrefs.SetInt("nellCapeNumber", 0);

                nellCapeGroup = 1;
                nellCapeNumber = 0;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[6].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[6] = true;
            } else if (isEquipmentItem[6] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[6] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Toggle for slot index 7, saved as group 1, number 1.
    /// </summary>
    public void equipmentItem08() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[7] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[7].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 1);
                PlayerPrefs.SetInt("nellCapeNumber", 1);

                nellCapeGroup = 1;
                nellCapeNumber = 1;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[7].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[7] = true;
            } else if (isEquipmentItem[7] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[7] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Toggle for slot index 8, saved as group 1, number 2. It is the highest index used, so both
    /// arrays need at least nine entries.
    /// </summary>
    public void equipmentItem09() {
        if (buttonTime > 0f) {
            if (isEquipmentItem[8] == false) {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[8].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", 1);
                PlayerPrefs.SetInt("nellCapeNumber", 2);

                nellCapeGroup = 1;
                nellCapeNumber = 2;

                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[8].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                resetIsequipmentItem();
                isEquipmentItem[8] = true;
            } else if (isEquipmentItem[8] == true) {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellCapeGroup", -1);
                PlayerPrefs.SetInt("nellCapeNumber", -1);

                nellCapeGroup = -1;
                nellCapeNumber = -1;
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                isEquipmentItem[8] = false;
            }
        } else if (buttonTime < 0) {
            // Same rearm as the other slots: after this, a click within 0.2 s toggles slot 8.
            buttonTime = 0.2f;
        }
    }
}
