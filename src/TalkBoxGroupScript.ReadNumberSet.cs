/*
 * Advances a talk one line per call. Given the key of the line now shown, readNumberSet stores the
 * next key in the shared readNumber field, often calls UseTextWithFace(), calls that line's method
 * and may fire actions on scene scripts reached through targetObj. A key that ends a talk clears
 * readNumber to the empty string and usually sets isShow to false, sometimes handing control to a
 * scene script before or after. Keys are grouped by prefix (Text1-5, Sand1-1, Shop-1, T-, and
 * stage numbers such as 1-3 or 1-6). The same targetObj index holds different objects in different
 * scenes. A key with no block leaves all state as it was.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public partial class TalkBoxGroupScript : MonoBehaviour {

    /// <summary>
    /// Runs one press of the talk box. Every if below is tested in turn with no early return, but
    /// readNumberSetTemp is never reassigned, so writing readNumber inside a block cannot make a
    /// later block match. The next step waits for the next call. Keys compare with string ==, which
    /// is ordinal and case-sensitive: "text1-5-b2" matches nothing. A null or unknown key matches
    /// no block and changes nothing. Example: "Text1-5-B2" sets readNumber to "Text1-5-B3" and
    /// calls ReadText1_5_B3(). A later call with "Text1-5-B3" moves to B4, and a call with
    /// "Text1-5-B4" closes the talk.
    /// </summary>
    public void readNumberSet(string readNumberSetTemp){

        // Text1-5-S1 is a one-line talk. Its press only closes the box, with no next line and no
        // scene action.
        if(readNumberSetTemp == "Text1-5-S1"){
                // An empty readNumber means no further line is queued. Most closing blocks pair it
                // with isShow = false. The T-S2-4-3 block below is the one that leaves isShow
                // untouched.
                readNumber = "";
                isShow = false;
        }

        // Moving-on blocks store the new key in readNumber first, then call UseTextWithFace(), then
        // the line method. Both calls run with the new key already stored.
        if(readNumberSetTemp == "Text1-5-M2"){
                // The M chain is entered here at M2. Pressing on M2 shows M3, M3 shows M4 and M4
                // shows M5, and a press on M5 closes. That is three line changes and then one
                // closing press, with no scene actions along the way.
                readNumber = "Text1-5-M3";
                UseTextWithFace();
                ReadText1_5_M3();
        }
        if(readNumberSetTemp == "Text1-5-M3"){
                readNumber = "Text1-5-M4";
                UseTextWithFace();
                ReadText1_5_M4();
        }
        if(readNumberSetTemp == "Text1-5-M4"){
                readNumber = "Text1-5-M5";
                UseTextWithFace();
                ReadText1_5_M5();
        }
        // M5 ends the M chain. Because isShow is set false in the same call, the box closes on
        // this press rather than after another line.
        if(readNumberSetTemp == "Text1-5-M5"){
                readNumber = "";
                isShow = false;
        }

        // The N chain is the shortest with a face: one press moves from N1 to N2, and the next
        // press on N2 closes.
        if(readNumberSetTemp == "Text1-5-N1"){
                readNumber = "Text1-5-N2";
                UseTextWithFace();
                ReadText1_5_N2();
        }
        if(readNumberSetTemp == "Text1-5-N2"){
                readNumber = "";
                isShow = false;
        }

        // The B chain runs B1 to B4 in three presses, each calling UseTextWithFace() and the
        // matching ReadText1_5_Bx method. A fourth press on B4 closes.
        if(readNumberSetTemp == "Text1-5-B1"){
                readNumber = "Text1-5-B2";
                UseTextWithFace();
                ReadText1_5_B2();
        }
        if(readNumberSetTemp == "Text1-5-B2"){
                readNumber = "Text1-5-B3";
                UseTextWithFace();
                ReadText1_5_B3();
        }
        if(readNumberSetTemp == "Text1-5-B3"){
                readNumber = "Text1-5-B4";
                UseTextWithFace();
                ReadText1_5_B4();
        }
        if(readNumberSetTemp == "Text1-5-B4"){
                readNumber = "";
                isShow = false;
        }


        // Demo1 and Demo2 only move the line forward. The first scene action of this chain comes
        // on the press that leaves Demo3.
        if(readNumberSetTemp == "Text1-5-Demo1"){
                readNumber = "Text1-5-Demo2";
                UseTextWithFace();
                ReadText1_5_Demo2();
        }
        if(readNumberSetTemp == "Text1-5-Demo2"){
                readNumber = "Text1-5-Demo3";
                UseTextWithFace();
                ReadText1_5_Demo3();
        }
        if(readNumberSetTemp == "Text1-5-Demo3"){
                readNumber = "Text1-5-Demo4";
                UseTextWithFace();
                // Leo walks right on the line that leads to Demo4; the read button comes back when
                // he arrives.
                ReadText1_5_Demo4();
                // GetComponent looks the NPCGroundX1_5Script up again on every call. If
                // targetObj[2] does not carry it, GetComponent yields null and calling Step2
                // throws. By then readNumber has already moved to Demo4 and the line method has
                // run, so state is partly advanced.
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step2();
        }
        if(readNumberSetTemp == "Text1-5-Demo4"){
                // readNumber and isShow are both cleared before Step3 runs, so Step3 starts with
                // the box already marked closed and no key queued.
                readNumber = "";
                isShow = false;
                // Shows the ice-tea icon as the talk ends; Step3 opens Demo5 2 s later, once the icon
                // has slid out again.
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step3();
        }
        // Demo5 starts a separate chain, opened by Step3 after Demo4 closes. Leo waves on Demo6,
        // and Nell takes her pose on Demo9.
        if(readNumberSetTemp == "Text1-5-Demo5"){
                readNumber = "Text1-5-Demo6";
                UseTextWithFace();
                ReadText1_5_Demo6();
                // Step5 runs on the press that leaves Demo5, after UseTextWithFace() and
                // ReadText1_5_Demo6(), so the new line is already set up when it fires.
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step5();
        }
        if(readNumberSetTemp == "Text1-5-Demo6"){
                // Demo6 and Demo7 only move the line forward. The next NPC step waits for the
                // press that leaves Demo8.
                readNumber = "Text1-5-Demo7";
                UseTextWithFace();
                ReadText1_5_Demo7();
        }
        if(readNumberSetTemp == "Text1-5-Demo7"){
                readNumber = "Text1-5-Demo8";
                UseTextWithFace();
                ReadText1_5_Demo8();
        }
        if(readNumberSetTemp == "Text1-5-Demo8"){
                readNumber = "Text1-5-Demo9";
                UseTextWithFace();
                ReadText1_5_Demo9();
                // Step6 fires on the press from Demo8 to Demo9, again after the line method.
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step6();
        }
        if(readNumberSetTemp == "Text1-5-Demo9"){
                // Demo9 moves to Demo10 with no scene action. The press on Demo10 then closes the
                // chain.
                readNumber = "Text1-5-Demo10";
                UseTextWithFace();
                ReadText1_5_Demo10();
        }
        // The end music fades into the stage fade, and targetObj[3] is hidden as this chain closes.
        if(readNumberSetTemp == "Text1-5-Demo10"){
                // Step7 runs first, while readNumber still holds "Text1-5-Demo10" and isShow has
                // not yet been cleared. Only after it returns does this block clear both.
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step7();
                readNumber = "";
                isShow = false;
                targetObj[3].SetActive(false);
        }


        // The P2 chain has two lines. The press on P2_1A shows P2_2A, and the press on P2_2A
        // repositions two objects and closes.
        if(readNumberSetTemp == "Text1-5-P2_1A"){
                readNumber = "Text1-5-P2_2A";
                UseTextWithFace();
                ReadText1_5_P2_2A();
        }
        if(readNumberSetTemp == "Text1-5-P2_2A"){

                // Only z changes here; x and y are read back from the same transform. For example,
                // an object at (3, 2, 5) ends at (3, 2, 0).
                targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, 0);
                // targetObj[1] keeps its x and y and goes to z = -1000. For example, (4, -2, 0)
                // becomes (4, -2, -1000). Both moves happen before the box closes, on the same
                // press.
                targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, - 1000);

                readNumber = "";
                isShow = false;
        }


        // The P3 chain runs P3_1A to P3_4A in three presses, each with a face and a ReadText1_5_P3
        // method. P3_4A closes with no scene action.
        if(readNumberSetTemp == "Text1-5-P3_1A"){
                readNumber = "Text1-5-P3_2A";
                UseTextWithFace();
                ReadText1_5_P3_2A();
        }
        if(readNumberSetTemp == "Text1-5-P3_2A"){
                readNumber = "Text1-5-P3_3A";
                UseTextWithFace();
                ReadText1_5_P3_3A();
        }
        if(readNumberSetTemp == "Text1-5-P3_3A"){
                readNumber = "Text1-5-P3_4A";
                UseTextWithFace();
                ReadText1_5_P3_4A();
        }
        if(readNumberSetTemp == "Text1-5-P3_4A"){
                readNumber = "";
                isShow = false;
        }


        // Sand1-1-1 moves to Sand1-1-2 and also plays the Animator state named "Duck" on
        // targetObj[1]. In this chain targetObj[1] carries the Animator, while targetObj[0]
        // carries SandSceneScript.
        if(readNumberSetTemp == "Sand1-1-1"){
                readNumber = "Sand1-1-2";
                UseTextWithFace();
                Sand1_1_2();
                // Animator.Play jumps straight to the named state without a blended transition.
                // The state name must exist on that Animator's controller.
                targetObj[1].GetComponent<Animator>().Play("Duck");
        }
        // Sand1-1-2, Sand1-1-3 and Sand1-1-4 each close the box and call a different
        // SandSceneScript action (Action11, Action13 and Action18). Each closing press hands
        // control back to the scene script at its own point.
        if(readNumberSetTemp == "Sand1-1-2"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<SandSceneScript>().Action11();
        }
        if(readNumberSetTemp == "Sand1-1-3"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<SandSceneScript>().Action13();
        }
        if(readNumberSetTemp == "Sand1-1-4"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<SandSceneScript>().Action18();
        }
        // Sand1-1-5 and Sand1-1-6 each show one more line. The press on Sand1-1-7 closes and calls
        // Action23.
        if(readNumberSetTemp == "Sand1-1-5"){
                readNumber = "Sand1-1-6";
                UseTextWithFace();
                Sand1_1_6();
        }
        if(readNumberSetTemp == "Sand1-1-6"){
                readNumber = "Sand1-1-7";
                UseTextWithFace();
                Sand1_1_7();
        }
        if(readNumberSetTemp == "Sand1-1-7"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<SandSceneScript>().Action23();
        }
        // From here the Sand chain runs from 8 to 52 in one press-by-press sequence, firing
        // SandSceneScript actions on chosen lines. The same action, such as LeoSideEye or LeoSmug,
        // recurs on several lines.
        if(readNumberSetTemp == "Sand1-1-8"){
                readNumber = "Sand1-1-9";
                UseTextWithFace();
                Sand1_1_9();
                // Scene actions in the Sand chain are called after UseTextWithFace() and the line
                // method. NellJump therefore fires once Sand1-1-9 is already queued in readNumber.
                targetObj[0].GetComponent<SandSceneScript>().NellJump();
        }
        if(readNumberSetTemp == "Sand1-1-9"){
                readNumber = "Sand1-1-10";
                UseTextWithFace();
                Sand1_1_10();
                // LeoMockery appears only on the press from Sand1-1-9 to Sand1-1-10.
                targetObj[0].GetComponent<SandSceneScript>().LeoMockery();
        }
        if(readNumberSetTemp == "Sand1-1-10"){
                readNumber = "Sand1-1-11";
                UseTextWithFace();
                Sand1_1_11();
                targetObj[0].GetComponent<SandSceneScript>().LeoSideEye();
        }
        // Sand1-1-11 and Sand1-1-12 advance the line with no scene action.
        if(readNumberSetTemp == "Sand1-1-11"){
                readNumber = "Sand1-1-12";
                UseTextWithFace();
                Sand1_1_12();
        }
        if(readNumberSetTemp == "Sand1-1-12"){
                readNumber = "Sand1-1-13";
                UseTextWithFace();
                Sand1_1_13();
        }
        // Two actions fire on the same step, LeoPokerface then Action27, in that order.
        if(readNumberSetTemp == "Sand1-1-13"){
                readNumber = "Sand1-1-14";
                UseTextWithFace();
                Sand1_1_14();
                targetObj[0].GetComponent<SandSceneScript>().LeoPokerface();
                targetObj[0].GetComponent<SandSceneScript>().Action27();
        }
        if(readNumberSetTemp == "Sand1-1-14"){
                // Sand1-1-14 clears readNumber and sets isShow false, so the presses from
                // Sand1-1-8 stop here. Sand1-1-15 is only reached when a later call passes that
                // key.
                readNumber = "";
                isShow = false;
        }


        // Sand1-1-15x sits between 15 and 16 as its own key. Two presses are therefore needed to
        // get from 15 to 16, and these two steps call ReadSand methods rather than Sand methods.
        if(readNumberSetTemp == "Sand1-1-15"){
                readNumber = "Sand1-1-15x";
                UseTextWithFace();
                ReadSand1_1_15x();
        }
        if(readNumberSetTemp == "Sand1-1-15x"){
                readNumber = "Sand1-1-16";
                UseTextWithFace();
                ReadSand1_1_16();
                // LeoColdsmile fires here and again on the press from Sand1-1-24 to Sand1-1-25.
                targetObj[0].GetComponent<SandSceneScript>().LeoColdsmile();
        }
        if(readNumberSetTemp == "Sand1-1-16"){
                // From Sand1-1-16 to Sand1-1-20 each press only advances the line, five in a row
                // with no scene action.
                readNumber = "Sand1-1-17";
                UseTextWithFace();
                Sand1_1_17();
        }
        if(readNumberSetTemp == "Sand1-1-17"){
                readNumber = "Sand1-1-18";
                UseTextWithFace();
                Sand1_1_18();
        }
        if(readNumberSetTemp == "Sand1-1-18"){
                readNumber = "Sand1-1-19";
                UseTextWithFace();
                Sand1_1_19();
        }
        if(readNumberSetTemp == "Sand1-1-19"){
                readNumber = "Sand1-1-20";
                UseTextWithFace();
                Sand1_1_20();
        }
        if(readNumberSetTemp == "Sand1-1-20"){
                readNumber = "Sand1-1-21";
                UseTextWithFace();
                Sand1_1_21();
        }
        if(readNumberSetTemp == "Sand1-1-21"){
                readNumber = "Sand1-1-22";
                UseTextWithFace();
                Sand1_1_22();
                // LeoYey fires here and again on the press from Sand1-1-42 to Sand1-1-43.
                targetObj[0].GetComponent<SandSceneScript>().LeoYey();
        }
        if(readNumberSetTemp == "Sand1-1-22"){
                readNumber = "Sand1-1-23";
                UseTextWithFace();
                Sand1_1_23();
        }
        if(readNumberSetTemp == "Sand1-1-23"){
                readNumber = "Sand1-1-24";
                UseTextWithFace();
                Sand1_1_24();
        }
        if(readNumberSetTemp == "Sand1-1-24"){
                readNumber = "Sand1-1-25";
                UseTextWithFace();
                Sand1_1_25();
                targetObj[0].GetComponent<SandSceneScript>().LeoColdsmile();
        }
        if(readNumberSetTemp == "Sand1-1-25"){
                readNumber = "Sand1-1-26";
                UseTextWithFace();
                Sand1_1_26();
        }
        if(readNumberSetTemp == "Sand1-1-26"){
                readNumber = "Sand1-1-27";
                UseTextWithFace();
                Sand1_1_27();
        }
        if(readNumberSetTemp == "Sand1-1-27"){
                readNumber = "Sand1-1-28";
                UseTextWithFace();
                Sand1_1_28();
                // LeoSmug recurs on the presses leaving Sand1-1-27, 33, 40 and 47. Changing one of
                // these lines means checking which expression is meant to be showing at that
                // point.
                targetObj[0].GetComponent<SandSceneScript>().LeoSmug();
        }
        if(readNumberSetTemp == "Sand1-1-28"){
                readNumber = "Sand1-1-29";
                UseTextWithFace();
                Sand1_1_29();
        }
        if(readNumberSetTemp == "Sand1-1-29"){
                readNumber = "Sand1-1-30";
                UseTextWithFace();
                Sand1_1_30();
                // LeoSideEye recurs on the presses leaving Sand1-1-10, 29, 34, 37, 45 and 48.
                targetObj[0].GetComponent<SandSceneScript>().LeoSideEye();
        }
        if(readNumberSetTemp == "Sand1-1-30"){
                readNumber = "Sand1-1-31";
                UseTextWithFace();
                Sand1_1_31();
        }
        if(readNumberSetTemp == "Sand1-1-31"){
                readNumber = "Sand1-1-32";
                UseTextWithFace();
                Sand1_1_32();
        }
        if(readNumberSetTemp == "Sand1-1-32"){
                readNumber = "Sand1-1-33";
                UseTextWithFace();
                Sand1_1_33();
                // NellDuck fires only on the press from Sand1-1-32 to Sand1-1-33. The next press
                // follows at once with LeoSmug.
                targetObj[0].GetComponent<SandSceneScript>().NellDuck();
        }
        if(readNumberSetTemp == "Sand1-1-33"){
                readNumber = "Sand1-1-34";
                UseTextWithFace();
                Sand1_1_34();
                targetObj[0].GetComponent<SandSceneScript>().LeoSmug();
        }
        if(readNumberSetTemp == "Sand1-1-34"){
                readNumber = "Sand1-1-35";
                UseTextWithFace();
                Sand1_1_35();
                targetObj[0].GetComponent<SandSceneScript>().LeoSideEye();
        }
        if(readNumberSetTemp == "Sand1-1-35"){
                readNumber = "Sand1-1-36";
                UseTextWithFace();
                Sand1_1_36();
        }
        if(readNumberSetTemp == "Sand1-1-36"){
                readNumber = "Sand1-1-37";
                UseTextWithFace();
                Sand1_1_37();
                // LeoPose appears only on the press leaving Sand1-1-36.
                targetObj[0].GetComponent<SandSceneScript>().LeoPose();
        }
        if(readNumberSetTemp == "Sand1-1-37"){
                readNumber = "Sand1-1-38";
                UseTextWithFace();
                Sand1_1_38();
                targetObj[0].GetComponent<SandSceneScript>().LeoSideEye();
        }
        if(readNumberSetTemp == "Sand1-1-38"){
                readNumber = "Sand1-1-39";
                UseTextWithFace();
                Sand1_1_39();
        }
        if(readNumberSetTemp == "Sand1-1-39"){
                readNumber = "Sand1-1-40";
                UseTextWithFace();
                Sand1_1_40();
                // NellIdle fires on the press from Sand1-1-39 to Sand1-1-40.
                targetObj[0].GetComponent<SandSceneScript>().NellIdle();
        }
        if(readNumberSetTemp == "Sand1-1-40"){
                readNumber = "Sand1-1-41";
                UseTextWithFace();
                Sand1_1_41();
                targetObj[0].GetComponent<SandSceneScript>().LeoSmug();
        }
        if(readNumberSetTemp == "Sand1-1-41"){
                readNumber = "Sand1-1-42";
                UseTextWithFace();
                Sand1_1_42();
        }
        if(readNumberSetTemp == "Sand1-1-42"){
                readNumber = "Sand1-1-43";
                UseTextWithFace();
                Sand1_1_43();
                targetObj[0].GetComponent<SandSceneScript>().LeoYey();
        }
        if(readNumberSetTemp == "Sand1-1-43"){
                // Sand1-1-43 jumps straight to Sand1-1-45, so Sand1_1_45() runs and no press from
                // 43 ever shows 44. Example: a call with "Sand1-1-43" sets readNumber to
                // "Sand1-1-45", and the next call with that key moves on to 46.
                readNumber = "Sand1-1-45";
                UseTextWithFace();
                Sand1_1_45();
        }
        if(readNumberSetTemp == "Sand1-1-44"){
                // The Sand1-1-44 block leads to the same next line as 43. It is reached only when
                // a call passes "Sand1-1-44" directly, and both paths then share the steps from 45
                // onward.
                readNumber = "Sand1-1-45";
                UseTextWithFace();
                Sand1_1_45();
        }
        if(readNumberSetTemp == "Sand1-1-45"){
                readNumber = "Sand1-1-46";
                UseTextWithFace();
                Sand1_1_46();
                targetObj[0].GetComponent<SandSceneScript>().LeoSideEye();
        }

        if(readNumberSetTemp == "Sand1-1-46"){
                readNumber = "Sand1-1-47";
                UseTextWithFace();
                Sand1_1_47();
        }
        if(readNumberSetTemp == "Sand1-1-47"){
                readNumber = "Sand1-1-48";
                UseTextWithFace();
                Sand1_1_48();
                targetObj[0].GetComponent<SandSceneScript>().LeoSmug();
        }
        if(readNumberSetTemp == "Sand1-1-48"){
                readNumber = "Sand1-1-49";
                UseTextWithFace();
                Sand1_1_49();
                targetObj[0].GetComponent<SandSceneScript>().LeoSideEye();
        }
        if(readNumberSetTemp == "Sand1-1-49"){
                readNumber = "Sand1-1-50";
                UseTextWithFace();
                Sand1_1_50();
        }
        if(readNumberSetTemp == "Sand1-1-50"){
                readNumber = "Sand1-1-51";
                UseTextWithFace();
                Sand1_1_51();
                // Action30 fires on the press from Sand1-1-50 to Sand1-1-51.
                targetObj[0].GetComponent<SandSceneScript>().Action30();
        }
        if(readNumberSetTemp == "Sand1-1-51"){
                readNumber = "Sand1-1-52";
                UseTextWithFace();
                // This last step calls ReadSand1_1_52() rather than a Sand method. The press on
                // Sand1-1-52 then closes with no scene action.
                ReadSand1_1_52();
        }
        if(readNumberSetTemp == "Sand1-1-52"){
                readNumber = "";
                isShow = false;
        }


        // Shop-1-A1 and Shop-1-A2 are one-line talks that close at once and call Action2 or
        // Action5 on ShopScenesScripted1_1, which sits on targetObj[0] in this scene.
        if(readNumberSetTemp == "Shop-1-A1"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action2();
        }
        if(readNumberSetTemp == "Shop-1-A2"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action5();
        }
        if(readNumberSetTemp == "Shop-1-A3"){
                // A3 through A6 each show one more line with no scene action. The press on A7 then
                // closes and calls Action7.
                readNumber = "Shop-1-A4";
                UseTextWithFace();
                Shop_1_A4();
        }
        if(readNumberSetTemp == "Shop-1-A4"){
                readNumber = "Shop-1-A5";
                UseTextWithFace();
                Shop_1_A5();
        }
        if(readNumberSetTemp == "Shop-1-A5"){
                readNumber = "Shop-1-A6";
                UseTextWithFace();
                Shop_1_A6();
        }
        if(readNumberSetTemp == "Shop-1-A6"){
                readNumber = "Shop-1-A7";
                UseTextWithFace();
                Shop_1_A7();
        }
        if(readNumberSetTemp == "Shop-1-A7"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action7();
        }
        // A8 is another one-line talk, closing with Action9.
        if(readNumberSetTemp == "Shop-1-A8"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action9();
        }
        if(readNumberSetTemp == "Shop-1-A9"){
                readNumber = "Shop-1-A10";
                UseTextWithFace();
                Shop_1_A10();
                // The press from A9 to A10 fires Action11, and the press on A10 closes with
                // Action12. Action11 fires again on the press leaving A24.
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action11();
        }
        if(readNumberSetTemp == "Shop-1-A10"){
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action12();
        }
        if(readNumberSetTemp == "Shop-1-A11"){
                readNumber = "Shop-1-A12";
                UseTextWithFace();
                // A11 to A15 form one run. Action14 fires leaving A12 (and again leaving A17),
                // Action15 fires leaving A13, NellDuck fires leaving A14, and Action16 fires
                // leaving A15 (and again leaving A21).
                Shop_1_A12();
        }
        if(readNumberSetTemp == "Shop-1-A12"){
                readNumber = "Shop-1-A13";
                UseTextWithFace();
                Shop_1_A13();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action14();
        }
        if(readNumberSetTemp == "Shop-1-A13"){
                readNumber = "Shop-1-A14";
                UseTextWithFace();
                Shop_1_A14();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action15();
        }
        if(readNumberSetTemp == "Shop-1-A14"){
                readNumber = "Shop-1-A15";
                UseTextWithFace();
                Shop_1_A15();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().NellDuck();
        }
        if(readNumberSetTemp == "Shop-1-A15"){
                readNumber = "Shop-1-A16";
                UseTextWithFace();
                Shop_1_A16();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action16();
        }
        if(readNumberSetTemp == "Shop-1-A16"){
            readNumber = "";
            isShow = false;
            // A16 closes the run with Action17. The next talk starts only when a call passes
            // "Shop-1-A17".
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action17();
        }
        if(readNumberSetTemp == "Shop-1-A17"){
                readNumber = "Shop-1-A18";
                UseTextWithFace();
                Shop_1_A18();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action14();
        }
        if(readNumberSetTemp == "Shop-1-A18"){
                readNumber = "Shop-1-A19";
                UseTextWithFace();
                Shop_1_A19();
                // Action19 fires on the presses leaving A18, A23 and A25, each time after the new
                // line's method has run.
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action19();
        }
        if(readNumberSetTemp == "Shop-1-A19"){
                readNumber = "Shop-1-A20";
                UseTextWithFace();
                Shop_1_A20();
        }
        if(readNumberSetTemp == "Shop-1-A20"){
                readNumber = "Shop-1-A21";
                UseTextWithFace();
                Shop_1_A21();
        }
        if(readNumberSetTemp == "Shop-1-A21"){
                readNumber = "Shop-1-A22";
                UseTextWithFace();
                Shop_1_A22();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action16();
        }
        if(readNumberSetTemp == "Shop-1-A22"){
                readNumber = "Shop-1-A23";
                UseTextWithFace();
                Shop_1_A23();
        }
        if(readNumberSetTemp == "Shop-1-A23"){
                readNumber = "Shop-1-A24";
                UseTextWithFace();
                Shop_1_A24();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action19();
        }
        if(readNumberSetTemp == "Shop-1-A24"){
                readNumber = "Shop-1-A25";
                UseTextWithFace();
                Shop_1_A25();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action11();
        }
        if(readNumberSetTemp == "Shop-1-A25"){
                readNumber = "Shop-1-A26";
                UseTextWithFace();
                Shop_1_A26();
                targetObj[0].GetComponent<ShopScenesScripted1_1>().Action19();
        }
        if(readNumberSetTemp == "Shop-1-A26"){
                readNumber = "Shop-1-A27";
                UseTextWithFace();
                Shop_1_A27();
        }
        if(readNumberSetTemp == "Shop-1-A27"){
                readNumber = "Shop-1-A28";
                UseTextWithFace();
                Shop_1_A28();
        }
        if(readNumberSetTemp == "Shop-1-A28"){
            readNumber = "";
            isShow = false;
            // A28 ends the A talks, closing the box and calling Action20.
            targetObj[0].GetComponent<ShopScenesScripted1_1>().Action20();
        }


        if(readNumberSetTemp == "Shop-1-B1"){
                readNumber = "Shop-1-B2";
                UseTextWithFace();
                Shop_1_B2();
                // The B chain uses targetObj[1] with ShopScenesScripted1_2. Each press from B1
                // through B6 fires one action, and B7 closes with Action11.
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action4();
        }
        if(readNumberSetTemp == "Shop-1-B2"){
                readNumber = "Shop-1-B3";
                UseTextWithFace();
                Shop_1_B3();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action7();
        }
        if(readNumberSetTemp == "Shop-1-B3"){
                readNumber = "Shop-1-B4";
                UseTextWithFace();
                Shop_1_B4();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action8();
        }
        if(readNumberSetTemp == "Shop-1-B4"){
                readNumber = "Shop-1-B5";
                UseTextWithFace();
                Shop_1_B5();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action9();
        }
        if(readNumberSetTemp == "Shop-1-B5"){
                readNumber = "Shop-1-B6";
                UseTextWithFace();
                Shop_1_B6();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action10();
        }
        if(readNumberSetTemp == "Shop-1-B6"){
                readNumber = "Shop-1-B7";
                UseTextWithFace();
                Shop_1_B7();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action15();
        }
        if(readNumberSetTemp == "Shop-1-B7"){
            readNumber = "";
            isShow = false;
            targetObj[1].GetComponent<ShopScenesScripted1_2>().Action11();
        }
        if(readNumberSetTemp == "Shop-1-B8"){
                readNumber = "Shop-1-B9";
                UseTextWithFace();
                Shop_1_B9();
                // Action9 here repeats the action fired leaving B4. The press leaving B9 calls
                // Action11X, a different method from the Action11 that B7 calls.
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action9();
        }
        if(readNumberSetTemp == "Shop-1-B9"){
                readNumber = "Shop-1-B10";
                UseTextWithFace();
                Shop_1_B10();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action11X();
        }
        if(readNumberSetTemp == "Shop-1-B10"){
                readNumber = "Shop-1-B11";
                UseTextWithFace();
                Shop_1_B11();
        }
        if(readNumberSetTemp == "Shop-1-B11"){
                readNumber = "Shop-1-B12";
                UseTextWithFace();
                Shop_1_B12();
        }
        if(readNumberSetTemp == "Shop-1-B12"){
                readNumber = "Shop-1-B13";
                UseTextWithFace();
                Shop_1_B13();
                // Action7 fires on the presses leaving B2, B12 and B18. Action8 fires leaving B3
                // and B15, and Action15 fires leaving B6, B14 and B20.
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action7();
        }
        if(readNumberSetTemp == "Shop-1-B13"){
                readNumber = "Shop-1-B14";
                UseTextWithFace();
                Shop_1_B14();
        }
        if(readNumberSetTemp == "Shop-1-B14"){
                readNumber = "Shop-1-B15";
                UseTextWithFace();
                Shop_1_B15();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action15();
        }
        if(readNumberSetTemp == "Shop-1-B15"){
                readNumber = "Shop-1-B16";
                UseTextWithFace();
                Shop_1_B16();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action8();
        }
        if(readNumberSetTemp == "Shop-1-B16"){
                readNumber = "Shop-1-B17";
                UseTextWithFace();
                Shop_1_B17();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action16();
        }
        if(readNumberSetTemp == "Shop-1-B17"){
                readNumber = "Shop-1-B18";
                UseTextWithFace();
                Shop_1_B18();
        }
        if(readNumberSetTemp == "Shop-1-B18"){
                readNumber = "Shop-1-B19";
                UseTextWithFace();
                Shop_1_B19();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action7();
        }
        if(readNumberSetTemp == "Shop-1-B19"){
                readNumber = "";
                isShow = false;
                // typeSpeed is a shared field, and this block sets it to 0.25 as the talk closes.
                // The value stays in force for any line shown afterward until another block
                // assigns it, as B20 below does.
                typeSpeed = 0.25f;
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action23();
        }
        if(readNumberSetTemp == "Shop-1-B20"){
                readNumber = "Shop-1-B21";
                UseTextWithFace();
                // Shop_1_B21() runs before typeSpeed is set to 3. Any read of typeSpeed made
                // during that call still sees the earlier value, and only later reads see 3.
                Shop_1_B21();
                // KnockTeaAway then Action15 run in that order on the same press.
                targetObj[1].GetComponent<ShopScenesScripted1_2>().KnockTeaAway();
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action15();
                // Nothing in the B21 closing block resets typeSpeed, so 3 is still the value after
                // this talk ends.
                typeSpeed = 3f;
        }
        if(readNumberSetTemp == "Shop-1-B21"){
                readNumber = "";
                isShow = false;
                // Action18 runs after the box is already marked closed.
                targetObj[1].GetComponent<ShopScenesScripted1_2>().Action18();
        }



        // The C blocks use targetObj[2] with ShopScenesScripted1_3.
        if(readNumberSetTemp == "Shop-1-C1"){
                readNumber = "Shop-1-C2";
                UseTextWithFace();
                // C1 and C2 only advance. Action3, Action4 and Action5 fire on the presses leaving
                // C3, C5 and C7, and C9 closes with Action6.
                Shop_1_C2();
        }
        if(readNumberSetTemp == "Shop-1-C2"){
                readNumber = "Shop-1-C3";
                UseTextWithFace();
                Shop_1_C3();
        }
        if(readNumberSetTemp == "Shop-1-C3"){
                readNumber = "Shop-1-C4";
                UseTextWithFace();
                Shop_1_C4();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action3();
        }
        if(readNumberSetTemp == "Shop-1-C4"){
                readNumber = "Shop-1-C5";
                UseTextWithFace();
                Shop_1_C5();
        }
        if(readNumberSetTemp == "Shop-1-C5"){
                readNumber = "Shop-1-C6";
                UseTextWithFace();
                Shop_1_C6();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action4();
        }
        if(readNumberSetTemp == "Shop-1-C6"){
                readNumber = "Shop-1-C7";
                UseTextWithFace();
                Shop_1_C7();
        }
        if(readNumberSetTemp == "Shop-1-C7"){
                readNumber = "Shop-1-C8";
                UseTextWithFace();
                Shop_1_C8();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action5();
        }
        if(readNumberSetTemp == "Shop-1-C8"){
                readNumber = "Shop-1-C9";
                UseTextWithFace();
                Shop_1_C9();
        }
        if(readNumberSetTemp == "Shop-1-C9"){
                readNumber = "";
                isShow = false;
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action6();
        }
        // Most steps from C10 to C26 pair Action12 or Action13 with PlayRandomVoice, which runs
        // after the other action on each of these lines.
        if(readNumberSetTemp == "Shop-1-C10"){
                readNumber = "Shop-1-C11";
                UseTextWithFace();
                Shop_1_C11();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
                // PlayAmbientSound runs only on the press leaving C10, and FadeOutAmbientSound
                // runs only on the press leaving C26. The ambient sound therefore covers the lines
                // from C11 until the fade begins as C27 appears.
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayAmbientSound();
        }
        if(readNumberSetTemp == "Shop-1-C11"){
                readNumber = "Shop-1-C12";
                UseTextWithFace();
                Shop_1_C12();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C12"){
                readNumber = "Shop-1-C13";
                UseTextWithFace();
                Shop_1_C13();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C13"){
                readNumber = "Shop-1-C14";
                UseTextWithFace();
                Shop_1_C14();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C14"){
                readNumber = "Shop-1-C15";
                UseTextWithFace();
                Shop_1_C15();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C15"){
                readNumber = "Shop-1-C16";
                UseTextWithFace();
                Shop_1_C16();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C16"){
                readNumber = "Shop-1-C17";
                UseTextWithFace();
                Shop_1_C17();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C17"){
                readNumber = "Shop-1-C18";
                UseTextWithFace();
                Shop_1_C18();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C18"){
                readNumber = "Shop-1-C19";
                UseTextWithFace();
                Shop_1_C19();
                // C18 and C19 fire only PlayRandomVoice, with no Action12 or Action13 alongside.
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C19"){
                readNumber = "Shop-1-C20";
                UseTextWithFace();
                Shop_1_C20();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C20"){
                readNumber = "Shop-1-C21";
                UseTextWithFace();
                Shop_1_C21();
                // C20 is the one step in this run where Action12 fires without a voice call.
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
        }
        if(readNumberSetTemp == "Shop-1-C21"){
                readNumber = "Shop-1-C22";
                UseTextWithFace();
                Shop_1_C22();
                // C21, C23, C24 and C25 fire only PlayRandomVoice.
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C22"){
                readNumber = "Shop-1-C23";
                UseTextWithFace();
                Shop_1_C23();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C23"){
                readNumber = "Shop-1-C24";
                UseTextWithFace();
                Shop_1_C24();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C24"){
                readNumber = "Shop-1-C25";
                UseTextWithFace();
                Shop_1_C25();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        if(readNumberSetTemp == "Shop-1-C25"){
                readNumber = "Shop-1-C26";
                UseTextWithFace();
                Shop_1_C26();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
        }
        // C26 runs Action12, PlayRandomVoice, then FadeOutAmbientSound before C27 closes.
        if(readNumberSetTemp == "Shop-1-C26"){
                readNumber = "Shop-1-C27";
                UseTextWithFace();
                Shop_1_C27();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().PlayRandomVoice();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().FadeOutAmbientSound();
        }
        if(readNumberSetTemp == "Shop-1-C27"){
            readNumber = "";
            isShow = false;
            // C27 closes with Action14. The C28 talk starts only when a call passes that key.
            targetObj[2].GetComponent<ShopScenesScripted1_3>().Action14();
        }
        if(readNumberSetTemp == "Shop-1-C28"){
                readNumber = "Shop-1-C29";
                UseTextWithFace();
                Shop_1_C29();
                // Action16 fires on the presses leaving C28 and C33. LeoSus fires on the press
                // leaving C32, and the press on C34 closes with Action20.
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action16();
        }
        if(readNumberSetTemp == "Shop-1-C29"){
                readNumber = "Shop-1-C30";
                UseTextWithFace();
                Shop_1_C30();
        }
        if(readNumberSetTemp == "Shop-1-C30"){
                readNumber = "Shop-1-C31";
                UseTextWithFace();
                Shop_1_C31();
        }
        if(readNumberSetTemp == "Shop-1-C31"){
                readNumber = "Shop-1-C32";
                UseTextWithFace();
                Shop_1_C32();
        }
        if(readNumberSetTemp == "Shop-1-C32"){
                readNumber = "Shop-1-C33";
                UseTextWithFace();
                Shop_1_C33();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().LeoSus();
        }
        if(readNumberSetTemp == "Shop-1-C33"){
                readNumber = "Shop-1-C34";
                UseTextWithFace();
                Shop_1_C34();
                targetObj[2].GetComponent<ShopScenesScripted1_3>().Action16();
        }
        if(readNumberSetTemp == "Shop-1-C34"){
            readNumber = "";
            isShow = false;
            targetObj[2].GetComponent<ShopScenesScripted1_3>().Action20();
        }



        if(readNumberSetTemp == "Shop-1-D2"){
                readNumber = "Shop-1-D3";
                UseTextWithFace();
                Shop_1_D3();
                // The D chain is entered at D2 and uses targetObj[3] with ShopScenesScripted1_4.
                // Action6 fires on the presses leaving D2, D5 and D12.
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action6();
        }
        if(readNumberSetTemp == "Shop-1-D3"){
                readNumber = "Shop-1-D4";
                UseTextWithFace();
                Shop_1_D4();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action7();
        }
        if(readNumberSetTemp == "Shop-1-D4"){
                readNumber = "Shop-1-D5";
                UseTextWithFace();
                Shop_1_D5();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action8();
        }
        if(readNumberSetTemp == "Shop-1-D5"){
                readNumber = "Shop-1-D6";
                UseTextWithFace();
                Shop_1_D6();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action6();
        }
        if(readNumberSetTemp == "Shop-1-D6"){
                readNumber = "Shop-1-D7";
                UseTextWithFace();
                Shop_1_D7();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action9();
        }
        if(readNumberSetTemp == "Shop-1-D7"){
                readNumber = "Shop-1-D8";
                UseTextWithFace();
                Shop_1_D8();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action10();
        }
        if(readNumberSetTemp == "Shop-1-D8"){
                readNumber = "Shop-1-D9";
                UseTextWithFace();
                Shop_1_D9();
                // Action11 fires leaving D8 and D15. Action12 fires leaving D9, D14 and D18, and
                // Action13 fires leaving D11 and D20.
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action11();
        }
        if(readNumberSetTemp == "Shop-1-D9"){
                readNumber = "Shop-1-D10";
                UseTextWithFace();
                Shop_1_D10();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action12();
        }
        if(readNumberSetTemp == "Shop-1-D10"){
                readNumber = "Shop-1-D11";
                UseTextWithFace();
                // D10, D13, D17, D19, D21 and D23 only advance, with no D action.
                Shop_1_D11();
        }
        if(readNumberSetTemp == "Shop-1-D11"){
                readNumber = "Shop-1-D12";
                UseTextWithFace();
                Shop_1_D12();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action13();
        }
        if(readNumberSetTemp == "Shop-1-D12"){
                readNumber = "Shop-1-D13";
                UseTextWithFace();
                Shop_1_D13();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action6();
        }
        if(readNumberSetTemp == "Shop-1-D13"){
                readNumber = "Shop-1-D14";
                UseTextWithFace();
                Shop_1_D14();
        }
        if(readNumberSetTemp == "Shop-1-D14"){
                readNumber = "Shop-1-D15";
                UseTextWithFace();
                Shop_1_D15();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action12();
        }
        if(readNumberSetTemp == "Shop-1-D15"){
                readNumber = "Shop-1-D16";
                UseTextWithFace();
                Shop_1_D16();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action11();
        }
        if(readNumberSetTemp == "Shop-1-D16"){
                readNumber = "Shop-1-D17";
                UseTextWithFace();
                Shop_1_D17();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action14();
        }
        if(readNumberSetTemp == "Shop-1-D17"){
                readNumber = "Shop-1-D18";
                UseTextWithFace();
                Shop_1_D18();
        }
        if(readNumberSetTemp == "Shop-1-D18"){
                readNumber = "Shop-1-D19";
                UseTextWithFace();
                Shop_1_D19();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action12();
        }
        if(readNumberSetTemp == "Shop-1-D19"){
                readNumber = "Shop-1-D20";
                UseTextWithFace();
                Shop_1_D20();
        }
        if(readNumberSetTemp == "Shop-1-D20"){
                readNumber = "Shop-1-D21";
                UseTextWithFace();
                Shop_1_D21();
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action13();
        }
        if(readNumberSetTemp == "Shop-1-D21"){
                readNumber = "Shop-1-D22";
                UseTextWithFace();
                Shop_1_D22();
        }
        if(readNumberSetTemp == "Shop-1-D22"){
                readNumber = "Shop-1-D23";
                UseTextWithFace();
                Shop_1_D23();
                // Action15 fires only on the press leaving D22.
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action15();
        }
        if(readNumberSetTemp == "Shop-1-D23"){
                readNumber = "Shop-1-D24";
                UseTextWithFace();
                Shop_1_D24();
        }
        if(readNumberSetTemp == "Shop-1-D24"){
                readNumber = "";
                isShow = false;
                // D24 closes and calls Action16, the last D action in this method.
                targetObj[3].GetComponent<ShopScenesScripted1_4>().Action16();
        }


        if(readNumberSetTemp == "T-T1-1test"){
                // T-T1-1test closes at once, like the other one-line keys.
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "Text1-5-1A"){
                // The 1A to 16A chain makes fifteen presses, each calling UseTextWithFace() and
                // the matching Text1_5 method with no scene action. Example: "Text1-5-9A" queues
                // "Text1-5-10A" and calls Text1_5_10A().
                readNumber = "Text1-5-2A";
                UseTextWithFace();
                Text1_5_2A();
        }
        if(readNumberSetTemp == "Text1-5-2A"){
                readNumber = "Text1-5-3A";
                UseTextWithFace();
                Text1_5_3A();
        }
        if(readNumberSetTemp == "Text1-5-3A"){
                readNumber = "Text1-5-4A";
                UseTextWithFace();
                Text1_5_4A();
        }
        if(readNumberSetTemp == "Text1-5-4A"){
                readNumber = "Text1-5-5A";
                UseTextWithFace();
                Text1_5_5A();
        }
        if(readNumberSetTemp == "Text1-5-5A"){
                readNumber = "Text1-5-6A";
                UseTextWithFace();
                Text1_5_6A();
        }
        if(readNumberSetTemp == "Text1-5-6A"){
                readNumber = "Text1-5-7A";
                UseTextWithFace();
                Text1_5_7A();
        }
        if(readNumberSetTemp == "Text1-5-7A"){
                readNumber = "Text1-5-8A";
                UseTextWithFace();
                Text1_5_8A();
        }
        if(readNumberSetTemp == "Text1-5-8A"){
                readNumber = "Text1-5-9A";
                UseTextWithFace();
                Text1_5_9A();
        }
        if(readNumberSetTemp == "Text1-5-9A"){
                readNumber = "Text1-5-10A";
                UseTextWithFace();
                Text1_5_10A();
        }
        if(readNumberSetTemp == "Text1-5-10A"){
                readNumber = "Text1-5-11A";
                UseTextWithFace();
                Text1_5_11A();
        }
        if(readNumberSetTemp == "Text1-5-11A"){
                readNumber = "Text1-5-12A";
                UseTextWithFace();
                Text1_5_12A();
        }
        if(readNumberSetTemp == "Text1-5-12A"){
                readNumber = "Text1-5-13A";
                UseTextWithFace();
                Text1_5_13A();
        }
        if(readNumberSetTemp == "Text1-5-13A"){
                readNumber = "Text1-5-14A";
                UseTextWithFace();
                Text1_5_14A();
        }
        if(readNumberSetTemp == "Text1-5-14A"){
                readNumber = "Text1-5-15A";
                UseTextWithFace();
                Text1_5_15A();
        }
        if(readNumberSetTemp == "Text1-5-15A"){
                readNumber = "Text1-5-16A";
                UseTextWithFace();
                Text1_5_16A();
        }
        if(readNumberSetTemp == "Text1-5-16A"){
                // 16A closes the chain, on the sixteenth press counting from 1A.
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-1B-1_1"){
                // T-1B-1_1 moves to T-1B-1_2 without calling UseTextWithFace(), unlike the chains
                // above it. The press on T-1B-1_2 closes.
                readNumber = "T-1B-1_2";
                ReadT_1B_1_2();
        }
        if(readNumberSetTemp == "T-1B-1_2"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-TR-F"){
                // T-TR-F and T-TR-FX are separate one-line talks that both just close.
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "T-TR-FX"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T10-1"){
                // T-T10-1 closes at once.
                readNumber = "";
                isShow = false;
        }

        if(readNumberSetTemp == "T-T9-1"){
                // T-T9-1 to T-T9-4 calls UseTextWithFace() on each of its three advances.
                readNumber = "T-T9-2";
                UseTextWithFace();
                ReadT_T9_2();
        }
        if(readNumberSetTemp == "T-T9-2"){
                readNumber = "T-T9-3";
                UseTextWithFace();
                ReadT_T9_3();
        }
        if(readNumberSetTemp == "T-T9-3"){
                readNumber = "T-T9-4";
                UseTextWithFace();
                ReadT_T9_4();
        }
        if(readNumberSetTemp == "T-T9-4"){
                readNumber = "";
                // SetActive(true) runs here, between clearing readNumber and clearing isShow. Any
                // OnEnable code on targetObj[3] therefore runs at that moment, seeing an empty
                // readNumber while isShow is still unchanged.
                targetObj[3].SetActive(true);
                isShow = false;
        }


        if(readNumberSetTemp == "T-TR-5"){
                // T-TR-5 is a one-line talk. T-TR-3 moves to T-TR-3-2 with a face, and the press
                // on T-TR-3-2 closes.
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "T-TR-3"){
                readNumber = "T-TR-3-2";
                UseTextWithFace();
                ReadT_TR_3_2();
        }
        if(readNumberSetTemp == "T-TR-3-2"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T8-1"){
                // T-T8-1, T-TZ-1 and T-TZ-2 each close at once.
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-TZ-1"){
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "T-TZ-2"){
                readNumber = "";
                isShow = false;
        }


        // From here on, the T- chains, the stage chains and the 1-x chains move on without calling
        // UseTextWithFace(). Only readNumber and the line method change on each press.
        if(readNumberSetTemp == "T-T7-1"){
                // T-T7 runs from 1 to 9 in eight presses, each only setting the next key and
                // calling its ReadT_T7 method. The press on T-T7-9 closes.
                readNumber = "T-T7-2";
                ReadT_T7_2();
        }
        if(readNumberSetTemp == "T-T7-2"){
                readNumber = "T-T7-3";
                ReadT_T7_3();
        }
        if(readNumberSetTemp == "T-T7-3"){
                readNumber = "T-T7-4";
                ReadT_T7_4();
        }
        if(readNumberSetTemp == "T-T7-4"){
                readNumber = "T-T7-5";
                ReadT_T7_5();
        }
        if(readNumberSetTemp == "T-T7-5"){
                readNumber = "T-T7-6";
                ReadT_T7_6();
        }
        if(readNumberSetTemp == "T-T7-6"){
                readNumber = "T-T7-7";
                ReadT_T7_7();
        }
        if(readNumberSetTemp == "T-T7-7"){
                readNumber = "T-T7-8";
                ReadT_T7_8();
        }
        if(readNumberSetTemp == "T-T7-8"){
                readNumber = "T-T7-9";
                ReadT_T7_9();
        }
        if(readNumberSetTemp == "T-T7-9"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-TF2-1"){
                readNumber = "T-TF2-2";
                ReadT_TF2_2();
                // targetObj[6] is hidden after ReadT_TF2_2() has run. Only the T-TF1-19 block
                // shows it again.
                targetObj[6].SetActive(false);
        }
        if(readNumberSetTemp == "T-TF2-2"){
                readNumber = "T-TF2-3";
                ReadT_TF2_3();
        }
        if(readNumberSetTemp == "T-TF2-3"){
                readNumber = "T-TF2-4";
                ReadT_TF2_4();
        }
        if(readNumberSetTemp == "T-TF2-4"){
                readNumber = "T-TF2-5";
                ReadT_TF2_5();
        }
        if(readNumberSetTemp == "T-TF2-5"){
                readNumber = "T-TF2-6";
                ReadT_TF2_6();
        }
        if(readNumberSetTemp == "T-TF2-6"){
                readNumber = "T-TF2-7";
                ReadT_TF2_7();
        }
        if(readNumberSetTemp == "T-TF2-7"){
                readNumber = "T-TF2-8";
                ReadT_TF2_8();
        }
        if(readNumberSetTemp == "T-TF2-8"){
                readNumber = "T-TF2-9";
                ReadT_TF2_9();
        }
        if(readNumberSetTemp == "T-TF2-9"){
                // targetObj[4] is activated before readNumber and isShow are cleared. Any OnEnable
                // code on it therefore sees readNumber still "T-TF2-9" and isShow unchanged.
                targetObj[4].SetActive(true);
                readNumber = "";
                isShow = false;
        }

        if(readNumberSetTemp == "T-TF1-1"){
                // T-TF1 runs from 1 to 19 in eighteen presses, each only setting the next key and
                // calling ReadT_TF1 for it.
                readNumber = "T-TF1-2";
                ReadT_TF1_2();
        }
        if(readNumberSetTemp == "T-TF1-2"){
                readNumber = "T-TF1-3";
                ReadT_TF1_3();
        }
        if(readNumberSetTemp == "T-TF1-3"){
                readNumber = "T-TF1-4";
                ReadT_TF1_4();
        }
        if(readNumberSetTemp == "T-TF1-4"){
                readNumber = "T-TF1-5";
                ReadT_TF1_5();
        }
        if(readNumberSetTemp == "T-TF1-5"){
                readNumber = "T-TF1-6";
                ReadT_TF1_6();
        }
        if(readNumberSetTemp == "T-TF1-6"){
                readNumber = "T-TF1-7";
                ReadT_TF1_7();
        }
        if(readNumberSetTemp == "T-TF1-7"){
                readNumber = "T-TF1-8";
                ReadT_TF1_8();
        }
        if(readNumberSetTemp == "T-TF1-8"){
                readNumber = "T-TF1-9";
                ReadT_TF1_9();
        }
        if(readNumberSetTemp == "T-TF1-9"){
                readNumber = "T-TF1-10";
                ReadT_TF1_10();
        }
        if(readNumberSetTemp == "T-TF1-10"){
                readNumber = "T-TF1-11";
                ReadT_TF1_11();
        }
        if(readNumberSetTemp == "T-TF1-11"){
                readNumber = "T-TF1-12";
                ReadT_TF1_12();
        }
        if(readNumberSetTemp == "T-TF1-12"){
                readNumber = "T-TF1-13";
                ReadT_TF1_13();
        }
        if(readNumberSetTemp == "T-TF1-13"){
                readNumber = "T-TF1-14";
                ReadT_TF1_14();
        }
        if(readNumberSetTemp == "T-TF1-14"){
                readNumber = "T-TF1-15";
                ReadT_TF1_15();
        }
        if(readNumberSetTemp == "T-TF1-15"){
                readNumber = "T-TF1-16";
                ReadT_TF1_16();
        }
        if(readNumberSetTemp == "T-TF1-16"){
                readNumber = "T-TF1-17";
                ReadT_TF1_17();
        }
        if(readNumberSetTemp == "T-TF1-17"){
                readNumber = "T-TF1-18";
                ReadT_TF1_18();
        }
        if(readNumberSetTemp == "T-TF1-18"){
                readNumber = "T-TF1-19";
                ReadT_TF1_19();
        }
        if(readNumberSetTemp == "T-TF1-19"){
                readNumber = "";
                isShow = false;
                // targetObj[6] is shown after the box is marked closed, the reverse of the order
                // T-TF2-9 uses with targetObj[4].
                targetObj[6].SetActive(true);
        }


        if(readNumberSetTemp == "T-T6-1"){
                // T-T6 makes two line changes. The press on T-T6-3 then closes and launches
                // targetObj[2].
                readNumber = "T-T6-2";
                ReadT_T6_2();
        }
        if(readNumberSetTemp == "T-T6-2"){
                readNumber = "T-T6-3";
                ReadT_T6_3();
        }
        if(readNumberSetTemp == "T-T6-3"){
                readNumber = "";
                // Assigning velocity replaces the current one, dropping any sideways speed. For
                // example, (3, -2) becomes (0, 10), an upward speed of 10 units per second.
                targetObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
                // isOnGround is cleared in the same call as the launch, so Nell_Script sees the
                // object as airborne from this moment.
                targetObj[2].GetComponent<Nell_Script>().isOnGround = false;
                isShow = false;
        }


        if(readNumberSetTemp == "T-T5-1"){
                // T-T5 is two lines: 1 to 2, then the press on 2 closes.
                readNumber = "T-T5-2";
                ReadT_T5_2();
        }
        if(readNumberSetTemp == "T-T5-2"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T4-1"){
                // T-T4 makes three line changes from 1 to 4, and the press on 4 closes.
                readNumber = "T-T4-2";
                ReadT_T4_2();
        }
        if(readNumberSetTemp == "T-T4-2"){
                readNumber = "T-T4-3";
                ReadT_T4_3();
        }
        if(readNumberSetTemp == "T-T4-3"){
                readNumber = "T-T4-4";
                ReadT_T4_4();
        }
        if(readNumberSetTemp == "T-T4-4"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T3-1"){
                // T-T3 needs four presses from 1 to close, with 3x as an extra key between 3 and
                // 4. That step calls T_T3_3x() rather than a ReadT method.
                readNumber = "T-T3-2";
                ReadT_T3_2();
        }
        if(readNumberSetTemp == "T-T3-2"){
                readNumber = "T-T3-3";
                ReadT_T3_3();
        }
        if(readNumberSetTemp == "T-T3-3"){
                readNumber = "T-T3-3x";
                T_T3_3x();
        }
        if(readNumberSetTemp == "T-T3-3x"){
                readNumber = "T-T3-4";
                ReadT_T3_4();
        }
        if(readNumberSetTemp == "T-T3-4"){
                readNumber = "";
                isShow = false;
        }



        if(readNumberSetTemp == "T-TR-2"){
                // T-TR-2 closes at once. T-T2 is two lines, 1 to 2, then the press on 2 closes.
                readNumber = "";
                isShow = false;
        }

        if(readNumberSetTemp == "T-T2-1"){
                readNumber = "T-T2-2";
                ReadT_T2_2();
        }
        if(readNumberSetTemp == "T-T2-2"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-S2-1"){
                // T-S2-1 calls T_S2_2(). The next press carries out the scene change below.
                readNumber = "T-S2-2";
                T_S2_2();
        }
        if(readNumberSetTemp == "T-S2-2"){
                    // With ProCamera2D disabled, that component stops positioning targetObj[0], so
                    // the tween on the next line can move it.
                    targetObj[0].GetComponent<ProCamera2D>().enabled = false;
                        // DOMoveY takes the end y, the duration in seconds and a snapping flag.
                        // Here y goes to -1.3 over 4 seconds while x and z stay put, and false
                        // leaves values unrounded.
                        targetObj[0].transform.DOMoveY(- 1.3f, 4f, false);
                        // GetComponent with no targetObj reads the CameraSizeSetScript on this
                        // same GameObject, not on a scene object.
                        GetComponent<CameraSizeSetScript>().isReduceCameraSize = true;
                        // targetObj[1] gets the same 4 second duration, so both tweens start and
                        // end together.
                        targetObj[1].transform.DOMoveY(- 316.0f, 4f, false);
                        // These flag writes only set fields. The owning scripts act on them on
                        // their own schedule.
                        targetObj[1].GetComponent<ObjectShakeScript>().isShake = true;
                        targetObj[2].GetComponent<BGMVolumeCtrlScript>().isBGMFadeOut = true;
                    // targetObj[3] is hidden and targetObj[4] shown in the same call, so the two
                    // are never both active after this press.
                    targetObj[3].SetActive(false);
                    targetObj[4].SetActive(true);
                // Here readNumber is set after the scene changes, whereas most blocks set it
                // first. T_S2_3() then runs with the scene already switched.
                readNumber = "T-S2-3";
                T_S2_3();
        }
        if(readNumberSetTemp == "T-S2-3"){
                readNumber = "T-S2-4";
                T_S2_4();
        }
        if(readNumberSetTemp == "T-S2-4"){
                // T-S2-4 moves through the extra keys 4-1 and 4-2 to 4-3, one per press.
                readNumber = "T-S2-4-1";
                T_S2_4_1();
        }

        if(readNumberSetTemp == "T-S2-4-1"){
                readNumber = "T-S2-4-2";
                T_S2_4_2();
        }
        if(readNumberSetTemp == "T-S2-4-2"){
                readNumber = "T-S2-4-3";
                T_S2_4_3();
        }
        if(readNumberSetTemp == "T-S2-4-3"){
                readNumber = "";
                // Unlike the other closing blocks, this one leaves isShow as it is. Instead it
                // sets isTalkOver on the AngryNellScene_TScript held by targetObj[4], which was
                // activated during T-S2-2, and then shows targetObj[5].
                targetObj[4].GetComponent<AngryNellScene_TScript>().isTalkOver = true;
                targetObj[5].SetActive(true);
        }


        if(readNumberSetTemp == "T-S1-1"){
                // The T-S1 keys nest one level: T-S1-1 leads to T-S1-1-1, then 1-2 and 1-3. The
                // press on T-S1-1-3 closes.
                readNumber = "T-S1-1-1";
                ReadT_S1_1_1();
        }
        if(readNumberSetTemp == "T-S1-1-1"){
                readNumber = "T-S1-1-2";
                ReadT_S1_1_2();
        }
        if(readNumberSetTemp == "T-S1-1-2"){
                readNumber = "T-S1-1-3";
                ReadT_S1_1_3();
        }
        if(readNumberSetTemp == "T-S1-1-3"){
                readNumber = "";
                isShow = false;
        }



        if(readNumberSetTemp == "T-S1-2"){
                // T-S1-2 is a separate one-line talk.
                readNumber = "";
                isShow = false;
        }

        if(readNumberSetTemp == "T-S-1"){
                // T-S makes five line changes from 1 to 6 through T_S methods, and the press on
                // T-S-6 closes.
                readNumber = "T-S-2";
                T_S_2();
        }
        if(readNumberSetTemp == "T-S-2"){
                readNumber = "T-S-3";
                T_S_3();
        }
        if(readNumberSetTemp == "T-S-3"){
                readNumber = "T-S-4";
                T_S_4();
        }
        if(readNumberSetTemp == "T-S-4"){
                readNumber = "T-S-5";
                T_S_5();
        }
        if(readNumberSetTemp == "T-S-5"){
                readNumber = "T-S-6";
                T_S_6();
        }
        if(readNumberSetTemp == "T-S-6"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-1-1"){
                // T-1-1 and T-T-1 each close at once.
                readNumber = "";
                isShow = false;
        }

        if(readNumberSetTemp == "T-T-1"){
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "T-T-2"){
                // From T-T-2 the line goes to 3, 3-1 and 3-2. The press on T-T-3-2 closes and
                // starts a sound.
                readNumber = "T-T-3";
                ReadT_T_3();
        }
        if(readNumberSetTemp == "T-T-3"){
                readNumber = "T-T-3-1";
                T_T_3_1();
        }
        if(readNumberSetTemp == "T-T-3-1"){
                readNumber = "T-T-3-2";
                T_T_3_2();
        }
        if(readNumberSetTemp == "T-T-3-2"){
                readNumber = "";
                isShow = false;
                // AudioSource.Play starts the assigned clip from its beginning, restarting it if
                // it was already playing.
                targetObj[0].GetComponent<AudioSource>().Play();
                // targetObj[5] is shown last, after the box is closed and the sound has started.
                targetObj[5].SetActive(true);
        }

        if(readNumberSetTemp == "T-T-4"){
                // T-T-4 closes at once. T-T-5 moves through 6 to 7, and the press on 7 closes.
                readNumber = "";
                isShow = false;
        }

        if(readNumberSetTemp == "T-T-5"){
                readNumber = "T-T-6";
                ReadT_T_6();
        }
        if(readNumberSetTemp == "T-T-6"){
                readNumber = "T-T-7";
                ReadT_T_7();
        }
        if(readNumberSetTemp == "T-T-7"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T-8"){
                // T-T-8 moves through 9 to 10, and T-T-11 moves through 12 and 13 to 14. Each
                // closes on its last key.
                readNumber = "T-T-9";
                ReadT_T_9();
        }
        if(readNumberSetTemp == "T-T-9"){
                readNumber = "T-T-10";
                ReadT_T_10();
        }
        if(readNumberSetTemp == "T-T-10"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T-11"){
                readNumber = "T-T-12";
                ReadT_T_12();
        }
        if(readNumberSetTemp == "T-T-12"){
                readNumber = "T-T-13";
                ReadT_T_13();
        }
        if(readNumberSetTemp == "T-T-13"){
                readNumber = "T-T-14";
                ReadT_T_14();
        }
        if(readNumberSetTemp == "T-T-14"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-T-15"){
                // T-T-15 moves to 16, and the press on 16 closes. T-TBro runs 1 to 3 the same way.
                readNumber = "T-T-16";
                ReadT_T_16();
        }
        if(readNumberSetTemp == "T-T-16"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "T-TBro-1"){
                readNumber = "T-TBro-2";
                ReadT_TBro_2();
        }
        if(readNumberSetTemp == "T-TBro-2"){
                readNumber = "T-TBro-3";
                ReadT_TBro_3();
        }
        if(readNumberSetTemp == "T-TBro-3"){
                readNumber = "";
                isShow = false;
        }



        if(readNumberSetTemp == "1-1-1"){
                // The 1-1 chain makes four presses through Stage1_1 methods, and the press on
                // 1-1-5 closes. 1-1-6 is a separate one-line talk.
                readNumber = "1-1-2";
                Stage1_1_2();
        }
        if(readNumberSetTemp == "1-1-2"){
                readNumber = "1-1-3";
                Stage1_1_3();
        }
        if(readNumberSetTemp == "1-1-3"){
                readNumber = "1-1-4";
                Stage1_1_4();
        }
        if(readNumberSetTemp == "1-1-4"){
                readNumber = "1-1-5";
                Stage1_1_5();
        }
        if(readNumberSetTemp == "1-1-5"){
            readNumber = "";
            isShow = false;
        }


        if(readNumberSetTemp == "1-1-6"){
            readNumber = "";
            isShow = false;
        }





        if(readNumberSetTemp == "1-2-1"){
                // The 1-2 chain repeats that shape: four presses to 1-2-5, which closes, with
                // 1-2-6 standing alone.
                readNumber = "1-2-2";
                Stage1_2_2();
        }
        if(readNumberSetTemp == "1-2-2"){
                readNumber = "1-2-3";
                Stage1_2_3();
        }
        if(readNumberSetTemp == "1-2-3"){
                readNumber = "1-2-4";
                Stage1_2_4();
        }
        if(readNumberSetTemp == "1-2-4"){
                readNumber = "1-2-5";
                Stage1_2_5();
        }

        if(readNumberSetTemp == "1-2-5"){
            readNumber = "";
            isShow = false;
        }


        if(readNumberSetTemp == "1-2-6"){
            readNumber = "";
            isShow = false;
        }






        if(readNumberSetTemp == "1-3-1L"){
                readNumber = "1-3-2L";
                Stage1_3_2L();
        }
        if(readNumberSetTemp == "1-3-2L"){
                readNumber = "1-3-3L";
                Stage1_3_3L();
        }
        if(readNumberSetTemp == "1-3-3L"){
                // 1-3-3L jumps straight to 1-3-5L, so no press from 3L shows 4L.
                readNumber = "1-3-5L";
                Stage1_3_5L();
        }
        if(readNumberSetTemp == "1-3-4L"){
                // 1-3-4L leads to the same next line as 3L. It is reached only when a call passes
                // "1-3-4L" directly, and both paths then share the steps from 5L to 14L.
                readNumber = "1-3-5L";
                Stage1_3_5L();
        }
        if(readNumberSetTemp == "1-3-5L"){
                readNumber = "1-3-6L";
                Stage1_3_6L();
        }
        if(readNumberSetTemp == "1-3-6L"){
                readNumber = "1-3-7L";
                Stage1_3_7L();
        }
        if(readNumberSetTemp == "1-3-7L"){
                readNumber = "1-3-8L";
                Stage1_3_8L();
        }
        if(readNumberSetTemp == "1-3-8L"){
                readNumber = "1-3-9L";
                Stage1_3_9L();
        }
        if(readNumberSetTemp == "1-3-9L"){
                readNumber = "1-3-10L";
                Stage1_3_10L();
        }
        if(readNumberSetTemp == "1-3-10L"){
                readNumber = "1-3-11L";
                Stage1_3_11L();
        }
        if(readNumberSetTemp == "1-3-11L"){
                readNumber = "1-3-12L";
                Stage1_3_12L();
        }
        if(readNumberSetTemp == "1-3-12L"){
                readNumber = "1-3-13L";
                Stage1_3_13L();
        }
        if(readNumberSetTemp == "1-3-13L"){
                readNumber = "1-3-14L";
                Stage1_3_14L();
        }
        // The action runs before the box closes, so Stage1_3StoryScript sees isShow still true
        // during stage1_3Talk3.
        if(readNumberSetTemp == "1-3-14L"){
            // stage1_3Talk3 is called on targetObj[0] here. The 17L block calls the same method on
            // targetObj[1].
            targetObj[0].GetComponent<Stage1_3StoryScript>().stage1_3Talk3();
            readNumber = "";
            isShow = false;
        }

        if(readNumberSetTemp == "1-3-15L"){
            // 15L moves through 16L to 17L, and the press on 17L hands off to the story script and
            // closes.
            readNumber = "1-3-16L";
            Stage1_3_16L();
        }

        if(readNumberSetTemp == "1-3-16L"){
            readNumber = "1-3-17L";
            Stage1_3_17L();
        }

        if(readNumberSetTemp == "1-3-17L"){
            // As with 14L, the story call runs before readNumber and isShow are cleared.
            targetObj[1].GetComponent<Stage1_3StoryScript>().stage1_3Talk3();
            readNumber = "";
            isShow = false;
        }




        if(readNumberSetTemp == "1-3-1"){
                // The unsuffixed 1-3 chain makes four presses to 1-3-5, which closes. 1-3-6 closes
                // on its own. These two blocks appear in reverse order, which has no effect
                // because only the key chooses a block.
                readNumber = "1-3-2";
                Stage1_3_2();
        }
        if(readNumberSetTemp == "1-3-2"){
                readNumber = "1-3-3";
                Stage1_3_3();
        }
        if(readNumberSetTemp == "1-3-3"){
                readNumber = "1-3-4";
                Stage1_3_4();
        }
        if(readNumberSetTemp == "1-3-4"){
                readNumber = "1-3-5";
                Stage1_3_5();
        }

        if(readNumberSetTemp == "1-3-6"){
            readNumber = "";
            isShow = false;
        }
        if(readNumberSetTemp == "1-3-5"){
            readNumber = "";
            isShow = false;
        }



        if(readNumberSetTemp == "1-4-1"){
                // 1-4-1 closes at once. 1-4-2 calls Read1_4_3(), and 1-4-3 calls Stage1_4_4(), so
                // the method names switch partway through this chain.
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "1-4-2"){
                readNumber = "1-4-3";
                Read1_4_3();
        }
        if(readNumberSetTemp == "1-4-3"){
                readNumber = "1-4-4";
                Stage1_4_4();
        }
        if(readNumberSetTemp == "1-4-4"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "1-4-M1"){
                // The 1-4-M chain makes three presses, M1 to M4, through Read1_4 methods, and the
                // press on M4 closes. M5 and G are separate one-line talks.
                readNumber = "1-4-M2";
                Read1_4_M2();
        }
        if(readNumberSetTemp == "1-4-M2"){
                readNumber = "1-4-M3";
                Read1_4_M3();
        }
        if(readNumberSetTemp == "1-4-M3"){
                readNumber = "1-4-M4";
                Read1_4_M4();
        }
        if(readNumberSetTemp == "1-4-M4"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "1-4-M5"){
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "1-4-G"){
                readNumber = "";
                isShow = false;
        }




        if(readNumberSetTemp == "1-6-1"){
                // The 1-6 chain makes three presses from 1 to 4, and the press on 4 closes and
                // hands off to Stage1_6StoryScript.
                readNumber = "1-6-2";
                Read1_6_2();
        }
        if(readNumberSetTemp == "1-6-2"){
                readNumber = "1-6-3";
                Read1_6_3();
        }
        if(readNumberSetTemp == "1-6-3"){
                readNumber = "1-6-4";
                Read1_6_4();
        }
        if(readNumberSetTemp == "1-6-4"){
                readNumber = "";
                isShow = false;
                // Here the story call comes after isShow is cleared, the reverse of the 1-3-14L
                // order. stage1_6Talk1_2 therefore sees the box already closed.
                targetObj[0].GetComponent<Stage1_6StoryScript>().stage1_6Talk1_2();
        }

        if(readNumberSetTemp == "1-6-5"){
                readNumber = "";
                isShow = false;
                // 1-6-5 is a one-line talk that closes and then calls stage1_6Talk1_3 on the same
                // targetObj[0].
                targetObj[0].GetComponent<Stage1_6StoryScript>().stage1_6Talk1_3();
        }



        if(readNumberSetTemp == "1-6A-1"){
                // 1-6A makes four presses from 1 to 5 through Stage1_6A methods, and the press on
                // 1-6A-5 closes.
                readNumber = "1-6A-2";
                Stage1_6A_2();
        }
        if(readNumberSetTemp == "1-6A-2"){
                readNumber = "1-6A-3";
                Stage1_6A_3();
        }
        if(readNumberSetTemp == "1-6A-3"){
                readNumber = "1-6A-4";
                Stage1_6A_4();
        }
        if(readNumberSetTemp == "1-6A-4"){
                readNumber = "1-6A-5";
                Stage1_6A_5();
        }
        if(readNumberSetTemp == "1-6A-5"){
                readNumber = "";
                isShow = false;
        }



        if(readNumberSetTemp == "1-6B-1"){
                // 1-6B makes three presses to 1-6B-4, which closes. The 1-6C-1 block between them
                // is a separate one-line talk.
                readNumber = "1-6B-2";
                Stage1_6B_2();
        }
        if(readNumberSetTemp == "1-6B-2"){
                readNumber = "1-6B-3";
                Stage1_6B_3();
        }
        if(readNumberSetTemp == "1-6B-3"){
                readNumber = "1-6B-4";
                Stage1_6B_4();
        }

        if(readNumberSetTemp == "1-6C-1"){
                readNumber = "";
                isShow = false;
        }
        if(readNumberSetTemp == "1-6B-4"){
                readNumber = "";
                isShow = false;
        }


        if(readNumberSetTemp == "1-6-T1"){
                // 1-6-T runs T1 to T10 in nine presses through Stage1_6_T methods.
                readNumber = "1-6-T2";
                Stage1_6_T2();
        }
        if(readNumberSetTemp == "1-6-T2"){
                readNumber = "1-6-T3";
                Stage1_6_T3();
        }
        if(readNumberSetTemp == "1-6-T3"){
                readNumber = "1-6-T4";
                Stage1_6_T4();
        }
        if(readNumberSetTemp == "1-6-T4"){
                readNumber = "1-6-T5";
                Stage1_6_T5();
        }
        if(readNumberSetTemp == "1-6-T5"){
                readNumber = "1-6-T6";
                Stage1_6_T6();
        }
        if(readNumberSetTemp == "1-6-T6"){
                readNumber = "1-6-T7";
                Stage1_6_T7();
        }
        if(readNumberSetTemp == "1-6-T7"){
                readNumber = "1-6-T8";
                Stage1_6_T8();
        }
        if(readNumberSetTemp == "1-6-T8"){
                readNumber = "1-6-T9";
                Stage1_6_T9();
        }
        if(readNumberSetTemp == "1-6-T9"){
                readNumber = "1-6-T10";
                Stage1_6_T10();
        }
        if(readNumberSetTemp == "1-6-T10"){
                readNumber = "";
                isShow = false;
                // The T talk hands off through targetObj[1], while the 1-6 talk hands off through
                // targetObj[0]. Each index must hold a Stage1_6StoryScript for its call to
                // succeed.
                targetObj[1].GetComponent<Stage1_6StoryScript>().stage1_6Talk2_2();
        }




        if(readNumberSetTemp == "1-6-E1"){
                // 1-6-E runs through Stage1_6_E methods from E1 to E14. From E14 to E17 the steps
                // call Read1_6_E methods instead.
                readNumber = "1-6-E2";
                Stage1_6_E2();
        }
        if(readNumberSetTemp == "1-6-E2"){
                readNumber = "1-6-E3";
                Stage1_6_E3();
        }
        if(readNumberSetTemp == "1-6-E3"){
                readNumber = "1-6-E4";
                Stage1_6_E4();
        }
        if(readNumberSetTemp == "1-6-E4"){
                readNumber = "1-6-E5";
                Stage1_6_E5();
        }
        if(readNumberSetTemp == "1-6-E5"){
                readNumber = "1-6-E6";
                Stage1_6_E6();
        }
        if(readNumberSetTemp == "1-6-E6"){
                readNumber = "1-6-E7";
                Stage1_6_E7();
        }
        if(readNumberSetTemp == "1-6-E7"){
                readNumber = "1-6-E8";
                Stage1_6_E8();
        }
        if(readNumberSetTemp == "1-6-E8"){
                readNumber = "1-6-E9";
                Stage1_6_E9();
        }
        if(readNumberSetTemp == "1-6-E9"){
                readNumber = "1-6-E10";
                Stage1_6_E10();
        }
        if(readNumberSetTemp == "1-6-E10"){
                readNumber = "1-6-E11";
                Stage1_6_E11();
        }
        if(readNumberSetTemp == "1-6-E11"){
                readNumber = "1-6-E12";
                Stage1_6_E12();
        }
        if(readNumberSetTemp == "1-6-E12"){
                readNumber = "1-6-E13";
                Stage1_6_E13();
        }
        if(readNumberSetTemp == "1-6-E13"){
                readNumber = "1-6-E14";
                Stage1_6_E14();
        }

        if(readNumberSetTemp == "1-6-E14"){
                readNumber = "1-6-E15";
                Read1_6_E15();
        }
        if(readNumberSetTemp == "1-6-E15"){
                readNumber = "1-6-E16";
                Read1_6_E16();
        }
        if(readNumberSetTemp == "1-6-E16"){
                readNumber = "1-6-E17";
                Read1_6_E17();
        }

        if(readNumberSetTemp == "1-6-E18"){
                // E19 leads to the extra key E20x. The E20 block also leads to E21, so both keys
                // converge there, and E20 is reached only when a call passes it directly.
                readNumber = "1-6-E19";
                Stage1_6_E19();
        }
        if(readNumberSetTemp == "1-6-E19"){
                readNumber = "1-6-E20x";
                Stage1_6_E20x();
        }

        if(readNumberSetTemp == "1-6-E20x"){
                readNumber = "1-6-E21";
                Stage1_6_E21();
        }

        if(readNumberSetTemp == "1-6-E20"){
                readNumber = "1-6-E21";
                Stage1_6_E21();
        }

        if(readNumberSetTemp == "1-6-E21"){
                // From E21 the line moves through E22 to E26 one press at a time, with no scene
                // action.
                readNumber = "1-6-E22";
                Stage1_6_E22();
        }

        if(readNumberSetTemp == "1-6-E22"){
                readNumber = "1-6-E23";
                Stage1_6_E23();
        }
        if(readNumberSetTemp == "1-6-E23"){
                readNumber = "1-6-E24";
                Stage1_6_E24();
        }
        if(readNumberSetTemp == "1-6-E24"){
                readNumber = "1-6-E25";
                Stage1_6_E25();
        }
        if(readNumberSetTemp == "1-6-E25"){
                readNumber = "1-6-E26";
                Stage1_6_E26();
        }
        if(readNumberSetTemp == "1-6-E26"){
                readNumber = "";
                isShow = false;
                // E26 closes and then calls Action4 on the StageSystemScript1_6 held by
                // targetObj[6], so the action starts with the box already closed.
                targetObj[6].GetComponent<StageSystemScript1_6>().Action4();
        }
        
        if(readNumberSetTemp == "1-6-E28"){
                readNumber = "";
                isShow = false;
                // 1-6-E28 is a separate one-line talk that closes and calls Action5 on the same
                // component.
                targetObj[6].GetComponent<StageSystemScript1_6>().Action5();
        }
    }
}
