/*
 * Runs a reward wheel. When the post-video-ad event fires, the spinner and rings start rotating.
 * Three real-time seconds later the wheel's z angle is read, snapped to the middle of one of six
 * 60-degree bands and paid out as coins. A burst of five coin objects is shown and then hidden one
 * by one, and the coin total is refreshed through an event. Pin animation is switched on and off
 * by separate public calls.
 */
using System.Collections;
using UnityEngine;

public class DailySpin : MonoBehaviour
{
    float spinnerRange;

    bool isAdPlayedOnce;
    int _adCounter;

    const float _coinInBetweenWait = 0.3f;
    const float _coinDestroyWait = 1;

    [SerializeField]
    RectTransform _spinnerTransform;

    [SerializeField]
    GameObject _adSpinButton;

    [SerializeField]
    GameObject[] _spinCoin;

    [SerializeField]
    Rotate _spinner;

    [SerializeField]
    Rotate _outerCircle;

    [SerializeField]
    Rotate _centerCircle;

    [SerializeField]
    Rotate _innerBoundary;


    private void Start()
    {
        isAdPlayedOnce = false;
        _adCounter = 0;

        _adSpinButton.SetActive(false);
    }

    private void OnEnable()
    {
        // Each enable starts the wheel at 30 degrees, the middle of the first band.
        _spinnerTransform.localEulerAngles = new Vector3(0, 0, 30);

        // The listener is attached only while the component is enabled; OnDisable removes the same
        // handler.
        EventHub.AttachListener(DataConstants.POST_VIDEO_AD_KEY, PostVideoAdEvent);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.POST_VIDEO_AD_KEY, PostVideoAdEvent);
    }

    void PostVideoAdEvent()
    {
        _spinner.StartSpinnerRotation(50);
        _outerCircle.StartRotation(50);
        _centerCircle.StartRotation(50);
        // SelectReward waits three seconds itself, so the angle is read three seconds after these
        // rotations start.
        SelectReward();

        _innerBoundary.StartRotation(50);
    }

    void ShowAdButton()
    {
        
            if (AdController.instance.isVideoAdLoaded())
            {
                _adSpinButton.SetActive(true);
            }

    }


    public void SelectReward()
    {
        StartCoroutine(WaitBeforeShowingReward());
    }


    IEnumerator WaitBeforeShowingReward()
    {
        yield return new WaitForSecondsRealtime(3);

        // localEulerAngles.z comes back in the range 0 to 360. Example: 200 falls in the 180 to
        // 240 band, so it snaps to 210 and adds 75 coins.
        spinnerRange = _spinnerTransform.localEulerAngles.z;

        EnableAllCoins();
        StartCoroutine(DisableAllCoins());

        if (spinnerRange > 0 && spinnerRange <= 60)
        {
            _spinnerTransform.localEulerAngles = new Vector3(0, 0, 30);
            PlayerInventory.instance.AddCoins(40);
        }

        else if (spinnerRange > 60 && spinnerRange <= 120)
        {
            _spinnerTransform.localEulerAngles = new Vector3(0, 0, 90);
            PlayerInventory.instance.AddCoins(50);

        }
        else if (spinnerRange > 120 && spinnerRange <= 180)
        {
            _spinnerTransform.localEulerAngles = new Vector3(0, 0, 150);
            PlayerInventory.instance.AddCoins(55);

        }
        else if (spinnerRange > 180 && spinnerRange <= 240)
        {
            _spinnerTransform.localEulerAngles = new Vector3(0, 0, 210);
            PlayerInventory.instance.AddCoins(75);

        }
        else if (spinnerRange > 240 && spinnerRange <= 300)
        {
            _spinnerTransform.localEulerAngles = new Vector3(0, 0, 270);
            PlayerInventory.instance.AddCoins(25);

        }
        else if (spinnerRange > 300 && spinnerRange <= 360)
        {
            _spinnerTransform.localEulerAngles = new Vector3(0, 0, 330);
            PlayerInventory.instance.AddCoins(30);

        }

        EventHub.TriggerEvent(DataConstants.UPDATE_MAIN_COINS_KEY);

        // _adCounter is set to zero only in Start, so the ad button is offered, if an ad is
        // loaded, after the first two rewards of this component's lifetime only.
        if (_adCounter < 2)
        {
            ShowAdButton();
            _adCounter++;
        }
    }


    public void StartPinMovement(Animator pinAnimator)
    {
        pinAnimator.enabled = true;
    }

    public void StopPinMovement(Animator pinAnimator)
    {
        StartCoroutine(WaitBeforeStoppingPin(pinAnimator));
    }

    IEnumerator WaitBeforeStoppingPin(Animator pinAnimator)
    {
        // The animator is disabled first so it no longer drives the rotation, and the pin then
        // rests at 20 degrees.
        yield return new WaitForSecondsRealtime(2);
        pinAnimator.enabled = false;
        pinAnimator.gameObject.transform.localEulerAngles = new Vector3(0, 0, 20);
    }



    /// <summary>
    /// _spinCoin must hold at least five objects.
    /// </summary>
    void EnableAllCoins()
    {
        _spinCoin[0].SetActive(true);
        _spinCoin[1].SetActive(true);
        _spinCoin[2].SetActive(true);
        _spinCoin[3].SetActive(true);
        _spinCoin[4].SetActive(true);
    }



    IEnumerator DisableAllCoins()
    {
        // The coins disappear 1.0, 1.2, 1.4, 1.6 and 1.8 seconds after the burst, each with a coin
        // sound.
        yield return new WaitForSecondsRealtime(_coinDestroyWait);

        DisableCoin(0);

        yield return new WaitForSecondsRealtime(0.2f);
        DisableCoin(1);

        yield return new WaitForSecondsRealtime(0.2f);
        DisableCoin(2);

        yield return new WaitForSecondsRealtime(0.2f);
        DisableCoin(3);

        yield return new WaitForSecondsRealtime(0.2f);
        DisableCoin(4);

    }

    void DisableCoin(int coinIndex)
    {
        AudioManager.instance.PlayCoinCollectibleSound();
        _spinCoin[coinIndex].SetActive(false);
    }

}
