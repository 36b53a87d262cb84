using UnityEngine;

public class multiplierButton : MonoBehaviour
{
    public GameObject  image1,image2,image3, image4, image5;
    // Start is called before the first frame update
    void Start()
    {
        if (AdController.instance.isVideoAdLoaded())
        {
            gameObject.SetActive(true);
        }

        else
        {
            // With no video ad loaded, the first two images are hidden, the other three are shown,
            // then this button itself is deactivated.
            image1.SetActive(false);
            image2.SetActive(false);
            image3.SetActive(true);
            image4.SetActive(true);
            image5.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
