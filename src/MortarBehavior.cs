/*
 * Plays a mortar strike in timed stages. For 3 s it follows the player while its three crosshair
 * rings spin, then it snaps the rings upright, parents itself to the camera and tints them orange.
 * Next it pulses three times through ScaleUp and ScaleDown, which also wait on the shared
 * waitForCouroutine flag that Wait clears. After the third pulse a rocket flies in, the rings turn
 * red, and on arrival the rings fade and grow while Blast enables the collider and removes the
 * mortar.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MortarBehavior : MonoBehaviour
{
    public int damage = 5;
    public float fadeDuration = 1f;
    public float scaleDuration = 1f;
    public float beatInterval = 0.5f;
    public float scaleUpInterval = 0.3f;
    public float moveSpeed = 0.3f;
    float scaleSize = 0.03f;
    float rocketSpeed = 0.2f;
    int rotationAngle = 180;
    private Transform playerTransform;
    private Vector3 playerDesiredPos;
    GameObject player;
    CameraMovement cameraClass;

    [SerializeField]
    GameObject crossHairInner;
    [SerializeField]
    GameObject crossHairMiddle;
    [SerializeField]
    GameObject crossHairOuter;

    public Transform rocket;

    SpriteRenderer bulletOneColor;
    SpriteRenderer bulletTwoColor;
    SpriteRenderer bulletThreeColor;
    CircleCollider2D mortarCollider;
    public GameObject explosionParticle;
    public AudioClip explosiveSound;
    public float yoffset;

    bool waitForCouroutine;
    Vector3 mortarSizeScaleUp;
    Vector3 mortarSizeScaleDown;
    public float revolutionsOuter;
    public float revolutionsMiddle;
    public float revolutionsInner;
    Quaternion startingRotation;

    float countDownTillExplosion;
    int count;
    Sequence ChangeColorOrangeSequence;
    Sequence ChangeColorRedSequence;
    private void Start()
    {
        InitializeComponents();
        StartCoroutine(SearchPlayerAndRotate());
    }
    public void InitializeComponents()
    {
        // Needs an object with the player tag in the scene, since its components are read at once.
        player = GameObject.FindWithTag(DataConstants.STR_PLAYER_TAG);
        playerDesiredPos = player.GetComponent<PlayerMovement>().desiredPos;
        playerTransform = player.GetComponent<Transform>();
        cameraClass = Camera.main.GetComponent<CameraMovement>();
        mortarSizeScaleUp = transform.localScale;

        // The pulse size adds 0.03 to x and y only, keeping z unchanged.
        mortarSizeScaleUp.x = transform.localScale.x + scaleSize;
        mortarSizeScaleUp.y = transform.localScale.y + scaleSize;
        mortarSizeScaleDown = transform.localScale;
        bulletOneColor = crossHairInner.GetComponent<SpriteRenderer>();
        bulletTwoColor = crossHairMiddle.GetComponent<SpriteRenderer>();
        bulletThreeColor = crossHairOuter.GetComponent<SpriteRenderer>();
        mortarCollider = this.GetComponent<CircleCollider2D>();
        // The collider stays off until Blast, so the mortar can only hit at the moment of the
        // explosion.
        mortarCollider.enabled = false;
        waitForCouroutine = true;
        startingRotation = Quaternion.identity;
        count = 0;
        rocket.gameObject.SetActive(false);
        // Snaps the player to the desired position read from PlayerMovement.
        playerTransform.position = playerDesiredPos;
    }
    IEnumerator SearchPlayerAndRotate()
    {


        // Wait clears waitForCouroutine after 3 s, which ends the tracking loop below.
        StartCoroutine(Wait(3f));
        while (waitForCouroutine)
        {

            // Degrees per frame are 180 × revolutions × deltaTime; e.g. revolutionsInner 2 gives
            // 360° a second, one full turn.
            crossHairInner.transform.RotateAround(crossHairInner.transform.position, Vector3.forward, rotationAngle * revolutionsInner * Time.deltaTime);
            crossHairMiddle.transform.RotateAround(crossHairMiddle.transform.position, Vector3.forward, rotationAngle * revolutionsMiddle * Time.deltaTime);
            crossHairOuter.transform.RotateAround(crossHairOuter.transform.position, Vector3.forward, rotationAngle * revolutionsOuter * Time.deltaTime);
            // A new move tween toward the player's current position is started every frame, each
            // lasting moveSpeed seconds.
            transform.DOMove(playerTransform.position, moveSpeed);

            yield return null;
        }
        crossHairInner.transform.rotation = startingRotation;
        crossHairMiddle.transform.rotation = startingRotation;
        crossHairOuter.transform.rotation = startingRotation;
        // Resets the flag so the next Wait in the chain starts from true.
        waitForCouroutine = true;
        SetExplodingPoint();
    }
    IEnumerator Wait(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        waitForCouroutine = false;
    }
    void SetExplodingPoint()
    {

        // From here on the mortar rides with the camera, keeping its screen position while the
        // camera moves.
        this.transform.parent = cameraClass.transform;
        Color targetOrangeColor = new Color(0.8235294f, 0.4627451f,0f);
        ChangeColorOrangeSequence = DOTween.Sequence();
        ChangeColorOrangeSequence.Append(bulletOneColor.DOColor(targetOrangeColor, 1f)).Join(bulletTwoColor.DOColor(targetOrangeColor, 1f)).Join(bulletThreeColor.DOColor(targetOrangeColor, 1f));
        // countDownTillExplosion is 0 here, so the first pulse lasts scaleUpInterval.
        ScaleUp(scaleUpInterval + countDownTillExplosion);
    }
    void ScaleUp(float scaleUpInterval)
    {

        transform.DOScale(mortarSizeScaleUp, scaleUpInterval); 
        StartCoroutine(ScaleDown(scaleUpInterval));

    }
    /// <summary>
    /// Waits out the scale-up, then scales back down over the same time. Every beat adds 0.2 s to
    /// countDownTillExplosion and subtracts that total from the next scale-up time. On the third
    /// beat count reaches 3 and the rocket launches.
    /// </summary>
    IEnumerator ScaleDown(float scaleDownInterval)
    {
        yield return new WaitForSeconds(scaleDownInterval);
        transform.DOScale(mortarSizeScaleDown, scaleDownInterval); 
        countDownTillExplosion += 0.2f;
        //delay before getting bigger
        count++;
        StartCoroutine(Wait(beatInterval));
        // Busy-waits each frame on the shared flag instead of yielding the Wait coroutine
        // directly.
        while (waitForCouroutine) { yield return null; }
        waitForCouroutine = true;

        if (count < 3)
        {
            // With defaults 0.3 and 0.5, the first pulse lasts 0.3 s and the second 0.3 − 0.2 =
            // 0.1 s.
            ScaleUp(scaleUpInterval - countDownTillExplosion);
        }
        else
        {
            RocketLaunch();
        }
    }
    void RocketLaunch()
    {
        rocket.gameObject.SetActive(true);
        // From() makes the rocket start at the camera-relative point and travel to its current
        // place in 0.2 s with cubic ease-in; arrival starts the fade and the blast.
        rocket.DOMove(Helper.GetPosRelativeCamera(0.5f, 1, true), rocketSpeed).From().SetEase(Ease.InCubic).OnComplete(() => { FadeAndScaleUp(); Blast(); });
        ChangeColorRedSequence = DOTween.Sequence();
        ChangeColorRedSequence.Append(bulletOneColor.DOColor(Color.red, 0.2f)).Join(bulletTwoColor.DOColor(Color.red, 0.2f)).Join(bulletThreeColor.DOColor(Color.red, 0.2f)).Join(bulletTwoColor.DOColor(Color.red, 0.2f));
       
    }
    private void FadeAndScaleUp()
    {
        Sequence fadeAndScaleUpSequence = DOTween.Sequence();
        // Rings grow to the mortar's pulse size, its own scale plus 0.03, over scaleDuration while
        // fading over fadeDuration.
        fadeAndScaleUpSequence.Append(bulletOneColor.DOFade(Color.red.a - 2f, fadeDuration)).Join(bulletTwoColor.DOFade(Color.red.a - 2f, fadeDuration)).Join(bulletThreeColor.DOFade(Color.red.a - 2f, fadeDuration)).Join(crossHairInner.transform.DOScale(mortarSizeScaleUp, scaleDuration)).Join(crossHairMiddle.transform.DOScale(mortarSizeScaleUp, scaleDuration)).Join(crossHairOuter.transform.DOScale(mortarSizeScaleUp, scaleDuration));
    }
    public void Blast()
    {
        mortarCollider.enabled = true;
        Camera.main.DOShakePosition(0.2f, 1f, 5);
        rocket.gameObject.SetActive(false);
      
        if (explosionParticle)
        {
            // The explosion is parented to the camera, so it stays in view; the ring sprites are
            // hidden only when a particle prefab is set.
            GameObject explosion = Instantiate(explosionParticle, transform.position, Quaternion.identity, Camera.main.transform);
            explosion.SetActive(true);
            bulletOneColor.enabled = false;
            bulletTwoColor.enabled = false;
            bulletThreeColor.enabled = false;
            Destroy(explosion, 2f);
        }
        if (explosiveSound)
        {
                AudioManager.instance.PlaySingle(explosiveSound, 0.75f);
        }
        // The instance id is stored before the event fires, so listeners can read which enemy to
        // remove.
        BaseEnemy.lastDestroyedEnemy = gameObject.GetInstanceID();
        EventHub.TriggerEvent(DataConstants.REMOVE_ENEMY_FROM_LIST_EVENT_KEY);
        // The collider stays live for the 0.2 s before destruction.
        Destroy(gameObject, 0.2f);
    }
}
