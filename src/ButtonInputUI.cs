/*
 * Holds four public UI Text references and defines no behavior itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonInputUI : MonoBehaviour {
    public Text getButtonDownText;
    public Text getButtonText;
    public Text getButtonTimeText;
    public Text getButtonUpText;
}
