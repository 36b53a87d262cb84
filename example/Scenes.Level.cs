/*
 * Builds the level scene's play objects under the main camera and the given canvas: a scrolling
 * backdrop, the wave holder, the HUD texts and health slider, a LevelManager tied to that UI and
 * to four drop prefabs from Resources, and the player's ship with its body, health display and
 * guns. Some fields are assigned directly and private ones through Host.Set by field name.
 * Creation order matters: the ship has to exist before the object that hands it its guns, so that
 * object is made last.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>Playing a level: set-up, waves, the player's ship, combat and drops.</summary>
public static partial class Scenes
{
    /// <summary>
    /// Camera.main returns null when no camera is tagged MainCamera, and the AddComponent call
    /// after it would then throw.
    /// </summary>
    static partial void LevelPlay(Transform canvas)
    {
        Camera cam = Camera.main;
        cam.gameObject.AddComponent<CameraMovement>();
        // The backdrops and the ship are the camera's children: they follow its scroll.
        GameObject env = LvChild("Environment", cam.transform, new Vector3(0, 0, 10));
        EnvironmentController backdrop = env.AddComponent<EnvironmentController>();
        // Only the background gets UVscroll; the foreground renderer is left still.
        backdrop.background = LvChild("Background", env.transform).AddComponent<SpriteRenderer>();
        backdrop.background.gameObject.AddComponent<UVscroll>();
        backdrop.foreground = LvChild("Foreground", env.transform).AddComponent<SpriteRenderer>();

        new GameObject("ReferenceManager").AddComponent<ReferenceManager>();
        new GameObject("LevelParser").AddComponent<LevelParser>();
        GameObject waves = new GameObject("Waves");
        waves.tag = DataConstants.STR_WAVE_TAG;
        waves.AddComponent<Waves>();
        // The player's registration starts the first wave (LevelManager); SpawnManager would start it again.
        waves.AddComponent<SpawnManager>().enabled = false;

        GameplayUIManager ui = new GameObject("GameplayUIManager").AddComponent<GameplayUIManager>();
        ui.playerHealthSlider = NewObject("HealthSlider", canvas).AddComponent<Slider>();
        // Starts full, as 1 on the slider's default 0 to 1 range.
        ui.playerHealthSlider.value = 1;
        ui.coinsStatsText = NewText("Stars", canvas, "");
        NewText("Score", canvas, "").gameObject.AddComponent<getscore>();
        // One MissionConditions asset is loaded here and shared by GetText and missiontext; if
        // Resources has nothing at that path, both get null.
        MissionConditions missions = (MissionConditions)Resources.Load("MissionConditions");
        GameObject mission = NewObject("Mission", canvas);
        mission.AddComponent<TMPro.TextMeshProUGUI>();
        Host.Set(mission.AddComponent<GetText>(), "_missionConditions", missions);
        Host.Set(NewText("MissionBrief", canvas, "").gameObject.AddComponent<missiontext>(), "_missionConditions", missions);

        LevelManager level = new GameObject("LevelManager").AddComponent<LevelManager>();
        Host.Set(level, "gamePlayUIManager", ui);
        // The singleton is read once, while the scene is being built; if EventParser.instance is
        // unset at that moment, the field stays null.
        level.eventParser = EventParser.instance;
        level.collectedCoinText = NewText("Coins", canvas, "");
        // The four drop paths match the ones LvDrop gives these prefabs in Prefabs.
        level._shield = (GameObject)Resources.Load("Drops/Shield");
        level._healthCollectible = (GameObject)Resources.Load("Drops/Health");
        level._powerUpReward = (GameObject)Resources.Load("Drops/PowerUp");
        level._rapidFire = (GameObject)Resources.Load("Drops/RapidFire");

        // Placed at the same depth as Environment (z 10) and 3.5 units below the camera's centre.
        GameObject ship = LvChild("Player", cam.transform, new Vector3(0, -3.5f, 10));
        ship.tag = DataConstants.STR_PLAYER_TAG;
        ship.AddComponent<PlayerMovement>();
        GunManagerWorkshop guns = ship.AddComponent<GunManagerWorkshop>();
        guns._gunDefinitionScriptableObject = (GunDefinition)Resources.Load("GunDefinition");
        GameObject body = LvChild("Body", ship.transform);
        body.tag = DataConstants.STR_PLAYER_BODY_TAG;
        SpriteRenderer sprite = body.AddComponent<SpriteRenderer>();
        body.AddComponent<PolygonCollider2D>().size = new Vector2(0.8f, 0.8f);
        body.AddComponent<Animator>().enabled = false;
        // Shown 0.8 units under the body; its TextMesh and MeshRenderer go to PlayerHealth below.
        GameObject percentage = LvChild("HealthText", body.transform, new Vector3(0, -0.8f, 0));
        PlayerHealth health = body.AddComponent<PlayerHealth>();
        health.playerHealthPercentageText = percentage.AddComponent<TextMesh>();
        Host.Set(health, "HealthPercentageMeshRenderer", percentage.AddComponent<MeshRenderer>());
        Host.Set(health, "playerSprite", sprite);
        Host.Set(health, "waves", waves);
        health.healthmeta = (PlayerHealthMeta)Resources.Load("PlayerHealthMeta");
        health.hurtColor = Color.red;
        health.playerDeathParticle = (GameObject)Resources.Load("Effects/Explosion");
        health.playerExplosionSound = Clip("playerExplosion");
        // After the ship, as every scene object is there before any Awake: it hands the ship its guns.
        level._palyerSpawnManger = new GameObject("PlayerSpwanManager").AddComponent<PlayerSpwanManager>();
    }

    /// <summary>
    /// Passing false to SetParent keeps the new object's local transform as it is instead of
    /// recomputing it from a world position; the default localPosition is the origin.
    /// </summary>
    static GameObject LvChild(string name, Transform parent, Vector3 localPosition = default)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPosition;
        return go;
    }
}
