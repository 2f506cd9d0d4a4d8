/*
 * Runs the staff screens of the UI: hiring applicants tagged freePersonal, the overview of all
 * hired characters tagged Character, the list for one room, the group editor, the panels for a
 * single character, and the firing confirmation. Each button handler takes a string command, sets
 * the shared mS_.menuState to switch screens, and calls the matching _Init method. That method
 * empties a row container and instantiates one row per character. The ungrouped, room, overview
 * and applicant lists are ordered by one chosen skill, highest first, through the same collect,
 * sort, reverse and match loop. Picking characters up sets menuState 23. Firing passes through
 * menuState 326, with the previous state kept in entlassen_menuState_old so the answer can return
 * to the screen that asked. Start must run first, because every method reaches mainScript and
 * textScript through mS_ and tS_.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

/// <summary>
/// Sits on the same GameObject as mainScript and textScript. The public GameObject arrays are
/// panels assigned in the inspector, and their elements are used by fixed index below, so
/// reordering an array in the inspector changes which control each index drives.
/// </summary>
[System.Serializable]
public class neuesPersonalScript : MonoBehaviour
{
    /// <summary>
    /// Set in Start. Besides menuState, it gives access to sS_, lS_, brS_ and ifS_ and to shared
    /// flags and values such as mouseOff, mbLeftUp, sideScale and roomQualitaet.
    /// </summary>
    private mainScript mS_;

    /// <summary>
    /// Text source, also set in Start. text[95] to text[98] and text[166] label the five sortable
    /// skills on a row, text[101] is put before the level number, and genres and features feed the
    /// icon tooltips.
    /// </summary>
    private textScript tS_;

    private Vector2 scroll;

    private Vector2 scrollneuesPersonal;

    private Vector2 scrollMeinPersonal;

    private int buffer_scroll1;

    /// <summary>
    /// Holds mS_.menuState from the moment ENTLASSEN is pressed until the confirmation is answered.
    /// It is -1 until the first firing request.
    /// </summary>
    private int entlassen_menuState_old;

    /// <summary>
    /// Skill that orders the group editor's left list: 0 gamedesign, 1 programmierung, 2 grafik, 3
    /// sound, 4 office. Any other value pushes no values, so that list stays empty and rows show no
    /// skill.
    /// </summary>
    private int sortierungGroup;

    /// <summary>
    /// Index 0 is the list of ungrouped characters, 1 the members of selectedGroup, 2 to 6 the five
    /// sort buttons, and 7 to 18 the buttons for groups 1 to 12.
    /// </summary>
    public GameObject[] GUI_PersonalGroups_Objects;

    /// <summary>
    /// Group number, 1 to 12, whose members fill the right-hand list of the group editor. The
    /// constructor sets it to 1.
    /// </summary>
    private int selectedGroup;

    [HideInInspector]
    public int selectedRoom;

    /// <summary>
    /// Index 0 is the row container, 1 to 5 the sort buttons, 6 to 11 the controls shown or hidden
    /// per room type, and 12 the list's scrollbar.
    /// </summary>
    public GameObject[] GUI_PersonalUebersichtInRoom_Objects;

    /// <summary>
    /// Only index 0 is used in this class: its Animation plays when staff are sent off from the
    /// room list.
    /// </summary>
    public GameObject[] GUI_PersonalZuweisen_Objects;

    [HideInInspector]
    public GameObject selectedCharacter;

    /// <summary>
    /// Index 0 is the editable name field, 1 the level text, 2 to 5 the photo, salary, genre icon
    /// and feature icon, 6 the tinted quality marker, 7 to 13 the skill bars, 14 to 20 their
    /// rounded values, 22 a button locked for ID 1, and 23 the text for required quality.
    /// </summary>
    public GameObject[] GUI_Personal_Information_Objects;

    [HideInInspector]
    public bool backToPersonalEinstellen;

    [HideInInspector]
    public GameObject selectedCharacterEinstellen;

    /// <summary>
    /// Same layout as the information panel, except that 0 is a plain name text, 21 is the hire
    /// button and 22 the text for required quality.
    /// </summary>
    public GameObject[] GUI_Personal_Information_Einstellen_Objects;

    /// <summary>
    /// Head counts per room type. GUI_PersonalUebersicht_Init fills them and GUI_PersonalUebersicht
    /// writes them to the overview. anzGesamt counts every character and anzNone those without a
    /// room script.
    /// </summary>
    private int anzGesamt;

    private int anzDev;

    private int anzGrafik;

    private int anzSound;

    private int anzQuali;

    private int anzMotion;

    private int anzForschung;

    private int anzKonsole;

    private int anzMarketing;

    private int anzSupport;

    private int anzTraining;

    private int anzNone;
    
    private int seite;
    
    private int anzMitarbeiter;

    /// <summary>
    /// Skill that orders the applicant, overview and in-room lists, with the same 0 to 4 mapping as
    /// sortierungGroup. The three screens share this one field, so a sort chosen on one screen
    /// carries over to the others.
    /// </summary>
    private int sortierung;

    /// <summary>
    /// Index 0 is the row container, 1 to 5 the sort buttons, and 6 to 17 the count texts for the
    /// twelve anz fields.
    /// </summary>
    public GameObject[] GUI_PersonalUebersicht_Objects;

    private bool personalAusblenden;

    [HideInInspector]
    public freePersonalScript selectedCharEinstellen;

    /// <summary>
    /// Index 0 is the container for applicant rows and 1 to 5 the sort buttons.
    /// </summary>
    public GameObject[] GUI_NeuesPersonal_Objects;

    /// <summary>
    /// Looked up by character ID in IsCharacterSchonEingestellt, so it must be longer than the
    /// highest ID asked about.
    /// </summary>
    private bool[] charEingestellt;

    public Sprite[] fotosSprite;

    /// <summary>
    /// Indexed by the applicant's slot in Einstellen to choose the prefab the hired character is
    /// built from.
    /// </summary>
    public GameObject[] prefabs;

    public GameObject[] prefabsPersonal;

    public GameObject[] gosObjects;

    public GameObject[] gosChars;

    /// <summary>
    /// Unity creates MonoBehaviours itself, so these defaults hold for every instance before Start:
    /// no saved menu state, group 1 selected and room -1.
    /// </summary>
    public neuesPersonalScript()
    {
        entlassen_menuState_old = -1;
        selectedGroup = 1;
        selectedRoom = -1;
    }

    public virtual void Start()
    {
        // Both components are fetched from this GameObject, not searched for in the scene. Every
        // other method dereferences them, so none may run before Start.
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
    }

    /// <summary>
    /// Handles the answer after an ENTLASSEN command has switched to menuState 326. Both answers
    /// first restore the saved state. Saved states 40 and 77 mean the request came from the
    /// information panel; any other state means it came from the overview list.
    /// </summary>
    public virtual void GUI_Really_Personal_Entlassen(string button)
    {
        if (button == "JA")
        {
            // The state is restored before dispatching because the ENTLASSEN_DO handlers pick
            // which list to rebuild from menuState. For example, a saved 77 goes to the
            // information panel, which then moves to 76 and rebuilds the room list.
            mS_.menuState = entlassen_menuState_old;
            if (mS_.menuState == 40 || mS_.menuState == 77)
                GUI_Personal_Information("ENTLASSEN_DO");
            else
                GUI_PersonalUebersicht("ENTLASSEN_DO");
        }
        else if (button == "NEIN")
        {
            // NEIN changes no character. It only redraws the screen that made the request.
            mS_.menuState = entlassen_menuState_old;
            if (mS_.menuState == 40 || mS_.menuState == 77)
                GUI_Personal_Information_Init();
            else
                GUI_PersonalUebersicht_Init();
        }
    }

    /// <summary>
    /// Entry point of the staff menu. Each command sets the state of its screen (30 applicants, 39
    /// overview, 332 groups) and builds that screen's content right away.
    /// </summary>
    public virtual void GUI_MainPersonal(string button)
    {
        if (button == "EINSTELLEN")
        {
            mS_.menuState = 30;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "ANSICHT")
        {
            mS_.menuState = 39;
            GUI_PersonalUebersicht_Init();
        }
        else if (button == "GROUPS")
        {
            mS_.menuState = 332;
            GUI_PersonalGroups_Init();
        }
    }

    /// <summary>
    /// Builds both lists of the group editor. The left list holds characters with group 0 or less,
    /// ordered by the sortierungGroup skill, highest first. The right list holds the members of
    /// selectedGroup in the order FindGameObjectsWithTag returns them, without sorting.
    /// </summary>
    public virtual void GUI_PersonalGroups_Init()
    {
        // Both containers are emptied first, so calling this again replaces the rows instead of
        // adding more.
        mS_.sS_.RemoveAllChilds(GUI_PersonalGroups_Objects[0]);
        mS_.sS_.RemoveAllChilds(GUI_PersonalGroups_Objects[1]);
        Array values = new Array();
        Array sortedChars = new Array();
        // Both lists come from this one snapshot. Characters whose tag was changed to Untagged on
        // firing are no longer found.
        GameObject[] chars = GameObject.FindGameObjectsWithTag("Character");
        foreach (GameObject charObject in chars)
        {
            characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
            // Only ungrouped characters contribute values, so the values and the later match loop
            // cover the same set of characters.
            if (cS.group <= 0)
            {
                if (sortierungGroup == 0)
                    values.Push(cS.gamedesign);
                else if (sortierungGroup == 1)
                    values.Push(cS.programmierung);
                else if (sortierungGroup == 2)
                    values.Push(cS.grafik);
                else if (sortierungGroup == 3)
                    values.Push(cS.sound);
                else if (sortierungGroup == 4)
                    values.Push(cS.office);
            }
        }
        // Array.Sort orders ascending and Reverse turns that into highest first. For example,
        // skills 40, 75, 40 become 75, 40, 40.
        values.Sort();
        values.Reverse();
        // Starting at -1 lets the first value through unless that value is itself -1. After that
        // the check skips repeats of the value just handled, which sit next to each other because
        // the array is sorted.
        float lastValue = -1f;
        foreach (object value in values)
        {
            // For each distinct value, every character with that exact skill is pushed once.
            // Tracing 75, 40, 40: 75 pushes its character, the first 40 pushes both 40 characters,
            // and the second 40 equals lastValue and is skipped, so nobody appears twice.
            // Characters with equal skill keep the scan order of chars.
            if (!RuntimeServices.EqualityOperator(lastValue, value))
            {
                foreach (GameObject charObject in chars)
                {
                    characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
                    if (cS.group <= 0)
                    {
                        if (sortierungGroup == 0)
                        {
                            if (RuntimeServices.EqualityOperator(cS.gamedesign, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierungGroup == 1)
                        {
                            if (RuntimeServices.EqualityOperator(cS.programmierung, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierungGroup == 2)
                        {
                            if (RuntimeServices.EqualityOperator(cS.grafik, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierungGroup == 3)
                        {
                            if (RuntimeServices.EqualityOperator(cS.sound, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierungGroup == 4)
                        {
                            if (RuntimeServices.EqualityOperator(cS.office, value))
                                sortedChars.Push(cS);
                        }
                    }
                }
            }
            // The UnityScript Array holds boxed floats. UnboxSingle turns the current one back
            // into the float that the next round compares against.
            lastValue = RuntimeServices.UnboxSingle(value);
        }
        foreach (object entry in sortedChars)
        {
            characterScript cS = (characterScript)entry;
            // prefabsGUI[74] is the group row. It must contain every child name looked up below,
            // or the chained GetComponent calls fail.
            GameObject item = (GameObject)Instantiate(mS_.prefabsGUI[74]);
            item.transform.SetParent(GUI_PersonalGroups_Objects[0].transform, false);
            itemPersonalGroup itemScript = (itemPersonalGroup)item.GetComponent(typeof(itemPersonalGroup));
            // Rows in this list carry the currently selected group number. Rows in the members
            // list get 0 instead.
            itemScript.cS_ = cS;
            itemScript.group = selectedGroup;
            item.transform.FindChild("Text_Name").GetComponent<Text>().text = cS.characterName;
            // A grouped character has its group in front of the name; group 3 gives "(3) Name".
            if (cS.group > 0)
                item.transform.FindChild("Text_Name").GetComponent<Text>().text =
                    "(" + cS.group.ToString() + ") " + cS.characterName;
            item.transform.FindChild("Text_Gehalt_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(cS.gehalt);
            item.transform.FindChild("Image_Foto").GetComponent<Image>().sprite = cS.fotoSprite;
            item.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[cS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<Image>().sprite = mS_.spriteFeatures[cS.spezialfeature];
            item.transform.FindChild("Image_Genre").GetComponent<tooltipScript>().c = tS_.genres[cS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<tooltipScript>().c = tS_.features[cS.spezialfeature];
            // A character without a room script shows bmpSprites[50] instead of a room-type icon
            // from brS_.spriteRooms.
            if (cS.rS_)
                item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.brS_.spriteRooms[cS.rS_.typ];
            else
                item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.bmpSprites[50];
            int level = cS.GetLevel();
            item.transform.FindChild("Text_Level_Num").GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
            // Only the active sort skill appears on a row: its label, the value rounded to one
            // decimal, and a bar filled to the skill times 0.01. A skill of 63.5 fills 0.635 of
            // the bar, and 100 fills it completely.
            if (sortierungGroup == 0)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[95];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.gamedesign, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.gamedesign * 0.01f;
            }
            else if (sortierungGroup == 1)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[96];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.programmierung, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.programmierung * 0.01f;
            }
            else if (sortierungGroup == 2)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[97];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.grafik, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.grafik * 0.01f;
            }
            else if (sortierungGroup == 3)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[98];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.sound, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.sound * 0.01f;
            }
            else if (sortierungGroup == 4)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[166];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.office, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.office * 0.01f;
            }
        }

        // A second pass over the same snapshot fills the members list of selectedGroup with the
        // same row layout. It takes the skill shown on each row from sortierungGroup but does not
        // sort by it.
        foreach (GameObject charObject in chars)
        {
            characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
            if (cS.group == selectedGroup)
            {
                GameObject item = (GameObject)Instantiate(mS_.prefabsGUI[74]);
                item.transform.SetParent(GUI_PersonalGroups_Objects[1].transform, false);
                itemPersonalGroup itemScript = (itemPersonalGroup)item.GetComponent(typeof(itemPersonalGroup));
                itemScript.cS_ = cS;
                // Members' rows carry group 0, unlike the left list, whose rows carry
                // selectedGroup.
                itemScript.group = 0;
                item.transform.FindChild("Text_Name").GetComponent<Text>().text = cS.characterName;
                if (cS.group > 0)
                    item.transform.FindChild("Text_Name").GetComponent<Text>().text =
                        "(" + cS.group.ToString() + ") " + cS.characterName;
                item.transform.FindChild("Text_Gehalt_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(cS.gehalt);
                item.transform.FindChild("Image_Foto").GetComponent<Image>().sprite = cS.fotoSprite;
                item.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[cS.spezialgenre];
                item.transform.FindChild("Image_Feature").GetComponent<Image>().sprite = mS_.spriteFeatures[cS.spezialfeature];
                item.transform.FindChild("Image_Genre").GetComponent<tooltipScript>().c = tS_.genres[cS.spezialgenre];
                item.transform.FindChild("Image_Feature").GetComponent<tooltipScript>().c = tS_.features[cS.spezialfeature];
                if (cS.rS_)
                    item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.brS_.spriteRooms[cS.rS_.typ];
                else
                    item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.bmpSprites[50];
                int level = cS.GetLevel();
                item.transform.FindChild("Text_Level_Num").GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
                if (sortierungGroup == 0)
                {
                    item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[95];
                    item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.gamedesign, 1).ToString();
                    item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.gamedesign * 0.01f;
                }
                else if (sortierungGroup == 1)
                {
                    item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[96];
                    item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.programmierung, 1).ToString();
                    item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.programmierung * 0.01f;
                }
                else if (sortierungGroup == 2)
                {
                    item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[97];
                    item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.grafik, 1).ToString();
                    item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.grafik * 0.01f;
                }
                else if (sortierungGroup == 3)
                {
                    item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[98];
                    item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.sound, 1).ToString();
                    item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.sound * 0.01f;
                }
                else if (sortierungGroup == 4)
                {
                    item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[166];
                    item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.office, 1).ToString();
                    item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.office * 0.01f;
                }
            }
        }

        // Each container is passed to mS_.NoEntry as a coroutine only after its rows exist.
        StartCoroutine_Auto(mS_.NoEntry(GUI_PersonalGroups_Objects[0]));
        StartCoroutine_Auto(mS_.NoEntry(GUI_PersonalGroups_Objects[1]));
    }

    /// <summary>
    /// Command handler of the group editor. Sort commands store the skill and rebuild the lists,
    /// and the button colours are refreshed after every command, CANCEL included.
    /// </summary>
    public virtual void GUI_PersonalGroups(string button)
    {
        if (button == "CANCEL")
        {
            // Goes back to menuState 38 and drops the rows. sortierungGroup and selectedGroup are
            // kept for the next visit.
            mS_.menuState = 38;
            mS_.sS_.RemoveAllChilds(GUI_PersonalGroups_Objects[0]);
            mS_.sS_.RemoveAllChilds(GUI_PersonalGroups_Objects[1]);
        }
        else if (button == "DESIGN")
        {
            sortierungGroup = 0;
            GUI_PersonalGroups_Init();
        }
        else if (button == "PROGRAMM")
        {
            sortierungGroup = 1;
            GUI_PersonalGroups_Init();
        }
        else if (button == "GRAFIK")
        {
            sortierungGroup = 2;
            GUI_PersonalGroups_Init();
        }
        else if (button == "SOUND")
        {
            sortierungGroup = 3;
            GUI_PersonalGroups_Init();
        }
        else if (button == "BUERO")
        {
            sortierungGroup = 4;
            GUI_PersonalGroups_Init();
        }
        else if (button == "SELECT")
        {
            // SELECT picks up every live member of selectedGroup. It walks lS_.scriptChars, and
            // the Unity bool test skips null or destroyed entries.
            mS_.sS_.RemoveAllChilds(GUI_PersonalGroups_Objects[0]);
            mS_.sS_.RemoveAllChilds(GUI_PersonalGroups_Objects[1]);
            foreach (characterScript cS in mS_.lS_.scriptChars)
            {
                if (cS && cS.group == selectedGroup)
                {
                    // menuState 23 and sideScale 0 are set only if the group has at least one
                    // member. With an empty group the lists are cleared but the menu state stays
                    // as it was.
                    mS_.menuState = 23;
                    mS_.sideScale = 0;
                    cS.grabbed = true;
                    cS.isOnWork = false;
                    // Unlike Select, this releases the workplace through the character's own
                    // RemoveFromArbeitsplatz.
                    cS.RemoveFromArbeitsplatz();
                }
            }
        }

        // The active sort button is drawn at alpha 0.3 and the others in opaque white. Elements 2
        // to 6 match sortierungGroup 0 to 4.
        for (int i = 0; i <= 4; i++)
            if (sortierungGroup == i)
                GUI_PersonalGroups_Objects[2 + i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
            else
                GUI_PersonalGroups_Objects[2 + i].GetComponent<Image>().color = Color.white;
        // The group buttons follow the same rule: group i (1 to 12) is element 6+i, so group 1 is
        // element 7 and group 12 is element 18.
        for (int i = 1; i <= 12; i++)
            if (selectedGroup == i)
                GUI_PersonalGroups_Objects[6 + i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
            else
                GUI_PersonalGroups_Objects[6 + i].GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Expects a group number from 1 to 12. It rebuilds the lists but does not recolour the group
    /// buttons; that happens only in GUI_PersonalGroups.
    /// </summary>
    public virtual void SelectGroup(int i)
    {
        selectedGroup = i;
        GUI_PersonalGroups_Init();
    }

    /// <summary>
    /// Builds the list of characters whose roomID equals selectedRoom, ordered by sortierung
    /// highest first. It uses the same distinct-value expansion as the group editor, so characters
    /// with equal skill keep their scan order.
    /// </summary>
    public virtual void GUI_PersonalUebersichtInRoom_Init()
    {
        // The scrollbar is set to 1 before every rebuild, so the view always starts at that end.
        GUI_PersonalUebersichtInRoom_Objects[12].GetComponent<Scrollbar>().value = 1f;
        mS_.sS_.RemoveAllChilds(GUI_PersonalUebersichtInRoom_Objects[0]);
        GameObject roomObject = GameObject.Find("ROOM_" + selectedRoom.ToString());
        // If no object has this room name, the method returns with the container already empty and
        // no toggles reset.
        if (!roomObject) return;
        Array values = new Array();
        Array sortedChars = new Array();
        GameObject[] chars = GameObject.FindGameObjectsWithTag("Character");
        foreach (GameObject charObject in chars)
        {
            characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
            // The toggle of every character is cleared, not only of those in the room, so the
            // multiple selection used by the overview's SELECT and ENTLASSEN_DO is reset whenever
            // this list is rebuilt.
            cS.toggle = false;
            if (selectedRoom == cS.roomID)
            {
                if (sortierung == 0)
                    values.Push(cS.gamedesign);
                else if (sortierung == 1)
                    values.Push(cS.programmierung);
                else if (sortierung == 2)
                    values.Push(cS.grafik);
                else if (sortierung == 3)
                    values.Push(cS.sound);
                else if (sortierung == 4)
                    values.Push(cS.office);
            }
        }

        // Same descending sort of boxed skill values as in GUI_PersonalGroups_Init, limited to
        // characters in selectedRoom.
        values.Sort();
        values.Reverse();
        float lastValue = -1f;
        foreach (object value in values)
        {
            // Each distinct value pulls in all room members with that skill; a repeated value is
            // skipped because lastValue already holds it.
            if (!RuntimeServices.EqualityOperator(lastValue, value))
            {
                foreach (GameObject charObject in chars)
                {
                    characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
                    if (selectedRoom == cS.roomID)
                    {
                        if (sortierung == 0)
                        {
                            if (RuntimeServices.EqualityOperator(cS.gamedesign, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierung == 1)
                        {
                            if (RuntimeServices.EqualityOperator(cS.programmierung, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierung == 2)
                        {
                            if (RuntimeServices.EqualityOperator(cS.grafik, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierung == 3)
                        {
                            if (RuntimeServices.EqualityOperator(cS.sound, value))
                                sortedChars.Push(cS);
                        }
                        else if (sortierung == 4)
                        {
                            if (RuntimeServices.EqualityOperator(cS.office, value))
                                sortedChars.Push(cS);
                        }
                    }
                }
            }

            lastValue = RuntimeServices.UnboxSingle(value);
        }

        foreach (object entry in sortedChars)
        {
            characterScript cS = (characterScript)entry;
            // prefabsGUI[59] is the general staff row, also used by the applicant and overview
            // lists. Its children must include ToggleKI, Image_Room, Text_Quali and Image_Item.
            GameObject item = (GameObject)Instantiate(mS_.prefabsGUI[59]);
            item.transform.SetParent(GUI_PersonalUebersichtInRoom_Objects[0].transform, false);
            itemPersonal itemScript = (itemPersonal)item.GetComponent(typeof(itemPersonal));
            itemScript.cS_ = cS;
            item.transform.FindChild("Text_Name").GetComponent<Text>().text = cS.characterName;
            if (cS.group > 0)
                item.transform.FindChild("Text_Name").GetComponent<Text>().text =
                    "(" + cS.group.ToString() + ") " + cS.characterName;
            item.transform.FindChild("Text_Gehalt_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(cS.gehalt);
            item.transform.FindChild("Image_Foto").GetComponent<Image>().sprite = cS.fotoSprite;
            item.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[cS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<Image>().sprite = mS_.spriteFeatures[cS.spezialfeature];
            item.transform.FindChild("Image_Genre").GetComponent<tooltipScript>().c = tS_.genres[cS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<tooltipScript>().c = tS_.features[cS.spezialfeature];
            // ToggleKI shows kiDisable as it is when the row is built.
            item.transform.FindChild("ToggleKI").GetComponent<Toggle>().isOn = cS.kiDisable;
            if (cS.rS_)
                item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.brS_.spriteRooms[cS.rS_.typ];
            else
                item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.bmpSprites[50];
            item.transform.FindChild("Text_Quali").GetComponent<Text>().text = cS.verlangt.ToString();
            // A row is tinted red when the required quality verlangt is above mS_.roomQualitaet,
            // for example 5 against 4. Equal values keep the prefab colour.
            if (cS.verlangt > mS_.roomQualitaet)
                item.transform.FindChild("Image_Item").GetComponent<Image>().color = Color.red;
            int level = cS.GetLevel();
            item.transform.FindChild("Text_Level_Num").GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
            if (sortierung == 0)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[95];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.gamedesign, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.gamedesign * 0.01f;
            }
            else if (sortierung == 1)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[96];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.programmierung, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.programmierung * 0.01f;
            }
            else if (sortierung == 2)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[97];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.grafik, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.grafik * 0.01f;
            }
            else if (sortierung == 3)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[98];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.sound, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.sound * 0.01f;
            }
            else if (sortierung == 4)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[166];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.office, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.office * 0.01f;
            }
        }

        // Called after the rows exist, as in the other list builders.
        StartCoroutine_Auto(mS_.NoEntry(GUI_PersonalUebersichtInRoom_Objects[0]));
    }

    /// <summary>
    /// Command handler of the in-room list. After any command the sort buttons are recoloured, and
    /// if the room object still exists, controls 6 to 11 are switched to match its type.
    /// </summary>
    public virtual void GUI_PersonalUebersichtInRoom(string button)
    {
        if (button == "CANCEL")
        {
            // CANCEL returns to menuState 0 and drops the rows.
            mS_.menuState = 0;
            mS_.sS_.RemoveAllChilds(GUI_PersonalUebersichtInRoom_Objects[0]);
        }
        else if (button == "VERSENDEN")
        {
            // VERSENDEN moves to menuState 182 and plays the animation on
            // GUI_PersonalZuweisen_Objects[0]. The CANCEL of GUI_PersonalZuweisen leads back to 76
            // and rebuilds this list.
            mS_.menuState = 182;
            GUI_PersonalZuweisen_Objects[0].GetComponent<Animation>().Play();
            mS_.sS_.RemoveAllChilds(GUI_PersonalUebersichtInRoom_Objects[0]);
        }
        else if (button == "ALL")
            SelectAllEmployeesInRoom(selectedRoom);
        else if (button == "DESIGN")
        {
            sortierung = 0;
            GUI_PersonalUebersichtInRoom_Init();
        }
        else if (button == "PROGRAMM")
        {
            sortierung = 1;
            GUI_PersonalUebersichtInRoom_Init();
        }
        else if (button == "GRAFIK")
        {
            sortierung = 2;
            GUI_PersonalUebersichtInRoom_Init();
        }
        else if (button == "SOUND")
        {
            sortierung = 3;
            GUI_PersonalUebersichtInRoom_Init();
        }
        else if (button == "BUERO")
        {
            sortierung = 4;
            GUI_PersonalUebersichtInRoom_Init();
        }

        // Elements 1 to 5 match sortierung 0 to 4; the active button gets alpha 0.3.
        for (int i = 0; i <= 4; i++)
            if (sortierung == i)
                GUI_PersonalUebersichtInRoom_Objects[1 + i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
            else
                GUI_PersonalUebersichtInRoom_Objects[1 + i].GetComponent<Image>().color = Color.white;
        // The room is looked up again by name. If it is missing, the handler stops after the
        // colour update.
        GameObject roomObject = GameObject.Find("ROOM_" + selectedRoom.ToString());
        if (!roomObject) return;
        roomScript rS = (roomScript)roomObject.GetComponent(typeof(roomScript));
        int typ = rS.typ;
        // Each listed room type shows a fixed subset of elements 6 to 11 and hides the rest. Types
        // 0 show 6 to 9; 2 shows 6; 10 shows 6 and 7; 1, 4 and 5 show 10; 8 and 15 show 7; 12
        // shows 11; 13 shows 9; 14 shows 8. Any other type leaves the visibility from the previous
        // call unchanged.
        if (typ == 0)
        {
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 1)
        {
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 2)
        {
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 4)
        {
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 5)
        {
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 8)
        {
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 10)
        {
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 12)
        {
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
        }
        else if (typ == 13)
        {
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 14)
        {
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
        else if (typ == 15)
        {
            GUI_PersonalUebersichtInRoom_Objects[8].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[6].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[7].SetActive(true);
            GUI_PersonalUebersichtInRoom_Objects[9].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[10].SetActive(false);
            GUI_PersonalUebersichtInRoom_Objects[11].SetActive(false);
        }
    }

    /// <summary>
    /// Picks up every character whose roomID equals rID. Those actually in a room are detached from
    /// workplace, object and room with the same steps as Select, and the mouse and menu flags are
    /// set as well.
    /// </summary>
    public virtual void SelectAllEmployeesInRoom(int rID)
    {
        mS_.PlaySound("SoundGrabChar");
        GameObject[] chars = GameObject.FindGameObjectsWithTag("Character");
        foreach (GameObject charObject in chars)
        {
            characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
            // An rID of 0 matches characters without a room. They are marked as grabbed, but the
            // detach block is skipped because roomID is not above 0, so they leave menuState
            // unchanged.
            if (rID == cS.roomID)
            {
                cS.grabbed = true;
                cS.isOnWork = false;
                if (cS.roomID > 0 && cS.rS_)
                {
                    mS_.mouseOff = true;
                    mS_.mbLeftUp = false;
                    mS_.menuState = 23;
                    // The link between worker and object is cleared on both sides: the object's
                    // workerID and the character's oS_.
                    cS.arbeitsplatzID = -1;
                    if (cS.oS_)
                    {
                        cS.oS_.workerID = -1;
                        cS.oS_ = null;
                    }

                    cS.roomID = 0;
                    // GetAnzahlWorker runs on the old room after roomID is reset and before rS_ is
                    // dropped, because rS_ is the only reference to that room at this point.
                    cS.rS_.GetAnzahlWorker();
                    cS.rS_ = null;
                }
            }
        }
    }

    /// <summary>
    /// Only CANCEL is handled. It clears ifS_.key_esc, returns to room-list state 76 and rebuilds
    /// the list.
    /// </summary>
    public virtual void GUI_PersonalZuweisen(string button)
    {
        if (button == "CANCEL")
        {
            mS_.ifS_.key_esc = false;
            mS_.menuState = 76;
            GUI_PersonalUebersichtInRoom_Init();
        }
    }

    /// <summary>
    /// Loads the character's name into the name field. Call it before GUI_Personal_Information,
    /// because that method writes the field back into characterName.
    /// </summary>
    public virtual void GUI_Personal_Information_Init()
    {
        if (!selectedCharacter)
            return;
        characterScript cS = (characterScript)selectedCharacter.GetComponent(typeof(characterScript));
        GUI_Personal_Information_Objects[0].GetComponent<InputField>().text = cS.characterName;
    }

    /// <summary>
    /// Picks up one character: marks it grabbed and off work, and if it sits in a room, frees it
    /// from workplace, object and room. Menu state, sound and mouse flags are left to the caller.
    /// </summary>
    public virtual void Select(characterScript cS_)
    {
        cS_.grabbed = true;
        cS_.isOnWork = false;
        // The detach needs both a roomID above 0 and a live rS_. A character that has a roomID but
        // no room script is marked grabbed without being detached.
        if (cS_.roomID > 0 && cS_.rS_)
        {
            cS_.arbeitsplatzID = -1;
            if (cS_.oS_)
            {
                cS_.oS_.workerID = -1;
                cS_.oS_ = null;
            }

            cS_.roomID = 0;
            cS_.rS_.GetAnzahlWorker();
            cS_.rS_ = null;
        }
    }

    /// <summary>
    /// Handles one command of the single-character panel, then always refreshes every field from
    /// the character and finally stores the name field into characterName.
    /// </summary>
    public virtual void GUI_Personal_Information(string button)
    {
        // Without a selected character nothing is drawn or changed, CANCEL included.
        if (!selectedCharacter)
            return;
        characterScript cS = (characterScript)selectedCharacter.GetComponent(typeof(characterScript));
        if (button == "CANCEL")
        {
            // State 40 is the panel opened from the overview and returns to 39; state 77 is the
            // one opened from the room list and returns to 76. Both checks run, but the first
            // changes the state to 39, so the second cannot also match.
            if (mS_.menuState == 40)
            {
                mS_.menuState = 39;
                GUI_PersonalUebersicht_Init();
            }

            if (mS_.menuState == 77)
            {
                mS_.menuState = 76;
                GUI_PersonalUebersichtInRoom_Init();
            }
        }
        else if (button == "SELECT")
        {
            // Both list containers are cleared because the panel may have been opened from either
            // list.
            mS_.sS_.RemoveAllChilds(GUI_PersonalUebersichtInRoom_Objects[0]);
            mS_.sS_.RemoveAllChilds(GUI_PersonalUebersicht_Objects[0]);
            mS_.PlaySound("SoundGrabChar");
            mS_.mouseOff = true;
            mS_.mbLeftUp = false;
            mS_.menuState = 23;
            Select(cS);
        }
        else if (button == "ENTLASSEN")
        {
            // The firing request only records where it came from and switches to confirmation
            // state 326. ENTLASSEN_DO arrives later through GUI_Really_Personal_Entlassen.
            entlassen_menuState_old = mS_.menuState;
            mS_.menuState = 326;
        }
        else if (button == "ENTLASSEN_DO")
        {
            // AddMoney receives 4 and the salary before the character is removed.
            mS_.AddMoney(4, cS.gehalt);
            // The coroutine clears the object that holds this worker and recounts all rooms one
            // frame later.
            StartCoroutine_Auto(RemoveMitarbeiterFromRoomAndObject(cS.ID));
            // The tag is removed before the list rebuilds below. Destroy only takes effect at the
            // end of the frame, so FindGameObjectsWithTag would otherwise still return this
            // character.
            cS.gameObject.tag = "Untagged";
            Destroy(cS.myObject);
            // After firing, the panel falls back to the list it came from, which is rebuilt
            // without the untagged character.
            if (mS_.menuState == 40)
            {
                GUI_PersonalUebersicht_Init();
                mS_.menuState = 39;
            }

            if (mS_.menuState == 77)
            {
                mS_.menuState = 76;
                GUI_PersonalUebersichtInRoom_Init();
            }
        }

        // The refresh reads cS even after ENTLASSEN_DO; any Destroy issued above only takes effect
        // at the end of the frame.
        GUI_Personal_Information_Objects[2].GetComponent<Image>().sprite = cS.fotoSprite;
        GUI_Personal_Information_Objects[3].GetComponent<Text>().text = "$" + mS_.GetMoney(cS.gehalt);
        GUI_Personal_Information_Objects[4].GetComponent<Image>().sprite = mS_.spriteGenres[cS.spezialgenre];
        GUI_Personal_Information_Objects[5].GetComponent<Image>().sprite = mS_.spriteFeatures[cS.spezialfeature];
        GUI_Personal_Information_Objects[4].GetComponent<tooltipScript>().c = tS_.genres[cS.spezialgenre];
        GUI_Personal_Information_Objects[5].GetComponent<tooltipScript>().c = tS_.features[cS.spezialfeature];
        // ID 1 gets special treatment in this class: its salary shows "---", element 22 and the
        // name field are locked, the hire button stays off for it, and firing from the overview
        // skips it.
        if (cS.ID == 1)
        {
            GUI_Personal_Information_Objects[3].GetComponent<Text>().text = "---";
            GUI_Personal_Information_Objects[22].GetComponent<Button>().interactable = false;
            GUI_Personal_Information_Objects[0].GetComponent<InputField>().interactable = false;
        }
        else
        {
            GUI_Personal_Information_Objects[22].GetComponent<Button>().interactable = true;
            GUI_Personal_Information_Objects[0].GetComponent<InputField>().interactable = true;
        }

        int level = cS.GetLevel();
        GUI_Personal_Information_Objects[1].GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
        GUI_Personal_Information_Objects[23].GetComponent<Text>().text = cS.verlangt.ToString();
        // Marker 6 turns red when the character asks for more than mS_.roomQualitaet and back to
        // white otherwise, so repeated refreshes never leave a stale tint.
        if (cS.verlangt > mS_.roomQualitaet)
            GUI_Personal_Information_Objects[6].GetComponent<Image>().color = Color.red;
        else
            GUI_Personal_Information_Objects[6].GetComponent<Image>().color = Color.white;
        // Bars are filled to the skill times 0.01, so speed 80 fills 0.8 of its bar. The texts
        // below show the value rounded to one decimal.
        GUI_Personal_Information_Objects[7].GetComponent<Image>().fillAmount = cS.gamedesign * 0.01f;
        GUI_Personal_Information_Objects[8].GetComponent<Image>().fillAmount = cS.programmierung * 0.01f;
        GUI_Personal_Information_Objects[9].GetComponent<Image>().fillAmount = cS.grafik * 0.01f;
        GUI_Personal_Information_Objects[10].GetComponent<Image>().fillAmount = cS.sound * 0.01f;
        GUI_Personal_Information_Objects[11].GetComponent<Image>().fillAmount = cS.office * 0.01f;
        GUI_Personal_Information_Objects[12].GetComponent<Image>().fillAmount = cS.speed * 0.01f;
        GUI_Personal_Information_Objects[13].GetComponent<Image>().fillAmount = cS.ausdauer * 0.01f;
        GUI_Personal_Information_Objects[14].GetComponent<Text>().text = mS_.Round(cS.gamedesign, 1).ToString();
        GUI_Personal_Information_Objects[15].GetComponent<Text>().text = mS_.Round(cS.programmierung, 1).ToString();
        GUI_Personal_Information_Objects[16].GetComponent<Text>().text = mS_.Round(cS.grafik, 1).ToString();
        GUI_Personal_Information_Objects[17].GetComponent<Text>().text = mS_.Round(cS.sound, 1).ToString();
        GUI_Personal_Information_Objects[18].GetComponent<Text>().text = mS_.Round(cS.office, 1).ToString();
        GUI_Personal_Information_Objects[19].GetComponent<Text>().text = mS_.Round(cS.speed, 1).ToString();
        GUI_Personal_Information_Objects[20].GetComponent<Text>().text = mS_.Round(cS.ausdauer, 1).ToString();
        // This runs on every call, so any command on this panel commits the edited name. If the
        // field still held another character's name because Init was skipped, that name would be
        // copied onto this character.
        cS.characterName = GUI_Personal_Information_Objects[0].GetComponent<InputField>().text;
    }

    /// <summary>
    /// Hires selectedCharEinstellen. It spawns prefabs[slot], copies every stat from the applicant,
    /// puts the new character into grabbed state 23 with the mouse flag set, and destroys the
    /// applicant object.
    /// </summary>
    public virtual void Einstellen()
    {
        // The new character is spawned at 9999 on each axis rather than inside a room; it becomes
        // a placed worker only through the grabbed state that follows.
        GameObject newChar = (GameObject)Instantiate(prefabs[selectedCharEinstellen.slot],
            new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
        characterScript cS = (characterScript)newChar.GetComponent(typeof(characterScript));
        cS.ID = selectedCharEinstellen.ID;
        cS.characterName = selectedCharEinstellen.characterName;
        cS.fotoSprite = selectedCharEinstellen.fotoSprite;
        cS.quality = selectedCharEinstellen.quality;
        cS.slot = selectedCharEinstellen.slot;
        cS.gehalt = selectedCharEinstellen.gehalt;
        cS.verlangt = selectedCharEinstellen.verlangt;
        cS.gamedesign = selectedCharEinstellen.gamedesign;
        cS.programmierung = selectedCharEinstellen.programmierung;
        cS.grafik = selectedCharEinstellen.grafik;
        cS.sound = selectedCharEinstellen.sound;
        cS.office = selectedCharEinstellen.office;
        cS.speed = selectedCharEinstellen.speed;
        cS.ausdauer = selectedCharEinstellen.ausdauer;
        cS.spezialgenre = selectedCharEinstellen.spezialgenre;
        cS.spezialfeature = selectedCharEinstellen.spezialfeature;
        mS_.mouseOff = true;
        mS_.menuState = 23;
        cS.grabbed = true;
        // Raised on every hire and left set.
        backToPersonalEinstellen = true;
        // The applicant object disappears at the end of the frame, and with it from later searches
        // for freePersonal.
        Destroy(selectedCharacterEinstellen);
    }

    /// <summary>
    /// Shows the applicant panel for selectedCharEinstellen and handles CANCEL, which returns to
    /// state 30 with a rebuilt applicant list, or EINSTELLEN.
    /// </summary>
    public virtual void GUI_Personal_Information_Einstellen(string button)
    {
        // Captured before Einstellen can destroy the applicant. Its fields stay readable for the
        // rest of this frame, so the refresh below still works after a hire.
        freePersonalScript fpS = selectedCharEinstellen;
        if (button == "CANCEL")
        {
            mS_.menuState = 30;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "EINSTELLEN")
            Einstellen();

        GUI_Personal_Information_Einstellen_Objects[0].GetComponent<Text>().text = fpS.characterName;
        GUI_Personal_Information_Einstellen_Objects[2].GetComponent<Image>().sprite = fpS.fotoSprite;
        GUI_Personal_Information_Einstellen_Objects[3].GetComponent<Text>().text = "$" + mS_.GetMoney(fpS.gehalt);
        GUI_Personal_Information_Einstellen_Objects[4].GetComponent<Image>().sprite = mS_.spriteGenres[fpS.spezialgenre];
        GUI_Personal_Information_Einstellen_Objects[5].GetComponent<Image>().sprite = mS_.spriteFeatures[fpS.spezialfeature];
        GUI_Personal_Information_Einstellen_Objects[4].GetComponent<tooltipScript>().c = tS_.genres[fpS.spezialgenre];
        GUI_Personal_Information_Einstellen_Objects[5].GetComponent<tooltipScript>().c = tS_.features[fpS.spezialfeature];
        int level = fpS.GetLevel();
        GUI_Personal_Information_Einstellen_Objects[1].GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
        // roomGoodEnough becomes false when verlangt is above mS_.roomQualitaet, for example 6
        // against 5. Together with the ID 1 case, it then disables hire button 21.
        bool roomGoodEnough = true;
        GUI_Personal_Information_Einstellen_Objects[22].GetComponent<Text>().text = fpS.verlangt.ToString();
        if (fpS.verlangt > mS_.roomQualitaet)
        {
            GUI_Personal_Information_Einstellen_Objects[6].GetComponent<Image>().color = Color.red;
            roomGoodEnough = false;
        }
        else
            GUI_Personal_Information_Einstellen_Objects[6].GetComponent<Image>().color = Color.white;
        GUI_Personal_Information_Einstellen_Objects[7].GetComponent<Image>().fillAmount = fpS.gamedesign * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[8].GetComponent<Image>().fillAmount = fpS.programmierung * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[9].GetComponent<Image>().fillAmount = fpS.grafik * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[10].GetComponent<Image>().fillAmount = fpS.sound * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[11].GetComponent<Image>().fillAmount = fpS.office * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[12].GetComponent<Image>().fillAmount = fpS.speed * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[13].GetComponent<Image>().fillAmount = fpS.ausdauer * 0.01f;
        GUI_Personal_Information_Einstellen_Objects[14].GetComponent<Text>().text = mS_.Round(fpS.gamedesign, 1).ToString();
        GUI_Personal_Information_Einstellen_Objects[15].GetComponent<Text>().text = mS_.Round(fpS.programmierung, 1).ToString();
        GUI_Personal_Information_Einstellen_Objects[16].GetComponent<Text>().text = mS_.Round(fpS.grafik, 1).ToString();
        GUI_Personal_Information_Einstellen_Objects[17].GetComponent<Text>().text = mS_.Round(fpS.sound, 1).ToString();
        GUI_Personal_Information_Einstellen_Objects[18].GetComponent<Text>().text = mS_.Round(fpS.office, 1).ToString();
        GUI_Personal_Information_Einstellen_Objects[19].GetComponent<Text>().text = mS_.Round(fpS.speed, 1).ToString();
        GUI_Personal_Information_Einstellen_Objects[20].GetComponent<Text>().text = mS_.Round(fpS.ausdauer, 1).ToString();
        if (selectedCharEinstellen.ID == 1 || !roomGoodEnough)
            GUI_Personal_Information_Einstellen_Objects[21].GetComponent<Button>().interactable = false;
        else
            GUI_Personal_Information_Einstellen_Objects[21].GetComponent<Button>().interactable = true;
    }

    public virtual void ShowCharacterSkills(characterScript cS_)
    {
    }

    /// <summary>
    /// Returns the flag stored for this character's ID. An ID at or beyond the array's length
    /// throws.
    /// </summary>
    public virtual bool IsCharacterSchonEingestellt(characterScript orgCS)
    {
        return charEingestellt[orgCS.ID];
    }


    /// <summary>
    /// Builds the applicant list from all freePersonal objects, ordered by sortierung highest
    /// first. Its rows refer to the applicant through fpS_ instead of cS_.
    /// </summary>
    public virtual void GUI_NeuesPersonal_Init()
    {
        mS_.sS_.RemoveAllChilds(GUI_NeuesPersonal_Objects[0]);
        Array values = new Array();
        Array sortedChars = new Array();
        GameObject[] applicants = GameObject.FindGameObjectsWithTag("freePersonal");
        foreach (GameObject applicant in applicants)
        {
            freePersonalScript fpS = (freePersonalScript)applicant.GetComponent(typeof(freePersonalScript));
            if (sortierung == 0)
                values.Push(fpS.gamedesign);
            else if (sortierung == 1)
                values.Push(fpS.programmierung);
            else if (sortierung == 2)
                values.Push(fpS.grafik);
            else if (sortierung == 3)
                values.Push(fpS.sound);
            else if (sortierung == 4)
                values.Push(fpS.office);
        }

        // Same descending sort and distinct-value expansion as the staff lists, over the
        // applicants' skills.
        values.Sort();
        values.Reverse();
        float lastValue = -1f;
        foreach (object value in values)
        {
            if (!RuntimeServices.EqualityOperator(lastValue, value))
            {
                foreach (GameObject applicant in applicants)
                {
                    freePersonalScript fpS = (freePersonalScript)applicant.GetComponent(typeof(freePersonalScript));
                    if (sortierung == 0)
                    {
                        if (RuntimeServices.EqualityOperator(fpS.gamedesign, value))
                            sortedChars.Push(fpS);
                    }
                    else if (sortierung == 1)
                    {
                        if (RuntimeServices.EqualityOperator(fpS.programmierung, value))
                            sortedChars.Push(fpS);
                    }
                    else if (sortierung == 2)
                    {
                        if (RuntimeServices.EqualityOperator(fpS.grafik, value))
                            sortedChars.Push(fpS);
                    }
                    else if (sortierung == 3)
                    {
                        if (RuntimeServices.EqualityOperator(fpS.sound, value))
                            sortedChars.Push(fpS);
                    }
                    else if (sortierung == 4)
                    {
                        if (RuntimeServices.EqualityOperator(fpS.office, value))
                            sortedChars.Push(fpS);
                    }
                }
            }

            // lastValue holds the value just expanded, so the next equal value adds nobody.
            lastValue = RuntimeServices.UnboxSingle(value);
        }

        foreach (object entry in sortedChars)
        {
            freePersonalScript fpS = (freePersonalScript)entry;
            // Uses the same row prefab as the staff lists.
            GameObject item = (GameObject)Instantiate(mS_.prefabsGUI[59]);
            item.transform.SetParent(GUI_NeuesPersonal_Objects[0].transform, false);
            itemPersonal itemScript = (itemPersonal)item.GetComponent(typeof(itemPersonal));
            itemScript.fpS_ = fpS;
            item.transform.FindChild("Text_Name").GetComponent<Text>().text = fpS.characterName;
            item.transform.FindChild("Text_Gehalt_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(fpS.gehalt);
            item.transform.FindChild("Image_Foto").GetComponent<Image>().sprite = fpS.fotoSprite;
            item.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[fpS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<Image>().sprite = mS_.spriteFeatures[fpS.spezialfeature];
            item.transform.FindChild("Image_Genre").GetComponent<tooltipScript>().c = tS_.genres[fpS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<tooltipScript>().c = tS_.features[fpS.spezialfeature];
            // Applicants have no AI toggle and no room, so these two children are removed from the
            // shared row prefab.
            Destroy(item.transform.FindChild("ToggleKI").gameObject);
            Destroy(item.transform.FindChild("Image_Room").gameObject);
            item.transform.FindChild("Text_Quali").GetComponent<Text>().text = fpS.verlangt.ToString();
            // The same red tint as for hired staff when the required quality is above
            // mS_.roomQualitaet.
            if (fpS.verlangt > mS_.roomQualitaet)
                item.transform.FindChild("Image_Item").GetComponent<Image>().color = Color.red;
            int level = fpS.GetLevel();
            item.transform.FindChild("Text_Level_Num").GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
            if (sortierung == 0)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[95];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(fpS.gamedesign, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = fpS.gamedesign * 0.01f;
            }
            else if (sortierung == 1)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[96];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(fpS.programmierung, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = fpS.programmierung * 0.01f;
            }
            else if (sortierung == 2)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[97];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(fpS.grafik, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = fpS.grafik * 0.01f;
            }
            else if (sortierung == 3)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[98];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(fpS.sound, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = fpS.sound * 0.01f;
            }
            else if (sortierung == 4)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[166];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(fpS.office, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = fpS.office * 0.01f;
            }
        }

        StartCoroutine_Auto(mS_.NoEntry(GUI_NeuesPersonal_Objects[0]));
    }

    /// <summary>
    /// Command handler of the applicant list. EINSTELLEN hires every toggled applicant in turn, and
    /// the sort buttons are recoloured after every command.
    /// </summary>
    public virtual void GUI_NeuesPersonal(string button)
    {
        if (button == "CANCEL")
        {
            // CANCEL returns to state 38 and drops the rows.
            mS_.menuState = 38;
            mS_.sS_.RemoveAllChilds(GUI_NeuesPersonal_Objects[0]);
        }
        else if (button == "DESIGN")
        {
            sortierung = 0;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "PROGRAMM")
        {
            sortierung = 1;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "GRAFIK")
        {
            sortierung = 2;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "SOUND")
        {
            sortierung = 3;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "BUERO")
        {
            sortierung = 4;
            GUI_NeuesPersonal_Init();
        }
        else if (button == "EINSTELLEN")
        {
            // A fresh tag search means applicants already hired and destroyed in an earlier frame
            // are not considered.
            GameObject[] applicants = GameObject.FindGameObjectsWithTag("freePersonal");
            foreach (GameObject applicant in applicants)
            {
                freePersonalScript fpS = (freePersonalScript)applicant.GetComponent(typeof(freePersonalScript));
                // For each toggled applicant the two selection fields are overwritten and
                // Einstellen is called, so after several hires they point at the last applicant.
                // Every hired character enters the grabbed state.
                if (fpS.toggle)
                {
                    selectedCharEinstellen = fpS;
                    selectedCharacterEinstellen = applicant;
                    Einstellen();
                }
            }
        }

        for (int i = 0; i <= 4; i++)
            if (sortierung == i)
                GUI_NeuesPersonal_Objects[1 + i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
            else
                GUI_NeuesPersonal_Objects[1 + i].GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Coroutine started on firing. It clears the first object whose workerID is charID, waits one
    /// frame, then asks every room to recount its workers.
    /// </summary>
    public virtual IEnumerator RemoveMitarbeiterFromRoomAndObject(int charID)
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag("Object");
        foreach (GameObject obj in gos)
        {
            objectScript oS_ = (objectScript)obj.GetComponent(typeof(objectScript));
            if (oS_.workerID == charID)
            {
                oS_.workerID = -1;
                // Only the first matching object is cleared before the loop ends.
                break;
            }
        }

        // The one-frame wait lets the Destroy issued in the firing frame take effect before the
        // rooms recount.
        yield return null;
        gos = GameObject.FindGameObjectsWithTag("Room");
        foreach (GameObject room in gos)
        {
            roomScript rS_ = (roomScript)room.GetComponent(typeof(roomScript));
            // The coroutine receives only the character ID, not its room, so every room is asked
            // to recount.
            rS_.GetAnzahlWorker();
        }
    }

    /// <summary>
    /// Resets and recounts the totals per room type while building the overview of all characters,
    /// ordered by sortierung highest first.
    /// </summary>
    public virtual void GUI_PersonalUebersicht_Init()
    {
        // The counters are zeroed on each call. They reach the screen only when
        // GUI_PersonalUebersicht writes them, so calling Init alone leaves the count texts from
        // that handler's last run.
        anzGesamt = 0;
        anzDev = 0;
        anzGrafik = 0;
        anzSound = 0;
        anzQuali = 0;
        anzMotion = 0;
        anzForschung = 0;
        anzKonsole = 0;
        anzMarketing = 0;
        anzSupport = 0;
        anzTraining = 0;
        anzNone = 0;
        mS_.sS_.RemoveAllChilds(GUI_PersonalUebersicht_Objects[0]);
        Array values = new Array();
        Array sortedChars = new Array();
        GameObject[] chars = GameObject.FindGameObjectsWithTag("Character");
        foreach (GameObject charObject in chars)
        {
            characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
            anzGesamt++;
            // Characters are counted by their room's typ, with typ 0 counting as anzDev. Types not
            // listed, for example 1, add only to anzGesamt, so the per-type counts plus anzNone
            // can add up to less than anzGesamt.
            if (cS.rS_)
            {
                int typ = cS.rS_.typ;
                if (typ == 0)
                    anzDev++;
                else if (typ == 2)
                    anzForschung++;
                else if (typ == 4)
                    anzMarketing++;
                else if (typ == 5)
                    anzSupport++;
                else if (typ == 8)
                    anzMotion++;
                else if (typ == 10)
                    anzQuali++;
                else if (typ == 12)
                    anzTraining++;
                else if (typ == 13)
                    anzSound++;
                else if (typ == 14)
                    anzGrafik++;
                else if (typ == 15)
                    anzKonsole++;
            }
            else
                anzNone++;
            // Sort values are collected in the same pass for every character, whether or not it
            // has a room.
            if (sortierung == 0)
                values.Push(cS.gamedesign);
            else if (sortierung == 1)
                values.Push(cS.programmierung);
            else if (sortierung == 2)
                values.Push(cS.grafik);
            else if (sortierung == 3)
                values.Push(cS.sound);
            else if (sortierung == 4)
                values.Push(cS.office);
        }

        // Highest first, as in the other list builders. With no characters the lists stay empty
        // and the counts stay at 0.
        values.Sort();
        values.Reverse();
        float lastValue = -1f;
        foreach (object value in values)
        {
            // Each distinct value adds all characters with that skill, so none is listed twice.
            if (!RuntimeServices.EqualityOperator(lastValue, value))
            {
                foreach (GameObject charObject in chars)
                {
                    characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
                    if (sortierung == 0)
                    {
                        if (RuntimeServices.EqualityOperator(cS.gamedesign, value))
                            sortedChars.Push(cS);
                    }
                    else if (sortierung == 1)
                    {
                        if (RuntimeServices.EqualityOperator(cS.programmierung, value))
                            sortedChars.Push(cS);
                    }
                    else if (sortierung == 2)
                    {
                        if (RuntimeServices.EqualityOperator(cS.grafik, value))
                            sortedChars.Push(cS);
                    }
                    else if (sortierung == 3)
                    {
                        if (RuntimeServices.EqualityOperator(cS.sound, value))
                            sortedChars.Push(cS);
                    }
                    else if (sortierung == 4)
                    {
                        if (RuntimeServices.EqualityOperator(cS.office, value))
                            sortedChars.Push(cS);
                    }
                }
            }

            lastValue = RuntimeServices.UnboxSingle(value);
        }

        foreach (object entry in sortedChars)
        {
            characterScript cS = (characterScript)entry;
            // Overview rows refer to the hired character through cS_.
            GameObject item = (GameObject)Instantiate(mS_.prefabsGUI[59]);
            item.transform.SetParent(GUI_PersonalUebersicht_Objects[0].transform, false);
            itemPersonal itemScript = (itemPersonal)item.GetComponent(typeof(itemPersonal));
            itemScript.cS_ = cS;
            item.transform.FindChild("Text_Name").GetComponent<Text>().text = cS.characterName;
            if (cS.group > 0)
                item.transform.FindChild("Text_Name").GetComponent<Text>().text =
                    "(" + cS.group.ToString() + ") " + cS.characterName;
            item.transform.FindChild("Text_Gehalt_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(cS.gehalt);
            item.transform.FindChild("Image_Foto").GetComponent<Image>().sprite = cS.fotoSprite;
            item.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[cS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<Image>().sprite = mS_.spriteFeatures[cS.spezialfeature];
            item.transform.FindChild("Image_Genre").GetComponent<tooltipScript>().c = tS_.genres[cS.spezialgenre];
            item.transform.FindChild("Image_Feature").GetComponent<tooltipScript>().c = tS_.features[cS.spezialfeature];
            // ToggleKI shows kiDisable as it is when the row is built.
            item.transform.FindChild("ToggleKI").GetComponent<Toggle>().isOn = cS.kiDisable;
            if (cS.rS_)
                item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.brS_.spriteRooms[cS.rS_.typ];
            else
                item.transform.FindChild("Image_Room").GetComponent<Image>().sprite = mS_.bmpSprites[50];
            item.transform.FindChild("Text_Quali").GetComponent<Text>().text = cS.verlangt.ToString();
            // Rows asking for more than mS_.roomQualitaet are tinted red.
            if (cS.verlangt > mS_.roomQualitaet)
                item.transform.FindChild("Image_Item").GetComponent<Image>().color = Color.red;
            int level = cS.GetLevel();
            item.transform.FindChild("Text_Level_Num").GetComponent<Text>().text = tS_.text[101] + " " + level.ToString();
            if (sortierung == 0)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[95];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.gamedesign, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.gamedesign * 0.01f;
            }
            else if (sortierung == 1)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[96];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.programmierung, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.programmierung * 0.01f;
            }
            else if (sortierung == 2)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[97];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.grafik, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.grafik * 0.01f;
            }
            else if (sortierung == 3)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[98];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.sound, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.sound * 0.01f;
            }
            else if (sortierung == 4)
            {
                item.transform.FindChild("Text_Wert").GetComponent<Text>().text = tS_.text[166];
                item.transform.FindChild("Text_Wert_Num").GetComponent<Text>().text = mS_.Round(cS.office, 1).ToString();
                item.transform.FindChild("Image_Wert").GetComponent<Image>().fillAmount = cS.office * 0.01f;
            }
        }
    }

    /// <summary>
    /// Command handler of the overview. The counts written at the end are the values from the most
    /// recent GUI_PersonalUebersicht_Init run.
    /// </summary>
    public virtual void GUI_PersonalUebersicht(string button)
    {
        GameObject[] chars;
        if (button == "CANCEL")
        {
            mS_.menuState = 38;
            mS_.sS_.RemoveAllChilds(GUI_PersonalUebersicht_Objects[0]);
        }
        else if (button == "DESIGN")
        {
            sortierung = 0;
            GUI_PersonalUebersicht_Init();
        }
        else if (button == "PROGRAMM")
        {
            sortierung = 1;
            GUI_PersonalUebersicht_Init();
        }
        else if (button == "GRAFIK")
        {
            sortierung = 2;
            GUI_PersonalUebersicht_Init();
        }
        else if (button == "SOUND")
        {
            sortierung = 3;
            GUI_PersonalUebersicht_Init();
        }
        else if (button == "BUERO")
        {
            sortierung = 4;
            GUI_PersonalUebersicht_Init();
        }
        else if (button == "ENTLASSEN")
        {
            // Same confirmation flow as the information panel. GUI_Really_Personal_Entlassen sends
            // ENTLASSEN_DO back here because the saved state is neither 40 nor 77.
            entlassen_menuState_old = mS_.menuState;
            mS_.menuState = 326;
        }
        else if (button == "ENTLASSEN_DO")
        {
            chars = GameObject.FindGameObjectsWithTag("Character");
            foreach (GameObject charObject in chars)
            {
                characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
                // Fires every toggled character except ID 1. For each one it calls AddMoney(4,
                // salary), starts the recount coroutine and removes the tag before the rebuild.
                if (cS.toggle && cS.ID != 1)
                {
                    mS_.AddMoney(4, cS.gehalt);
                    StartCoroutine_Auto(RemoveMitarbeiterFromRoomAndObject(cS.ID));
                    cS.gameObject.tag = "Untagged";
                    Destroy(cS.myObject);
                }
            }

            // The rebuild follows the restored state: 39 rebuilds the overview and 76 the room
            // list.
            if (mS_.menuState == 39)
                GUI_PersonalUebersicht_Init();
            if (mS_.menuState == 76)
                GUI_PersonalUebersichtInRoom_Init();
        }
        else if (button == "SELECT")
        {
            // The grab sound plays once, whether or not anything is toggled.
            mS_.PlaySound("SoundGrabChar");
            chars = GameObject.FindGameObjectsWithTag("Character");
            foreach (GameObject charObject in chars)
            {
                characterScript cS = (characterScript)charObject.GetComponent(typeof(characterScript));
                // Every toggled character is picked up. With nothing toggled, the menu state and
                // mouse flags stay unchanged.
                if (cS.toggle)
                {
                    Select(cS);
                    mS_.mouseOff = true;
                    mS_.mbLeftUp = false;
                    mS_.menuState = 23;
                }
            }
        }

        // Elements 1 to 5 match sortierung 0 to 4; the active button is drawn at alpha 0.3.
        for (int i = 0; i <= 4; i++)
            if (sortierung == i)
                GUI_PersonalUebersicht_Objects[1 + i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.3f);
            else
                GUI_PersonalUebersicht_Objects[1 + i].GetComponent<Image>().color = Color.white;
        // Writes the twelve counters to elements 6 to 17 in a fixed order, which does not follow
        // the order of the room types.
        GUI_PersonalUebersicht_Objects[6].GetComponent<Text>().text = anzGesamt.ToString();
        GUI_PersonalUebersicht_Objects[7].GetComponent<Text>().text = anzDev.ToString();
        GUI_PersonalUebersicht_Objects[8].GetComponent<Text>().text = anzGrafik.ToString();
        GUI_PersonalUebersicht_Objects[9].GetComponent<Text>().text = anzSound.ToString();
        GUI_PersonalUebersicht_Objects[10].GetComponent<Text>().text = anzQuali.ToString();
        GUI_PersonalUebersicht_Objects[11].GetComponent<Text>().text = anzMotion.ToString();
        GUI_PersonalUebersicht_Objects[12].GetComponent<Text>().text = anzForschung.ToString();
        GUI_PersonalUebersicht_Objects[13].GetComponent<Text>().text = anzKonsole.ToString();
        GUI_PersonalUebersicht_Objects[14].GetComponent<Text>().text = anzMarketing.ToString();
        GUI_PersonalUebersicht_Objects[15].GetComponent<Text>().text = anzSupport.ToString();
        GUI_PersonalUebersicht_Objects[16].GetComponent<Text>().text = anzTraining.ToString();
        GUI_PersonalUebersicht_Objects[17].GetComponent<Text>().text = anzNone.ToString();
    }

    /// <summary>
    /// Returns true for -1. Otherwise it checks whether any live object in lS_.scriptObjects has a
    /// typ one above the argument; for example, typ 2 looks for objects of typ 3.
    /// </summary>
    public virtual bool IsObjectExist(int typ)
    {
        if (typ == -1)
            return true;
        foreach (objectScript oS_ in mS_.lS_.scriptObjects)
            if (oS_ && oS_.typ == typ + 1)
                return true;
        return false;
    }

    public virtual void Main()
    {
    }
}
