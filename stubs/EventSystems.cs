// Plain stand-in for Unity's pointer events.
namespace UnityEngine.EventSystems;

public class PointerEventData { }
public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
