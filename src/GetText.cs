/*
 * Shows the selected level's mission text; levelButton counts from 1, so level 1 reads
 * MissionList[0].
 */
using UnityEngine;
using TMPro;

public class GetText : MonoBehaviour {
    [SerializeField]
    private MissionConditions _missionConditions;
    // Use this for initialization
    void Start () {
        GetComponent<TextMeshProUGUI>().text = _missionConditions.MissionList[UIManager.instance.levelButton-1].displayText;
    }
}
