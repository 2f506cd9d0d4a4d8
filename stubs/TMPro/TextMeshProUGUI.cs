// Stand-in for TextMeshPro's TextMeshProUGUI, the text component on UI objects.
namespace TMPro
{
	public class TextMeshProUGUI : TMP_Text
	{
	}
}
