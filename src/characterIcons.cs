/*
 * Draws the floating icons above one employee: a status icon, a work progress bar and, while Ctrl
 * is held, a group number with a best skill icon. Each frame, Update hides everything unless the
 * main view (menuState 0) is open, screenPos lies in range, the interface is visible, game speed
 * equals gameSpeedOrg, room options are closed and the character is not grabbed. The GUI_WorkOn*
 * checks then run in turn, and any one of them can set renderWorkBalken, which decides whether the
 * bar shows. SetIcon refreshes the status sprite at most every half second. The rect moves to
 * cS_.screenPosIcon only while something is visible.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

[System.Serializable]
public class characterIcons : MonoBehaviour{

public mainScript mS_;
public characterScript cS_;
public RectTransform rectTransform;
public GameObject[] objects;
public GameObject[] work_objects;
public bool renderWorkBalken;

private Image image_balken;
private Image iconSprite;
public GameObject bestSkillImage;
/// <summary>
/// Seconds since the status icon was last refreshed. DisableAllIcons sets it to 1, so the next
/// SetIcon call refreshes at once instead of waiting 0.5 s.
/// </summary>
private float updateIconTimer = 0;
	public void Start (){
	
	rectTransform = GetComponent(typeof(RectTransform)) as RectTransform;
	
	// Without a character script the icon object destroys itself.
	if(!cS_){
		Destroy(gameObject);
	}else{
		
		// objects[3] is the status icon whose sprite SetIcon(int) swaps.
		iconSprite = (Image) objects[3].GetComponent("Image");
	}
	}
	public void Update(){
	
// Outside the main view, every icon and the bar are hidden.
if(mS_.menuState != 0){
	DisableAllIcons();
	return;
}
	
	
	if(!cS_){
		Destroy(gameObject);
		DisableAllIcons();
		return;
	}
	
	
	
	// A negative z, or x and y outside 0 to Screen.width and 0 to Screen.height, hides the icons.
	if(!(cS_.screenPos.z >= 0)){
		DisableAllIcons();
		return;
	}
	
	if(!(cS_.screenPos.x >= 0 && cS_.screenPos.x <= Screen.width)){
		DisableAllIcons();
		return;
	}
	
	if(!(cS_.screenPos.y >= 0 && cS_.screenPos.y <= Screen.height)){
		DisableAllIcons();
		return;
	}
	
	
	// Scale 0 hides the whole icon; checking the current scale first avoids writing it every
	// frame.
	if(mS_.ifS_.invisInterface == true||mS_.menuState != 0 || mS_.gameSpeed!=mS_.gameSpeedOrg ||  mS_.showRoomOptions == true  || cS_.grabbed == true){
		if(transform.localScale.x !=0)
		transform.localScale = new Vector3(0,0,0);
		DisableAllIcons();
		return;
	}else{
		if(transform.localScale.x !=1)
		transform.localScale = new Vector3(1,1,1);
	}
	
	SetIcon();
	
	
	// Reset each frame; any GUI_WorkOn* method that finds an active task for the character's room
	// sets it to true again.
	renderWorkBalken = false;
	// The bar is only considered while the character is on work in a room with a room script, at a
	// workplace ID of 0 or more, and with oS_ set.
	if(cS_.isOnWork == true &&cS_.roomID >0 && cS_.rS_ && cS_.arbeitsplatzID>=0 && cS_.oS_){
	
	// The fill image in work_objects[1] is looked up once and cached.
	if(!image_balken)
	image_balken = (Image) work_objects[1].GetComponent("Image");
	if(image_balken){
		// Every check that matches writes the same fillAmount from arbeitsfortschritt, so their
		// order does not change the bar.
		GUI_WorkOnGame();		
		GUI_WorkOnEngine();
		GUI_WorkOnForschung();
		GUI_WorkOnAuftrag();
		GUI_WorkOnFanaktion();
		GUI_WorkOnTraining();
		GUI_WorkOnMarketing();
		
		GUI_WorkOnAlphaTest();
		
		GUI_WorkOnGameplayVerbessern();
		GUI_WorkOnAddon();
		GUI_WorkOnSoundVerbessern();
		GUI_WorkOnGrafikVerbessern();
		GUI_WorkOnSpielbericht();
		GUI_WorkOnPatch();
		GUI_WorkOnLokalisierung();
		
		GUI_WorkOnMotionCapture();
		
		GUI_WorkOnKonsole();
		
		
	
	}
	}
	
	
	if(renderWorkBalken == true){
		if(!work_objects[0].activeSelf)
			work_objects[0].SetActive(true);
		if(!work_objects[1].activeSelf)
			work_objects[1].SetActive(true);
	}else{
			if(work_objects[0].activeSelf == true)
				work_objects[0].SetActive(false);
			if(work_objects[1].activeSelf == true)
				work_objects[1].SetActive(false);
			// This writes game state as well as GUI: whenever no bar shows, arbeitsfortschritt is
			// set to 0.
			cS_.arbeitsfortschritt = 0;
	}
	
	
	
	
	
	//-------------gruppenholding_aufleuchten
	bool sel_g = false;
	// Either Ctrl key shows work_objects[2] with the group number, or "-" for group 0 or less,
	// plus the best skill icon. Text and sprite are set only when it turns active, so changes made
	// while the key is held are not shown.
	if(mS_.menuState==0)
	if(Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)){
		sel_g = true;
		if(!work_objects[2].activeSelf){
			work_objects[2].SetActive(true);
			if(cS_.group > 0)
				((TextMeshProUGUI)work_objects[2].GetComponent(typeof(TextMeshProUGUI))).text = cS_.group+"";
			else
				((TextMeshProUGUI)work_objects[2].GetComponent(typeof(TextMeshProUGUI))).text = "-";
			
			SetBestSkill();
		}
	}else{
		if(work_objects[2].activeSelf==true)
			work_objects[2].SetActive(false);
	}
	
	
	// IsIconActiv is only asked when no bar is shown.
	bool icon = false;
	if(!renderWorkBalken)
		icon = IsIconActiv();

	if(renderWorkBalken == true || icon == true ||sel_g == true){
		// Maps screenPosIcon into a canvas 1024 + guiSize wide. With guiSize 0 on a 2048 pixel
		// screen the scale is 0.5, so x 800 becomes 400.
		float scale = ((float)1024+mS_.guiSize) / (float)Screen.width;
		rectTransform.anchoredPosition = new Vector2(cS_.screenPosIcon.x*scale,cS_.screenPosIcon.y*scale);
	}	
	}
	
	/// <summary>
	/// Picks the highest of gamedesign, programmierung, grafik, sound and office. The strict &gt;
	/// keeps the earlier skill on ties, so gamedesign 50 and grafik 50 give nr 0. Each nr maps to a
	/// fixed bmpSprites entry.
	/// </summary>
	public void SetBestSkill(){
		if(!cS_)
			return;
		int nr = 0;
		float skill =0;
		skill = cS_.gamedesign;
		if(cS_.programmierung > skill){
			nr = 1;
			skill = cS_.programmierung;
		}
		if(cS_.grafik > skill){
			nr = 2;
			skill = cS_.grafik;
		}
		if(cS_.sound > skill){
			nr = 3;
			skill = cS_.sound;
		}
		if(cS_.office > skill){
			nr = 4;
			skill = cS_.office;
		}
		switch(nr){
			case 0:((Image)bestSkillImage.GetComponent("Image")).sprite = mS_.bmpSprites[43];break;
			case 1:((Image)bestSkillImage.GetComponent("Image")).sprite = mS_.bmpSprites[54];break;
			case 2:((Image)bestSkillImage.GetComponent("Image")).sprite = mS_.bmpSprites[44];break;
			case 3:((Image)bestSkillImage.GetComponent("Image")).sprite = mS_.bmpSprites[45];break;
			case 4:((Image)bestSkillImage.GetComponent("Image")).sprite = mS_.bmpSprites[138];break;
		}
	}
	
	
	/// <summary>
	/// Deactivates every non-null entry of both arrays, including the group label, and sets
	/// updateIconTimer to 1 so the next SetIcon refreshes immediately.
	/// </summary>
	public void DisableAllIcons(){
	updateIconTimer = 1;
	for(int n=0;n<objects.Length;n++){
		if (objects[n])
			if(objects[n].activeSelf==true)
				objects[n].SetActive(false);
	}	
	for(int n=0;n<work_objects.Length;n++){
		if (work_objects[n])
			if(work_objects[n].activeSelf==true)
				work_objects[n].SetActive(false);
	}	
	}
	
	
	/// <summary>
	/// Shows the bar while the room has a workID other than -1 and a game that is not fertig.
	/// arbeitsfortschritt is read as a percentage, so 75 fills 0.75.
	/// </summary>
	public void GUI_WorkOnGame(){
		if(cS_.rS_.workID==-1)
		return;
		
		if (!cS_.rS_.gS_){
			return;
		}
		if(cS_.rS_.gS_.fertig == true){
			return;
		}
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	/// <summary>
	/// Same as the game check, but for the room's console; it stops once consoleS_.complete is
	/// true.
	/// </summary>
	public void GUI_WorkOnKonsole(){
		
		if(cS_.rS_.consoleID==-1)
		return;
		
		if (!cS_.rS_.consoleS_){
			return;
		}
		if(cS_.rS_.consoleS_.complete == true){
			return;
		}
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	/// <summary>
	/// The alpha test bar stops once the tested game has no bug points left; with no gameS_ it
	/// keeps showing.
	/// </summary>
	public void GUI_WorkOnAlphaTest(){
		if(cS_.rS_.alphaID==-1)
			return;
		if (!cS_.rS_.alphaTest)
			return;
		if(cS_.rS_.alphaS_.gameS_&&cS_.rS_.alphaS_.gameS_.pointsBugs <= 0)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	/// <summary>
	/// This method and the others through GUI_WorkOnMarketing need only a task ID other than -1 and
	/// the matching room object; none of them checks for completion.
	/// </summary>
	public void GUI_WorkOnAddon(){
		if(cS_.rS_.addonID==-1)
			return;
		if (!cS_.rS_.addon)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	
	public void GUI_WorkOnGameplayVerbessern(){
		if(cS_.rS_.gameplayID==-1)
			return;
		if (!cS_.rS_.gameplay)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	public void GUI_WorkOnSoundVerbessern(){
		if(cS_.rS_.soundID==-1)
			return;
		if (!cS_.rS_.sound)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	public void GUI_WorkOnGrafikVerbessern(){
		if(cS_.rS_.grafikID==-1)
			return;
		if (!cS_.rS_.grafik)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	public void GUI_WorkOnMotionCapture(){
		if(cS_.rS_.motionID==-1)
			return;
		if (!cS_.rS_.motion)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	public void GUI_WorkOnSpielbericht(){
		if(cS_.rS_.spielberichtID==-1)
			return;
		if (!cS_.rS_.spielbericht)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	public void GUI_WorkOnPatch(){
		if(cS_.rS_.patchID==-1)
			return;
		if (!cS_.rS_.patch)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	
	public void GUI_WorkOnLokalisierung(){
		if(cS_.rS_.lokalisierungID==-1)
			return;
		if (!cS_.rS_.lokalisierung)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	
	public void GUI_WorkOnForschung(){
		if(cS_.rS_.forschenID==-1)
			return;
		if (!cS_.rS_.afS_)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	public void GUI_WorkOnEngine(){
		
		if(cS_.rS_.engineID==-1)
			return;
		if (!cS_.rS_.eS_)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	
	
	
	
	
	public void GUI_WorkOnAuftrag(){
		if(cS_.rS_.auftragID==-1)
			return;
		if (!cS_.rS_.aS_)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	
	
	public void GUI_WorkOnFanaktion(){
		if(cS_.rS_.fanaktionID==-1)
			return;
		if (!cS_.rS_.faS_)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	public void GUI_WorkOnTraining(){
		if(cS_.rS_.trainingID==-1)
			return;
		if (!cS_.rS_.atS_)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	public void GUI_WorkOnMarketing(){
		if(cS_.rS_.marketingID==-1)
			return;
		if (!cS_.rS_.amS_)
			return;
		image_balken.fillAmount = (float)((float)cS_.arbeitsfortschritt*(float)0.01);
		renderWorkBalken = true;
	}
	
	/// <summary>
	/// deltaTime accumulates until 0.5 s have passed, so at 60 fps about 30 frames go by between
	/// refreshes.
	/// </summary>
	public void SetIcon(){
		updateIconTimer += Time.deltaTime;
		if(updateIconTimer < 0.5f)
			return;
		updateIconTimer = 0;
		
		// objects[0] shows only for the character with ID 1; for any other character it is
		// destroyed, so it cannot come back on this icon.
		if(cS_.ID==1){
			if(objects[0])
				if(!objects[0].activeSelf)
					objects[0].SetActive(true);
		}
		else
				if(objects[0])
					Destroy(objects[0]);
		
		
		// objects[2] shows while krank is above zero.
		if(cS_.krank > 0){
			if(objects[2])
				if(!objects[2].activeSelf)
					objects[2].SetActive(true);
		}else
			if(objects[2].activeSelf==true)
				objects[2].SetActive(false);
		
		
			// For any target other than the workplace, the first matching target or animator flag
			// picks the icon and returns. WC wins over Arcade when both are set, and both Schrank
			// targets give icon 7.
			if(cS_.pfS_.targetString.Length>0 && cS_.pfS_.targetString != "Arbeitsplatz"){
				if(cS_.pfS_.targetString== "WC" || (bool)cS_.pfS_.animator.GetBool("WC") == true){
				SetIcon(1);
				return;
				}
				if(cS_.pfS_.targetString== "Arcade" || (bool)cS_.pfS_.animator.GetBool("Arcade") == true){
				SetIcon(2);
				return;
				}
				if(cS_.pfS_.targetString== "Drink" || (bool)cS_.pfS_.animator.GetBool("Drink") == true){
				SetIcon(3);
				return;
				}
				if(cS_.pfS_.targetString== "Sessel" || (bool)cS_.pfS_.animator.GetBool("Sessel") == true){
				SetIcon(4);
				return;
				}
				if(cS_.pfS_.targetString== "Snack" || (bool)cS_.pfS_.animator.GetBool("Snack") == true){
				SetIcon(5);
				return;
				}
				if(cS_.pfS_.targetString== "Trash" || (bool)cS_.pfS_.animator.GetBool("Trash") == true){
				SetIcon(6);
				return;
				}
				if(cS_.pfS_.targetString== "Schrank_High" || (bool)cS_.pfS_.animator.GetBool("Schrank_High") == true){
				SetIcon(7);
				return;
				}
				if(cS_.pfS_.targetString== "Schrank_Low" || (bool)cS_.pfS_.animator.GetBool("Schrank_Low") == true){
				SetIcon(7);
				return;
				}
				if(cS_.pfS_.targetString== "Kopierer" || (bool)cS_.pfS_.animator.GetBool("Trash") == true){
				SetIcon(8);
				return;
				}
				if(cS_.pfS_.targetString== "Music" || (bool)cS_.pfS_.animator.GetBool("Music") == true){
				SetIcon(9);
				return;
				}
			}
			
			
			
			// Only at ground level (y == 0): no room gives icon 10 and no workplace gives 11.
			// Otherwise unzufrieden gives 12, or -1 hides the icon.
			if(cS_.roomID <= 0)
			if(cS_.transform.position.y == 0){
				
				SetIcon(10);
				return;
			}
			
						
			if(cS_.arbeitsplatzID == -1)
			if(cS_.transform.position.y == 0){

				
				SetIcon(11);
				return;
			}
				
					
			
			if(cS_.unzufrieden == true)
				SetIcon(12);
			else
				SetIcon(-1);
	}
	
	/// <summary>
	/// A non-negative nr shows objects[3] with bmpCharIcons[nr]; -1 hides it, and other negative
	/// values leave it as it is.
	/// </summary>
	public void SetIcon(int nr){
		if(nr >= 0){
			if(!objects[3].activeSelf)
				objects[3].SetActive(true);
		iconSprite.sprite = mS_.bmpCharIcons[nr];
		}else{
			if(nr==-1 && objects[3].activeSelf==true)
				objects[3].SetActive(false);
		}	
	
	}
	
	/// <summary>
	/// True if any non-null entry of objects is active; work_objects are not checked.
	/// </summary>
	public bool IsIconActiv(){
		for(int n=0;n<objects.Length;n++)
		if(objects[n])
		if(objects[n].activeSelf==true)
		return true;
		return false;
	}
}
