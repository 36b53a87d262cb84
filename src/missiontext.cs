using UnityEngine;
using UnityEngine.UI;
public class missiontext : MonoBehaviour
{
    [SerializeField]
    MissionConditions _missionConditions;
    // Start is called before the first frame update
    void Start()
    {
       
        // levelButton counts from 1, so level 1 reads MissionList[0].
        GetComponent<Text>().text = _missionConditions.MissionList[UIManager.instance.levelButton - 1].displayText;


    }
    

}
