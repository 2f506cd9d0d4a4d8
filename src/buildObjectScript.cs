/*
 * Runs the build catalogue and object placement. ButtonSelectTyp fills a scroll list with one
 * button per catalogue index through CreateButton, plus blank spacers from CreateFree. Picking an
 * item leads to CreateGhostObject, which spawns an off-screen preview (myObject) and a matching
 * fail copy. GUI_PlaceObject and GUI_PlaceObject_Verschieben start PlaceObject each time they run.
 * PlaceObject snaps the preview to the tile under the mouse, toggles a red outline for invalid
 * spots, rotates it in 90-degree steps and commits it on a left click. The arrays prefabObject,
 * prefabObject_Fail, preisObjects, sprite_objectPics and bonusSpeed and the text tables share one
 * index per object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class buildObjectScript : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start; PlaceObject uses it to ignore clicks and moves while the pointer is
    /// over a UI element.
    /// </summary>
    public EventSystem EventSystem;

    /// <summary>
    /// Indexed by catalogue id. CreateButton reads the objectScript of the prefab for stars, floor
    /// flag and unlock display, and CreateGhostObject instantiates it as the preview.
    /// </summary>
    public GameObject[] prefabObject;

    /// <summary>
    /// Same index as prefabObject. Its instance is spawned next to the preview, turned with it and
    /// destroyed once the object is committed or cancelled.
    /// </summary>
    public GameObject[] prefabObject_Fail;

    public LayerMask layerMaskDevelopment;

    /// <summary>
    /// Price per catalogue index. It is shown in full on the list and place panels and halved
    /// (truncated) for the sell value. CheckMoney indexes it with typ - 1, not with the catalogue
    /// index.
    /// </summary>
    public int[] preisObjects;

    public Sprite[] sprite_objectPics;

    /// <summary>
    /// Values above 0 show a speed badge reading "+" followed by the value; 0 or less hides the
    /// badge.
    /// </summary>
    public float[] bonusSpeed;

    /// <summary>
    /// Needs at least six entries: CreateButton reads slots 0 to 5 for catalogue indices 70, 71,
    /// 72, 74, 103 and 116, in that order.
    /// </summary>
    public int[] serverPlayer;

    /// <summary>
    /// The four script references below are cached from the same GameObject in Start and used by
    /// every later method.
    /// </summary>
    private mainScript mS_;

    private textScript tS_;

    private logicScript lS_;

    private buildRoomScript brS_;

    private int menuState;

    private GameObject camera_;

    /// <summary>
    /// The preview or moved instance. When it is missing or destroyed, PlaceObject returns at once.
    /// After a commit it still refers to the placed object until CreateGhostObject replaces it.
    /// </summary>
    public GameObject myObject;

    private GameObject myObject_Fail;

    /// <summary>
    /// Both cached from myObject in CreateGhostObject; PlaceObject reads cantPlace, layerMask and
    /// onlyOnWall from them.
    /// </summary>
    private objectColliderScript ocS_;

    private objectScript oS_;

    /// <summary>
    /// Counted down in Update and set to 0.1 after each turn, so PlaceObject allows at most one
    /// 90-degree turn per 0.1 seconds of play.
    /// </summary>
    private float rotationTimer;

    /// <summary>
    /// Catalogue index of the current preview. The place panels use it for name, price and picture,
    /// and PlaceObject uses it for the purchase amount.
    /// </summary>
    private int selectedObject;

    private Vector2 scroll;

    private float buffer_scroll1;

    [HideInInspector]
    public float lastObjectRotation;

    public GameObject[] gui_menues;

    /// <summary>
    /// Category chosen in ButtonSelectTyp (0 to 15); GUI_BuildObjects_Items maps it to the list
    /// title.
    /// </summary>
    private int selectedTyp;

    /// <summary>
    /// Slot 0 is the parent of the catalogue buttons, slot 1 holds the title Text and slot 2 holds
    /// the Scrollbar.
    /// </summary>
    public GameObject[] GUI_BuildObjects_Items_Objects;

    /// <summary>
    /// Slot 0 shows the name, slot 1 the price as "$" plus the formatted amount, and slot 2 the
    /// picture of selectedObject.
    /// </summary>
    public GameObject[] GUI_PlaceObject_Objects;

    /// <summary>
    /// Same layout as GUI_PlaceObject_Objects, but for the move panel, so slot 1 shows half the
    /// price, which is what SELL pays back.
    /// </summary>
    public GameObject[] GUI_PlaceObject_Verschieben_Objects;

    [HideInInspector]
    public int selObjBuffer;

    /// <summary>
    /// Camera whose ColorCorrectionCurves component SetRed toggles. It is looked up by name in
    /// Start and again in PlaceObject while it is still missing.
    /// </summary>
    private GameObject cameraOutline_;

    [HideInInspector]
    public int goBackToMenu;

    public buildObjectScript()
    {
        // -1 marks both values as not set.
        selObjBuffer = -1;
        goBackToMenu = -1;
    }

    /// <summary>
    /// All four scripts must sit on the same GameObject as this one. The scene must contain objects
    /// named "Camera" and "EventSystem"; if "EventSystem" is absent, the GetComponent call fails on
    /// null.
    /// </summary>
    public virtual void Start()
    {
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
        lS_ = (logicScript)GetComponent(typeof(logicScript));
        brS_ = (buildRoomScript)GetComponent(typeof(buildRoomScript));
        camera_ = GameObject.Find("Camera");
        // Only searched when not already assigned, so a reference set in the Inspector is kept.
        if (!cameraOutline_)
        {
            cameraOutline_ = GameObject.Find("CameraOutline");
        }
        EventSystem = (EventSystem)GameObject.Find("EventSystem").GetComponent(typeof(EventSystem));
    }

    /// <summary>
    /// Adds amount - 4 blank items (prefabsGUI[53]) to the list. For example, CreateFree(7) adds 3,
    /// CreateFree(5) adds 1, and CreateFree(4) or anything lower adds none because the loop never
    /// runs.
    /// </summary>
    public virtual void CreateFree(int amount)
    {
        amount -= 4;
        for (int i = 0; i < amount; i++)
        {
            GameObject newItem = (GameObject)Instantiate(mS_.prefabsGUI[53]);
            newItem.transform.SetParent(GUI_BuildObjects_Items_Objects[0].transform, false);
        }
    }

    /// <summary>
    /// Waits two frames, then replaces every "&lt;VALUE&gt;" in the tooltip text c with rString.
    /// The edit therefore lands after the new button has existed for two frames, not during
    /// CreateButton.
    /// </summary>
    public virtual IEnumerator ReplaceTooltip(GameObject go, string rString)
    {
        yield return null;
        yield return null;
        tooltipScript script_ = (tooltipScript)go.GetComponent(typeof(tooltipScript));
        string text = script_.c;
        text = text.Replace("<VALUE>", rString);
        script_.c = text;
    }

    /// <summary>
    /// Builds one list button for catalogue index i. Name and hint come from the textScript tables,
    /// price and picture from the parallel arrays, and itemBuild.id = i ties the button back to the
    /// index. Stars, speed badge, server count and lock state are then set on named child objects,
    /// so the prefab must contain all of them.
    /// </summary>
    public virtual void CreateButton(int i)
    {
        objectScript objectScript = (objectScript)prefabObject[i].GetComponent(typeof(objectScript));
        GameObject newItem = (GameObject)Instantiate(mS_.prefabsGUI[58]);
        newItem.transform.SetParent(GUI_BuildObjects_Items_Objects[0].transform, false);
        itemBuild itemBuild = (itemBuild)newItem.GetComponent(typeof(itemBuild));
        itemBuild.id = i;
        tooltipScript tooltipScript = (tooltipScript)newItem.GetComponent(typeof(tooltipScript));
        tooltipScript.c = tS_.objectHints[i];
        ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = tS_.objects[i];
        ((Text)((Component)newItem.transform.FindChild("Text_Preis_Num")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)preisObjects[i]));
        ((Image)((Component)newItem.transform.FindChild("Image_Object")).GetComponent(typeof(Image))).sprite = sprite_objectPics[i];
        // Qualities 1 to 3 turn on Image_Star1 up to Image_StarN (quality 2 shows Star1 and
        // Star2). Quality 0 shows none, and 4 or more is skipped here.
        int j;
        if (objectScript.quality < 4)
        {
            j = 0;
            while (j < objectScript.quality)
            {
                ((Component)newItem.transform.FindChild(RuntimeServices.op_Addition("Image_Star", (j + 1).ToString()))).gameObject.SetActive(true);
                j++;
            }
        }
        ((Component)newItem.transform.FindChild("Image_Floor")).gameObject.SetActive(objectScript.onFloor);
        // For the six server-type indices, the name gets the matching serverPlayer count appended;
        // serverPlayer[0] = 8 gives "Name (8)". The same number is put into the tooltip later by
        // ReplaceTooltip.
        if (i == 70)
        {
            ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(
                ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(" (", serverPlayer[0].ToString()), ")"));
            StartCoroutine_Auto(ReplaceTooltip(newItem, serverPlayer[0].ToString()));
        }
        if (i == 71)
        {
            ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(
                ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(" (", serverPlayer[1].ToString()), ")"));
            StartCoroutine_Auto(ReplaceTooltip(newItem, serverPlayer[1].ToString()));
        }
        if (i == 72)
        {
            ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(
                ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(" (", serverPlayer[2].ToString()), ")"));
            StartCoroutine_Auto(ReplaceTooltip(newItem, serverPlayer[2].ToString()));
        }
        if (i == 74)
        {
            ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(
                ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(" (", serverPlayer[3].ToString()), ")"));
            StartCoroutine_Auto(ReplaceTooltip(newItem, serverPlayer[3].ToString()));
        }
        if (i == 103)
        {
            ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(
                ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(" (", serverPlayer[4].ToString()), ")"));
            StartCoroutine_Auto(ReplaceTooltip(newItem, serverPlayer[4].ToString()));
        }
        if (i == 116)
        {
            ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(
                ((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(" (", serverPlayer[5].ToString()), ")"));
            StartCoroutine_Auto(ReplaceTooltip(newItem, serverPlayer[5].ToString()));
        }
        // Without a bonus, both the badge image and its number are hidden.
        if (bonusSpeed[i] > 0f)
        {
            ((Component)newItem.transform.FindChild("Image_Speed")).gameObject.SetActive(true);
            ((Text)((Component)newItem.transform.FindChild("Text_Speed_Num")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", bonusSpeed[i].ToString());
        }
        else
        {
            ((Component)newItem.transform.FindChild("Image_Speed")).gameObject.SetActive(false);
            ((Component)newItem.transform.FindChild("Text_Speed_Num")).gameObject.SetActive(false);
        }
        // Only indices 58 to 65 get a threshold: 3, 6, 9, 12, 15, 18, 19 and 20 in order. Every
        // other index keeps 0 and skips the whole block below.
        int num = 0;
        switch (i)
        {
            case 58:
                num = 3;
                break;
            case 59:
                num = 6;
                break;
            case 60:
                num = 9;
                break;
            case 61:
                num = 12;
                break;
            case 62:
                num = 15;
                break;
            case 63:
                num = 18;
                break;
            case 64:
                num = 19;
                break;
            case 65:
                num = 20;
                break;
        }
        // For those eight items, the star row is replaced by a single star plus "x" and the
        // quality, so quality 5 reads "x5".
        if (num > 0)
        {
            ((Component)newItem.transform.FindChild("Image_Star2B")).gameObject.SetActive(false);
            ((Component)newItem.transform.FindChild("Image_Star3B")).gameObject.SetActive(false);
            ((Component)newItem.transform.FindChild("Image_Star1")).gameObject.SetActive(true);
            ((Component)newItem.transform.FindChild("Image_Star2")).gameObject.SetActive(false);
            ((Component)newItem.transform.FindChild("Image_Star3")).gameObject.SetActive(false);
            ((Component)newItem.transform.FindChild("Text_Stars_Num")).gameObject.SetActive(true);
            ((Text)((Component)newItem.transform.FindChild("Text_Stars_Num")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("x", objectScript.quality.ToString());
            // If any of these items already exists in the scene, the button is locked and made
            // non-interactable. CheckMoney reads prices with typ - 1, so typ 59 to 66 lines up
            // with catalogue indices 58 to 65 under that offset.
            if (IsTheAreChefSchreibtisch() == true)
            {
                ((Component)newItem.transform.FindChild("Image_Lock_Black")).gameObject.SetActive(true);
                ((Component)newItem.transform.FindChild("Image_Lock")).gameObject.SetActive(true);
                ((Button)newItem.GetComponent(typeof(Button))).interactable = false;
            }
            // Locks the button and shows the required number when the threshold exceeds
            // fsS_.GetFreischaltungen(). With num 12 and a result of 9, it shows "12". Both lock
            // checks can apply to one button, and neither undoes the other.
            if (num > mS_.fsS_.GetFreischaltungen())
            {
                ((Component)newItem.transform.FindChild("Image_Lock_Black")).gameObject.SetActive(true);
                ((Component)newItem.transform.FindChild("Image_Lock")).gameObject.SetActive(true);
                ((Component)newItem.transform.FindChild("Text_Lock_Num")).gameObject.SetActive(true);
                ((Text)((Component)newItem.transform.FindChild("Text_Lock_Num")).GetComponent(typeof(Text))).text = num.ToString();
                ((Button)newItem.GetComponent(typeof(Button))).interactable = false;
            }
        }
    }

    /// <summary>
    /// Returns true at the first "Object"-tagged GameObject whose objectScript.typ is in 59 to 66,
    /// and false when none matches or nothing carries the tag. Each tagged object is expected to
    /// have an objectScript.
    /// </summary>
    public virtual bool IsTheAreChefSchreibtisch()
    {
        GameObject[] array = null;
        array = GameObject.FindGameObjectsWithTag("Object");
        foreach (GameObject objectGo in array)
        {
            objectScript objectScript = (objectScript)objectGo.GetComponent(typeof(objectScript));
            if (objectScript.typ == 59 || objectScript.typ == 60 || objectScript.typ == 61 || objectScript.typ == 62 || objectScript.typ == 63 || objectScript.typ == 64 || objectScript.typ == 65 || objectScript.typ == 66)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Waits one frame, so the buttons added in the same call are in the list, then sets the
    /// scrollbar value to 1.
    /// </summary>
    public virtual IEnumerator ResetScrollbar()
    {
        yield return null;
        ((Scrollbar)GUI_BuildObjects_Items_Objects[2].GetComponent(typeof(Scrollbar))).value = 1f;
    }

    /// <summary>
    /// During tutorial step 5, only category 1 is accepted and it advances the tutorial; any other
    /// category returns without changing anything. Otherwise the method records the category,
    /// switches to menu state 225, clears the list through RemoveAllChilds and rebuilds it.
    /// </summary>
    public virtual void ButtonSelectTyp(int i)
    {
        if ((float)mS_.tutS_.step == 5f)
        {
            if (i == 1)
            {
                mS_.tutS_.NextStep();
            }
            else
            {
                return;
            }
        }
        selectedTyp = i;
        mS_.menuState = 225;
        StartCoroutine_Auto(ResetScrollbar());
        mS_.sS_.RemoveAllChilds(GUI_BuildObjects_Items_Objects[0]);
        switch (i)
        {
            // Category 0 lists every group in the order 1, 2, 3, 4, 14, 15, 5, 6, 7+8, 9, 10, 11,
            // 12, 13. Each CreateFree pads its group to a multiple of four entries: group 1 has 9
            // buttons plus 3 blanks (12), group 5 has 13 plus 3 (16), and groups 7 and 8 together
            // have 28 plus 0.
            case 0:
                CreateButton(0);
                CreateButton(1);
                CreateButton(47);
                CreateButton(48);
                CreateButton(49);
                CreateButton(50);
                CreateButton(51);
                CreateButton(52);
                CreateButton(53);
                CreateFree(7);
                CreateButton(58);
                CreateButton(59);
                CreateButton(60);
                CreateButton(61);
                CreateButton(62);
                CreateButton(63);
                CreateButton(64);
                CreateButton(65);
                CreateFree(4);
                CreateButton(104);
                CreateButton(105);
                CreateButton(106);
                CreateFree(5);
                CreateButton(99);
                CreateButton(100);
                CreateButton(101);
                CreateFree(5);
                CreateButton(108);
                CreateButton(109);
                CreateButton(110);
                CreateFree(5);
                CreateButton(113);
                CreateButton(114);
                CreateButton(115);
                CreateFree(5);
                CreateButton(20);
                CreateButton(21);
                CreateButton(22);
                CreateButton(39);
                CreateButton(40);
                CreateButton(41);
                CreateButton(23);
                CreateButton(24);
                CreateButton(25);
                CreateButton(17);
                CreateButton(18);
                CreateButton(19);
                CreateButton(5);
                CreateFree(7);
                CreateButton(14);
                CreateButton(15);
                CreateButton(16);
                CreateButton(82);
                CreateButton(83);
                CreateButton(84);
                CreateButton(95);
                CreateButton(96);
                CreateButton(97);
                CreateFree(7);
                CreateButton(45);
                CreateButton(46);
                CreateButton(28);
                CreateButton(119);
                CreateButton(26);
                CreateButton(2);
                CreateButton(3);
                CreateButton(4);
                CreateButton(85);
                CreateButton(86);
                CreateButton(6);
                CreateButton(42);
                CreateButton(118);
                CreateButton(75);
                CreateButton(77);
                CreateButton(78);
                CreateButton(79);
                CreateButton(80);
                CreateButton(81);
                CreateButton(87);
                CreateButton(88);
                CreateButton(89);
                CreateButton(90);
                CreateButton(117);
                CreateButton(54);
                CreateButton(55);
                CreateButton(56);
                CreateButton(57);
                CreateFree(4);
                CreateButton(11);
                CreateButton(12);
                CreateButton(13);
                CreateButton(29);
                CreateButton(76);
                CreateButton(30);
                CreateButton(31);
                CreateButton(32);
                CreateButton(33);
                CreateButton(34);
                CreateButton(35);
                CreateButton(36);
                CreateButton(37);
                CreateButton(38);
                CreateButton(27);
                CreateButton(9);
                CreateButton(111);
                CreateButton(112);
                CreateButton(94);
                CreateFree(5);
                CreateButton(70);
                CreateButton(71);
                CreateButton(72);
                CreateButton(74);
                CreateButton(103);
                CreateButton(116);
                CreateFree(6);
                CreateButton(10);
                CreateButton(67);
                CreateButton(68);
                CreateButton(107);
                CreateFree(4);
                CreateButton(66);
                CreateButton(69);
                CreateButton(73);
                CreateButton(98);
                CreateButton(102);
                CreateFree(7);
                CreateButton(7);
                CreateButton(120);
                CreateButton(44);
                CreateButton(8);
                CreateButton(43);
                CreateButton(91);
                CreateButton(92);
                CreateButton(93);
                CreateFree(4);
                break;
            // Categories 1 to 15 each list only their own group, using the same indices as in
            // category 0 and no blanks.
            case 1:
                CreateButton(0);
                CreateButton(1);
                CreateButton(47);
                CreateButton(48);
                CreateButton(49);
                CreateButton(50);
                CreateButton(51);
                CreateButton(52);
                CreateButton(53);
                break;
            case 2:
                CreateButton(58);
                CreateButton(59);
                CreateButton(60);
                CreateButton(61);
                CreateButton(62);
                CreateButton(63);
                CreateButton(64);
                CreateButton(65);
                break;
            case 3:
                CreateButton(104);
                CreateButton(105);
                CreateButton(106);
                break;
            case 4:
                CreateButton(99);
                CreateButton(100);
                CreateButton(101);
                break;
            case 5:
                CreateButton(20);
                CreateButton(21);
                CreateButton(22);
                CreateButton(39);
                CreateButton(40);
                CreateButton(41);
                CreateButton(23);
                CreateButton(24);
                CreateButton(25);
                CreateButton(17);
                CreateButton(18);
                CreateButton(19);
                CreateButton(5);
                break;
            case 6:
                CreateButton(14);
                CreateButton(15);
                CreateButton(16);
                CreateButton(82);
                CreateButton(83);
                CreateButton(84);
                CreateButton(95);
                CreateButton(96);
                CreateButton(97);
                break;
            case 7:
                CreateButton(45);
                CreateButton(46);
                CreateButton(28);
                CreateButton(119);
                CreateButton(26);
                CreateButton(2);
                CreateButton(3);
                CreateButton(4);
                CreateButton(85);
                CreateButton(86);
                CreateButton(6);
                CreateButton(42);
                CreateButton(118);
                CreateButton(75);
                CreateButton(77);
                CreateButton(78);
                CreateButton(79);
                CreateButton(80);
                CreateButton(81);
                CreateButton(87);
                CreateButton(88);
                CreateButton(89);
                CreateButton(90);
                CreateButton(117);
                break;
            case 8:
                CreateButton(54);
                CreateButton(55);
                CreateButton(56);
                CreateButton(57);
                break;
            case 9:
                CreateButton(11);
                CreateButton(12);
                CreateButton(13);
                CreateButton(29);
                CreateButton(76);
                CreateButton(30);
                CreateButton(31);
                CreateButton(32);
                CreateButton(33);
                CreateButton(34);
                CreateButton(35);
                CreateButton(36);
                CreateButton(37);
                CreateButton(38);
                CreateButton(27);
                CreateButton(9);
                CreateButton(111);
                CreateButton(112);
                CreateButton(94);
                break;
            case 10:
                CreateButton(70);
                CreateButton(71);
                CreateButton(72);
                CreateButton(74);
                CreateButton(103);
                CreateButton(116);
                break;
            case 11:
                CreateButton(10);
                CreateButton(67);
                CreateButton(68);
                CreateButton(107);
                break;
            case 12:
                CreateButton(66);
                CreateButton(69);
                CreateButton(73);
                CreateButton(98);
                CreateButton(102);
                break;
            case 13:
                CreateButton(7);
                CreateButton(120);
                CreateButton(44);
                CreateButton(8);
                CreateButton(43);
                CreateButton(91);
                CreateButton(92);
                CreateButton(93);
                break;
            case 14:
                CreateButton(108);
                CreateButton(109);
                CreateButton(110);
                break;
            case 15:
                CreateButton(113);
                CreateButton(114);
                CreateButton(115);
                break;
        }
    }

    /// <summary>
    /// Only "CANCEL" acts: it advances tutorial step 10, goes to menu state 0 and empties the
    /// catalogue list.
    /// </summary>
    public virtual void GUI_BuildObjects(string button)
    {
        string text = button;
        if (text == "CANCEL")
        {
            if ((float)mS_.tutS_.step == 10f)
            {
                mS_.tutS_.NextStep();
            }
            mS_.menuState = 0;
            mS_.sS_.RemoveAllChilds(GUI_BuildObjects_Items_Objects[0]);
        }
    }

    /// <summary>
    /// During tutorial step 6, CANCEL is swallowed so the list cannot be left. At step 9, CANCEL
    /// advances the tutorial. CANCEL returns to menu state 2. Any button value, including an empty
    /// one, then refreshes the title from selectedTyp.
    /// </summary>
    public virtual void GUI_BuildObjects_Items(string button)
    {
        if ((float)mS_.tutS_.step == 6f && button == "CANCEL")
        {
            button = string.Empty;
        }
        string text = button;
        if (text == "CANCEL")
        {
            if ((float)mS_.tutS_.step == 9f)
            {
                mS_.tutS_.NextStep();
            }
            mS_.menuState = 2;
        }
        // Categories 0, 1, 5, 6 and 7 take their titles from tS_.text; the rest take the room
        // names from tS_.rooms. A selectedTyp outside 0 to 15 leaves the title unchanged.
        switch (selectedTyp)
        {
            case 0:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.text[540];
                break;
            case 1:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.text[541];
                break;
            case 2:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[1];
                break;
            case 3:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[14];
                break;
            case 4:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[13];
                break;
            case 5:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.text[208];
                break;
            case 6:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.text[209];
                break;
            case 7:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.text[210];
                break;
            case 8:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[12];
                break;
            case 9:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[7];
                break;
            case 10:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[9];
                break;
            case 11:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[3];
                break;
            case 12:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[11];
                break;
            case 13:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[6];
                break;
            case 14:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[8];
                break;
            case 15:
                ((Text)GUI_BuildObjects_Items_Objects[1].GetComponent(typeof(Text))).text = tS_.rooms[15];
                break;
        }
    }

    /// <summary>
    /// Starts a new PlaceObject(false) coroutine each time it is called. The coroutine runs up to
    /// its first yield before CANCEL is handled below. During tutorial step 7, CANCEL is swallowed
    /// so the player must place the object.
    /// </summary>
    public virtual void GUI_PlaceObject(string button)
    {
        StartCoroutine_Auto(PlaceObject(false));
        if ((float)mS_.tutS_.step == 7f && button == "CANCEL")
        {
            button = string.Empty;
        }
        string text = button;
        if (text == "CANCEL")
        {
            // Cancelling clears the red outline, rescans the A* pathfinding graph and leaves by
            // menu state 225, or by goBackToMenu when it is set. It then destroys both preview
            // copies.
            SetRed(false);
            AstarPath.active.Scan();
            mS_.menuState = 225;
            mS_.ifS_.key_esc = false;
            if (goBackToMenu != -1)
            {
                mS_.menuState = goBackToMenu;
                goBackToMenu = -1;
            }
            if ((bool)myObject)
            {
                Destroy(myObject);
            }
            if ((bool)myObject_Fail)
            {
                Destroy(myObject_Fail);
            }
            if ((float)mS_.tutS_.step == 8f)
            {
                mS_.tutS_.NextStep();
            }
        }
        ((Text)GUI_PlaceObject_Objects[0].GetComponent(typeof(Text))).text = tS_.objects[selectedObject];
        ((Text)GUI_PlaceObject_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)preisObjects[selectedObject]));
        ((Image)GUI_PlaceObject_Objects[2].GetComponent(typeof(Image))).sprite = sprite_objectPics[selectedObject];
    }

    /// <summary>
    /// Same flow as GUI_PlaceObject, but it starts PlaceObject(true) so a commit skips the money
    /// check. SELL passes half the price, truncated, to AddMoney with code 3: a price of 45 gives
    /// 22. It then destroys both copies and rescans pathfinding.
    /// </summary>
    public virtual void GUI_PlaceObject_Verschieben(string button)
    {
        StartCoroutine_Auto(PlaceObject(true));
        string text = button;
        if (text == "SELL")
        {
            SetRed(false);
            mS_.menuState = 0;
            mS_.AddMoney(3, (long)(preisObjects[selectedObject] * 0.5f));
            mS_.PlaySound("SoundCoin");
            if ((bool)myObject)
            {
                Destroy(myObject);
            }
            if ((bool)myObject_Fail)
            {
                Destroy(myObject_Fail);
            }
            AstarPath.active.Scan();
        }
        ((Text)GUI_PlaceObject_Verschieben_Objects[0].GetComponent(typeof(Text))).text = tS_.objects[selectedObject];
        ((Text)GUI_PlaceObject_Verschieben_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)(preisObjects[selectedObject] * 0.5f)));
        ((Image)GUI_PlaceObject_Verschieben_Objects[2].GetComponent(typeof(Image))).sprite = sprite_objectPics[selectedObject];
    }

    /// <summary>
    /// The timer keeps falling below zero; PlaceObject only checks whether it is at or below 0.
    /// </summary>
    public virtual void Update()
    {
        rotationTimer -= Time.deltaTime;
    }

    /// <summary>
    /// Tutorial step 6 advances here. The preview and the fail copy are spawned at 9999 on every
    /// axis so they stay out of view until PlaceObject moves them to a tile. menuState is set to
    /// mstat, which is 226 when PlaceObject chains a new preview.
    /// </summary>
    public virtual void CreateGhostObject(int i, int mstat)
    {
        if ((float)mS_.tutS_.step == 6f)
        {
            mS_.tutS_.NextStep();
        }
        selectedObject = i;
        mS_.menuState = mstat;
        myObject = (GameObject)Instantiate(prefabObject[selectedObject], new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
        ocS_ = (objectColliderScript)myObject.GetComponent(typeof(objectColliderScript));
        oS_ = (objectScript)myObject.GetComponent(typeof(objectScript));
        oS_.selObj = selectedObject;
        myObject_Fail = (GameObject)Instantiate(prefabObject_Fail[selectedObject], new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
        float num = lastObjectRotation;
        Vector3 eulerAngles = myObject.transform.eulerAngles;
        eulerAngles.y = num;
        myObject.transform.eulerAngles = eulerAngles;
        // A yaw within 2 degrees of 0, 90, 180 or 270 is snapped to the exact value; 89.5 becomes
        // 90, and 359.99 read back from the rotation becomes 0. Other angles are kept as they are.
        if (myObject.transform.eulerAngles.y > 358f || myObject.transform.eulerAngles.y < 2f)
        {
            float num2 = 0f;
            Vector3 eulerAngles2 = myObject.transform.eulerAngles;
            eulerAngles2.y = num2;
            myObject.transform.eulerAngles = eulerAngles2;
        }
        if (myObject.transform.eulerAngles.y > 88f && myObject.transform.eulerAngles.y < 92f)
        {
            float num3 = 90f;
            Vector3 eulerAngles3 = myObject.transform.eulerAngles;
            eulerAngles3.y = num3;
            myObject.transform.eulerAngles = eulerAngles3;
        }
        if (myObject.transform.eulerAngles.y > 178f && myObject.transform.eulerAngles.y < 182f)
        {
            float num4 = 180f;
            Vector3 eulerAngles4 = myObject.transform.eulerAngles;
            eulerAngles4.y = num4;
            myObject.transform.eulerAngles = eulerAngles4;
        }
        if (myObject.transform.eulerAngles.y > 268f && myObject.transform.eulerAngles.y < 272f)
        {
            float num5 = 270f;
            Vector3 eulerAngles5 = myObject.transform.eulerAngles;
            eulerAngles5.y = num5;
            myObject.transform.eulerAngles = eulerAngles5;
        }
        // Passes the global disableObjectAnimation flag to startmenuScript for the new preview.
        mS_.startmenuScript_.SetAnimationsForObject(mS_.disableObjectAnimation, myObject);
    }

    /// <summary>
    /// Does nothing while the pointer is over UI, while mS_.hover has entries, or while there is no
    /// preview. roomID stays 0 unless the hit object is on a layer other than 8.
    /// </summary>
    public virtual IEnumerator PlaceObject(bool verschieben)
    {
        int roomID = default;
        if (EventSystem.IsPointerOverGameObject())
        {
            yield break;
        }
        if (mS_.hover.Length > 0)
        {
            yield break;
        }
        if (!myObject)
        {
            yield break;
        }
        RaycastHit hit = default(RaycastHit);
        Ray ray = camera_.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
        Vector2 pos = default(Vector2);
        // The ray reaches 500 units on the preview's own layer mask. The tile position is the hit
        // object's transform, not the exact hit point, so the preview snaps to tile centres. World
        // z is stored in pos.y.
        if (Physics.Raycast(ray, out hit, 500f, oS_.layerMask))
        {
            pos.x = hit.transform.position.x;
            pos.y = hit.transform.position.z;
            myObject.transform.position = new Vector3(pos.x, 0f, pos.y);
            ocS_.DoUpdate();
            bool onWall = true;
            // For wall-only objects, the tile at the truncated position must hold 1 in
            // mS_.mapArray; hitting (12.0, 7.0) checks mapArray[12, 7]. Any other object is
            // treated as on a wall.
            if (oS_.onlyOnWall == true)
            {
                if (mS_.mapArray[(int)pos.x, (int)pos.y] == 1)
                {
                    onWall = true;
                }
                else
                {
                    onWall = false;
                }
            }
            if (!cameraOutline_)
            {
                cameraOutline_ = GameObject.Find("CameraOutline");
            }
            // A valid spot puts the preview's GFX on layer 22 and turns the red outline off; an
            // overlap or a missing wall turns it on.
            if (!ocS_.cantPlace && onWall == true)
            {
                SetLayer_ObjectGFX(myObject);
                SetRed(false);
            }
            else
            {
                SetRed(true);
            }
            // The "n" key or scrolling up turns both copies by +90 degrees, and the "m" key or
            // scrolling down by -90. Each turn waits for rotationTimer.
            if (Input.GetKeyUp("n") || Input.GetAxis("Mouse ScrollWheel") > 0f)
            {
                if (rotationTimer <= 0f)
                {
                    float num = myObject.transform.eulerAngles.y + 90f;
                    Vector3 eulerAngles = myObject.transform.eulerAngles;
                    eulerAngles.y = num;
                    myObject.transform.eulerAngles = eulerAngles;
                    float num2 = myObject_Fail.transform.eulerAngles.y + 90f;
                    Vector3 eulerAngles2 = myObject_Fail.transform.eulerAngles;
                    eulerAngles2.y = num2;
                    myObject_Fail.transform.eulerAngles = eulerAngles2;
                    rotationTimer = 0.1f;
                }
            }
            if (Input.GetKeyUp("m") || Input.GetAxis("Mouse ScrollWheel") < 0f)
            {
                if (rotationTimer <= 0f)
                {
                    float num3 = myObject.transform.eulerAngles.y - 90f;
                    Vector3 eulerAngles3 = myObject.transform.eulerAngles;
                    eulerAngles3.y = num3;
                    myObject.transform.eulerAngles = eulerAngles3;
                    float num4 = myObject_Fail.transform.eulerAngles.y - 90f;
                    Vector3 eulerAngles4 = myObject_Fail.transform.eulerAngles;
                    eulerAngles4.y = num4;
                    myObject_Fail.transform.eulerAngles = eulerAngles4;
                    rotationTimer = 0.1f;
                }
            }
            // On a wall tile, a wall-only object copies the yaw of the "Wall" object at the same x
            // and z plus 90 degrees. This overrides any manual turn made above, and the fail copy
            // is matched to it.
            if (oS_.onlyOnWall == true && onWall == true)
            {
                GameObject[] array = null;
                array = GameObject.FindGameObjectsWithTag("Wall");
                int num13 = 0;
                GameObject[] array2 = array;
                for (int num14 = array2.Length; num13 < num14; num13++)
                {
                    if (array2[num13].transform.position.x == myObject.transform.position.x && array2[num13].transform.position.z == myObject.transform.position.z)
                    {
                        float num15 = array2[num13].transform.eulerAngles.y + 90f;
                        Vector3 eulerAngles5 = myObject.transform.eulerAngles;
                        eulerAngles5.y = num15;
                        myObject.transform.eulerAngles = eulerAngles5;
                        float num16 = myObject.transform.eulerAngles.y;
                        Vector3 eulerAngles6 = myObject_Fail.transform.eulerAngles;
                        eulerAngles6.y = num16;
                        myObject_Fail.transform.eulerAngles = eulerAngles6;
                        break;
                    }
                }
            }
            // A commit needs the left mouse button released this frame, no overlap, mouse input
            // enabled, a valid wall and a preview that still exists.
            if (!Input.GetMouseButtonUp(0) || ocS_.cantPlace || mS_.mouseOff || onWall != true || !myObject)
            {
                yield break;
            }
            // cantPlace is checked again after a physics step, since the preview was moved earlier
            // in this same call.
            yield return new WaitForFixedUpdate();
            if (!ocS_.cantPlace)
            {
                if (CheckMoney() == true || verschieben == true)
                {
                    mS_.PlaySound("SoundBuild");
                    SetRed(false);
                    // Hits on layer 8 keep roomID 0. Any other hit takes the room ID from the
                    // roomScript on the hit object's parent.
                    if (hit.transform.gameObject.layer != 8)
                    {
                        roomID = ((roomScript)hit.transform.parent.GetComponent(typeof(roomScript))).ID;
                    }
                    // The yaw is saved for the next preview before SetObjectAtLoading commits the
                    // object with its tile, yaw and room. The GFX moves to layer 23 and the fail
                    // copy is destroyed.
                    lastObjectRotation = myObject.transform.eulerAngles.y;
                    oS_.SetObjectAtLoading((int)pos.x, (int)pos.y, myObject.transform.eulerAngles.y, roomID);
                    SetLayer_ObjectGFXFalse(myObject);
                    Destroy(myObject_Fail);
                    // A move returns to menu state 0, empties the list and rescans pathfinding,
                    // with no money change.
                    if (verschieben == true)
                    {
                        mS_.menuState = 0;
                        mS_.sS_.RemoveAllChilds(GUI_BuildObjects_Items_Objects[0]);
                        AstarPath.active.Scan();
                    }
                    // A purchase passes the price to AddMoney with code 5 and calls
                    // MitarbeiterBeschwerde. Items 58 to 65 return to the list screen (state 2).
                    // All others advance tutorial step 7 and spawn a new preview of selObjBuffer
                    // plus flying money at the tile.
                    if (!verschieben)
                    {
                        mS_.AddMoney(5, (long)preisObjects[selectedObject]);
                        lS_.MitarbeiterBeschwerde(true);
                        if (selectedObject == 58 || selectedObject == 59 || selectedObject == 60 || selectedObject == 61 || selectedObject == 62 || selectedObject == 63 || selectedObject == 64 || selectedObject == 65)
                        {
                            mS_.menuState = 2;
                            mS_.sS_.RemoveAllChilds(GUI_BuildObjects_Items_Objects[0]);
                            AstarPath.active.Scan();
                        }
                        else
                        {
                            if ((float)mS_.tutS_.step == 7f)
                            {
                                mS_.tutS_.NextStep();
                            }
                            CreateGhostObject(selObjBuffer, 226);
                            CreateFlyingMoney(new Vector3(pos.x, 0f, pos.y), preisObjects[selectedObject]);
                        }
                    }
                }
                else
                {
                    // Reached only when a purchase fails CheckMoney.
                    mS_.Show_NGG();
                }
            }
        }
        else
        {
            // On a miss, pos is still its default (0, 0), so both copies are parked at (0, 9999,
            // 0), out of view.
            myObject.transform.position = new Vector3(pos.x, 9999f, pos.y);
            if ((bool)myObject_Fail)
            {
                myObject_Fail.transform.position = new Vector3(pos.x, 9999f, pos.y);
            }
        }
    }

    /// <summary>
    /// Returns true with no preview and false when the preview has no objectScript. Otherwise it
    /// compares money with preisObjects[typ - 1]; a typ of 5 reads the price at index 4.
    /// </summary>
    public virtual bool CheckMoney()
    {
        if (!myObject)
        {
            return true;
        }
        objectScript objectScript = (objectScript)myObject.GetComponent(typeof(objectScript));
        return objectScript && mS_.money >= preisObjects[objectScript.typ - 1];
    }

    /// <summary>
    /// Skipped when mS_.disableFlyingMoney is set. Otherwise it spawns prefabs[4] at the tile and
    /// gives it the amount to show.
    /// </summary>
    public virtual void CreateFlyingMoney(Vector3 pos, int preis)
    {
        if (!mS_.disableFlyingMoney)
        {
            GameObject flyingMoneyObject = (GameObject)Instantiate(mS_.prefabs[4], pos, Quaternion.identity);
            flyingMoneyScript flyingMoneyScript = (flyingMoneyScript)flyingMoneyObject.GetComponent(typeof(flyingMoneyScript));
            flyingMoneyScript.amount = preis;
        }
    }

    /// <summary>
    /// Moves the "GFX" child and all of its descendants to layer 23; PlaceObject uses this for
    /// committed objects.
    /// </summary>
    public virtual void SetLayer_ObjectGFXFalse(GameObject go)
    {
        GameObject gfx = ((Component)go.transform.FindChild("GFX")).gameObject;
        if ((bool)gfx)
        {
            SetLayerRecursively(gfx, 23);
        }
    }

    /// <summary>
    /// Moves the "GFX" subtree to layer 22, used while the preview sits on a valid spot.
    /// </summary>
    public virtual void SetLayer_ObjectGFX(GameObject go)
    {
        GameObject gfx = ((Component)go.transform.FindChild("GFX")).gameObject;
        if ((bool)gfx)
        {
            SetLayerRecursively(gfx, 22);
        }
    }

    /// <summary>
    /// The outline camera's ColorCorrectionCurves component is found by type name, and enabling it
    /// marks the current spot as invalid.
    /// </summary>
    public virtual void SetRed(bool b)
    {
        ((Behaviour)((object)cameraOutline_.GetComponent("ColorCorrectionCurves") as MonoBehaviour)).enabled = b;
    }

    /// <summary>
    /// Sets the layer on obj, then visits each child Transform depth-first, so every descendant
    /// ends up on newLayer.
    /// </summary>
    public virtual void SetLayerRecursively(GameObject obj, int newLayer)
    {
        obj.layer = newLayer;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(obj.transform);
        while (enumerator.MoveNext())
        {
            object current = enumerator.Current;
            Transform child = (Transform)(current as Transform ?? ((Transform)RuntimeServices.Coerce(current, typeof(Transform))));
            SetLayerRecursively(((Component)child).gameObject, newLayer);
            UnityRuntimeServices.Update(enumerator, child);
        }
    }

    public virtual void Main()
    {
    }
}
