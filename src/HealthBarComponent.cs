/*
 * Attaches a health bar to an object that also carries an IHealth component. Awake spawns the bar
 * prefab from Resources as a child at the set offset and scale, and each frame the current health
 * fraction is pushed to its HealthBarView.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBarComponent : UbhMonoBehaviour
{
    IHealth healthObject;

    private HealthBarView view;

    [SerializeField]
    Vector2 _Offset = new Vector2(0, -0.85f);

    [SerializeField]
    Vector2 _Scale = Vector2.one;


    void Awake ()
    {
        healthObject = gameObject.GetComponent<IHealth>();

        // Without an IHealth no bar is spawned, and DrawHealth returns early every frame.
        if (healthObject == null)
        {
            Debug.LogError(gameObject.name + " does not contain an IHealth class");
            return;
        }

        SpawnHealthBar();
    }


    void Update ()
    {
        DrawHealth();
    }


    void DrawHealth ()
    {
        if (healthObject == null)
        {
            return;
        }
        view.UpdateHealthView(healthObject.GetCurrentHealthScale());
    }



    public void DisableHealthBar ()
    {
        view.gameObject.SetActive(false);
    }


    void SpawnHealthBar ()
    {
        var healthBar = Instantiate(Resources.Load(DataConstants.RESOURCES_HEALTHBAR_PATH), transform) as GameObject;
        view = healthBar.GetComponent<HealthBarView>();
        view.transform.localPosition = _Offset;
        view.transform.localScale = _Scale;
    }
}
