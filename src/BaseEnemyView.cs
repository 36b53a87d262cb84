/*
 * Drives the enemy's visuals: a hurt flash that tints the live sprite and fades back, and a gun
 * recoil tween. BaseEnemy reads _View, _DeadView and deadStateFire to show its dead look on death.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class BaseEnemyView : MonoBehaviour
{
    public SpriteRenderer _View;
    public SpriteRenderer _DeadView;
    public GameObject deadStateFire;

   
    private bool _IsHurt;

    private IEnumerator _HurtCoroutine;

    /// <summary>
    /// Captured from _View in Start; the flash fade and OnDisable both return the sprite to this
    /// colour.
    /// </summary>
    private Color _OriginalColor;
    public Color _HurtColor;
    private float _AnimationDuration;

    private AudioSource planeMovingAudio;

    //Animation
    public float recoilDistance;
    public float recoilForwardDuration;
    public float recoilBackwardDuration;
    public GameObject gun;
    private Transform gunTransform;

    void Awake()
    {
       
    }

    void Start()
    {
        if (_View != null)
        {
            _OriginalColor = _View.color;
        }
    }

    public void PlayHurtAnimation()
    {
        _IsHurt = true;

        if (_HurtCoroutine == null)
        {
            _HurtCoroutine = HurtAnimation();
            StartCoroutine(_HurtCoroutine);
        }
        else
        {
            // A hit during a flash extends it by 0.2 s only when under 0.2 s remain, e.g. 0.05
            // becomes 0.25, so stacked hits never push it past 0.4 s.
            _AnimationDuration += _AnimationDuration < 0.2f ? 0.2f : 0;
        }
    }
    // The engine stops the flash with this object, e.g. a pooled enemy killed mid-flash: the next
    // hurt after it comes back starts a new one, from the original colour.
    void OnDisable()
    {
        if (_HurtCoroutine != null)
        {
            _HurtCoroutine = null;
            _View.color = _OriginalColor;
        }
    }

    /// <summary>
    /// Counts _AnimationDuration down each frame while pulsing between the two colours with
    /// Mathf.PingPong. It then clears the handle so the next hit starts a fresh coroutine, and
    /// fades to the original colour over 0.2 s. It keeps holding that colour each frame until a new
    /// hit sets _IsHurt.
    /// </summary>
    IEnumerator HurtAnimation()
    {
        _AnimationDuration = 0.2f;

        float _TimeElapsedHurtAnimation = 0;

        while (_TimeElapsedHurtAnimation < _AnimationDuration)
        {
            _View.color = Color.Lerp(_OriginalColor, _HurtColor, Mathf.PingPong(Time.time * 5, 1));

            _AnimationDuration -= Time.deltaTime;

            yield return new WaitForEndOfFrame();
        }

        _IsHurt = false;
        _HurtCoroutine = null;

        float _EndAnimationDuration = 0.2f;
        float _TimeElapsed = 0.0f;
        Color _CurrentColor = _View.color;
        while (!_IsHurt)
        {
            _View.color = Color.Lerp(_CurrentColor, _OriginalColor, _TimeElapsed / _EndAnimationDuration);
            _TimeElapsed += Time.deltaTime;

            yield return new WaitForEndOfFrame();
        }
    }

    public void PlayRecoilAnimation()
    {
       
        MoveBackward();

        gun.transform.DOMoveY(gunTransform.position.y + recoilDistance, recoilForwardDuration)
            .From()
            .OnComplete(MoveBackward)
            .OnComplete(IdlePosition);
           
    }
    public void MoveBackward()
    {
        gunTransform = gun.transform;
        gun.transform.DOMoveY(gunTransform.position.y - recoilDistance, recoilBackwardDuration);
    }
    public void MoveForward()
    {
       
    }

    public void IdlePosition()
    {
        Debug.Log("idle");
        gun.transform.position = gunTransform.position;
    }




}
