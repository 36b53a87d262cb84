/*
 * Holds a confirmation Text component assigned in the inspector and exposes it through a property.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPanelModel : MonoBehaviour
{
    [SerializeField]
    private Text _confirmationText;
    Button yesButton;
    Button noButton;
    
    public Text Confirmationtext
    {
        get => _confirmationText;
        set => _confirmationText = value;
    }
}
