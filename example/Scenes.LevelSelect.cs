/*
 * Builds the main menu's level selection: ten level buttons and a Labs button, a panel for unlock
 * conditions, and hidden panels for difficulty, life refill and coming soon. It wires these into
 * DifficultySelection, levelUnlockConditions, DifficultyController and LoadLevel by field name.
 * Each level button sets LoadLevel's level number and moves the selector. LevelEnergy adds a
 * refill panel to the level scene that opens from the level-failed panel, and RefillButtons builds
 * the buttons both refill panels share.
 */
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void MainMenuLevelSelect(Transform canvas)
    {
        GameObject menu = NewObject("LevelsMenu", canvas);
        // Each back button hides its own panel and shows the levels menu again.
        void Back(GameObject panel) => NewButton("BackButton", panel.transform, () => { panel.SetActive(false); menu.SetActive(true); });

        GameObject content = NewObject("Levels", menu.transform);
        DifficultySelection select = content.AddComponent<DifficultySelection>();
        GameObject labs = NewObject("Labs", content.transform);
        // The panel fields of LoadLevel are set at the end, once every panel exists.
        LoadLevel load = NewButton("PlayButton", menu.transform).gameObject.AddComponent<LoadLevel>();

        GameObject unlockPanel = NewObject("LevelUnlock", canvas);
        levelUnlockConditions unlock = unlockPanel.AddComponent<levelUnlockConditions>();
        // Eleven thresholds, 0 to 10, one for each of the eleven buttons built below.
        unlock.StarsRequired = new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        Host.Set(unlock, "_levelUnlockText", unlockPanel);
        Host.Set(unlock, "_levelMenu", menu);
        Host.Set(unlock, "_levelNumberText", NewText("LevelNumber", unlockPanel.transform, ""));
        Host.Set(unlock, "_levelConditionText", NewText("Condition", unlockPanel.transform, ""));
        NewButton("OkButton", unlockPanel.transform, unlock.WaitHideText);

        // Buttons and selectors hold 11 entries; locks, number texts and stars hold 10, because
        // the Labs button at index 10 has none.
        var buttons = new Button[11];
        var selectors = new GameObject[11];
        var locks = new Image[10];
        var texts = new Text[10];
        string[] colours = { "grey", "blue", "golden" }, sides = { "Left", "Centre", "Right" };
        // stars[k][i] is star slot k of level i: three colours times three sides.
        var stars = new Image[9][];
        for (int k = 0; k < 9; k++) stars[k] = new Image[10];
        for (int i = 0; i < 11; i++)
        {
            // Index 10 becomes Level11, placed under Labs instead of Levels.
            buttons[i] = NewButton("Level" + (i + 1), i < 10 ? content.transform : labs.transform);
            buttons[i].gameObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("LevelGrey");
            if (i < 10)
            {
                locks[i] = NewImage("Lock", buttons[i].transform, "Lock");
                locks[i].enabled = false;
                texts[i] = NewText("Number", buttons[i].transform, (i + 1).ToString());
                for (int k = 0; k < 9; k++)
                    stars[k][i] = NewImage(colours[k / 3] + sides[k % 3], buttons[i].transform, colours[k / 3] + "Star");
            }
            // A copy made in each pass, since the loop's i is shared and every listener would
            // otherwise read its last value.
            int level = i + 1;
            GameObject selector = selectors[i] = NewImage("Selector", buttons[i].transform, "Selector", false).gameObject;
            buttons[i].onClick.AddListener(() => { load.SetLevelNumber(level); select.ChangeSelectedButton(selector); });
        }
        Host.Set(select, "_levelButtons", buttons);
        Host.Set(select, "_levelSelector", selectors);
        Host.Set(select, "_lock", locks);
        Host.Set(select, "_text", texts);
        Host.Set(select, "_levelUnlockConditions", unlock);
        // For example, the field blueCentreStarImage gets stars[4], the blueCentre image of all
        // ten levels.
        for (int k = 0; k < 9; k++) Host.Set(select, colours[k / 3] + sides[k % 3] + "StarImage", stars[k]);
        Host.Set(select, "greyIconImage", Resources.Load<Sprite>("LevelGrey"));
        Host.Set(select, "blueIconImage", Resources.Load<Sprite>("LevelBlue"));
        Host.Set(select, "goldenIconImage", Resources.Load<Sprite>("LevelGolden"));

        GameObject difficulty = NewObject("DifficultyPanel", canvas, false);
        DifficultyController controller = difficulty.AddComponent<DifficultyController>();
        string[] levels = { "Easy", "Medium", "Hard" };
        UnityAction[] starts = { load.LoadGameLevelEasy, load.LoadGameLevelMedium, load.LoadGameLevelHard };
        for (int i = 0; i < 3; i++)
        {
            Button b = NewButton(levels[i], difficulty.transform);
            // Field names built from the level name, such as _easyDifficultyButton.
            Host.Set(controller, "_" + levels[i].ToLower() + "DifficultyButton", b);
            Host.Set(controller, "_" + levels[i].ToLower() + "DifficultyClearImage", NewImage("Cleared", b.transform, "Cleared"));
            // The start sound listener is added first, so it runs before the load.
            b.onClick.AddListener(controller.PlayMissionStartSound);
            b.onClick.AddListener(starts[i]);
        }
        Host.Set(controller, "_selectorTransform", NewObject("Selector", difficulty.transform).GetComponent<RectTransform>());
        Back(difficulty);

        GameObject refill = NewObject("RefillPanel", canvas, false);
        LifeRefiling life = refill.AddComponent<LifeRefiling>();
        Host.Set(life, "lifeText", NewText("Lives", refill.transform, "0"));
        Host.Set(life, "restoreTimerText", NewText("RestoreTimer", refill.transform, "--:--"));
        // Buy and exit also bring back the levels menu; the shop button does not.
        foreach (Button done in RefillButtons(refill.transform, life, life.BuyLifies, life.LoadShope, life.ExitButton))
            done.onClick.AddListener(() => menu.SetActive(true));

        GameObject soon = NewObject("ComingSoon", canvas, false);
        NewText("Title", soon.transform, "COMING SOON");
        Back(soon);

        Host.Set(load, "_difficultyPanel", difficulty);
        Host.Set(load, "_levelsMenu", menu);
        Host.Set(load, "_lifeRefillPanel", refill);
        Host.Set(load, "_comingSoonPanel", soon);
        load._levelUnlockConditions = unlock;
    }

    /// <summary>
    /// Needs a GameplayUIManager in the scene with levelFailedPanel set; FindObjectOfType returns
    /// null when none exists.
    /// </summary>
    static partial void LevelEnergy(Transform canvas)
    {
        GameObject refill = NewObject("RefillPanel", canvas, false);
        LifeRefilingInModelLevel life = refill.AddComponent<LifeRefilingInModelLevel>();
        RefillButtons(refill.transform, life, life.BuyLifies, life.LoadShope, life.ExitButton);
        Button open = NewButton("RefillButton", Object.FindObjectOfType<GameplayUIManager>().levelFailedPanel.transform);
        // A persistent call with the bound value true, so a click runs refill.SetActive(true).
        UnityEventTools.AddBoolPersistentListener(open.onClick, refill.SetActive, true);
    }

    /// <summary>The energy refill panel's buy, shop (hidden at first) and exit buttons; gives buy and exit.</summary>
    static Button[] RefillButtons(Transform panel, MonoBehaviour life, UnityAction buy, UnityAction<string> shop, UnityAction exit)
    {
        // The buy button goes into the life component's buyOption field; the shop button starts
        // hidden and calls shop("Store").
        Button buyButton = NewButton("BuyOption", panel, buy);
        Host.Set(life, "buyOption", buyButton);
        Host.Set(life, "shopeOption", NewButton("ShopOption", panel, () => shop("Store"), false));
        return new[] { buyButton, NewButton("ExitButton", panel, exit) };
    }
}
