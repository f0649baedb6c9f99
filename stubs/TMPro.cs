// Plain stand-in for TextMesh Pro's text component.
namespace TMPro;

public class TMP_Text : UnityEngine.MonoBehaviour
{
    public string text;
}
