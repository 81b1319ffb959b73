// Part of the plain stand-in for the Unity engine: the UI toggle the settings menu sets.
namespace UnityEngine.UI;

public class Toggle {
    public bool isOn;
    public bool interactable = true;
}
