/// <summary>
/// Named menu states; ZUFALL is the random world event window (mainScript.OnGUI_Update, case 291).
/// </summary>
public enum MenuStates {
	ZUFALL = 291
}
