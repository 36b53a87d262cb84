/*
 * Keeps a Text label showing the level score, filling it at Start and again whenever the set-score
 * event fires while enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class getscore : MonoBehaviour
{
    private Text _scoreText;

    private void Awake()
    {
        // The Text component must be on this same object.
        _scoreText = GetComponent<Text>();
    }

    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.SET_SCORE_EVENT_KEY, UpdateScoreUI);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.SET_SCORE_EVENT_KEY, UpdateScoreUI);
    }

    private void UpdateScoreUI()
    {
        _scoreText.text = ScoreManager.instance.LevelScore().ToString();
    }

    void Start()
    {
        UpdateScoreUI();
    }
}
