using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void MainMenuLevelSelect(Transform canvas)
    {
        Sprite S(string path) => (Sprite)Resources.Load(path, typeof(Sprite));
        Image Img(string name, Transform parent, string sprite)
        {
            Image image = NewObject(name, parent).AddComponent<Image>();
            image.sprite = S(sprite);
            return image;
        }
        GameObject menu = NewObject("LevelsMenu", canvas);
        void Back(GameObject panel) => NewButton("BackButton", panel.transform).onClick.AddListener(() => { panel.SetActive(false); menu.SetActive(true); });

        GameObject content = NewObject("Levels", menu.transform);
        DifficultySelection select = content.AddComponent<DifficultySelection>();
        GameObject labs = NewObject("Labs", content.transform);
        LoadLevel load = NewButton("PlayButton", menu.transform).gameObject.AddComponent<LoadLevel>();

        GameObject unlockPanel = NewObject("LevelUnlock", canvas);
        levelUnlockConditions unlock = unlockPanel.AddComponent<levelUnlockConditions>();
        unlock.StarsRequired = new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        Host.Set(unlock, "_levelUnlockText", unlockPanel);
        Host.Set(unlock, "_levelMenu", menu);
        Host.Set(unlock, "_levelNumberText", NewText("LevelNumber", unlockPanel.transform, ""));
        Host.Set(unlock, "_levelConditionText", NewText("Condition", unlockPanel.transform, ""));
        NewButton("OkButton", unlockPanel.transform).onClick.AddListener(unlock.WaitHideText);

        var buttons = new Button[11];
        var selectors = new GameObject[11];
        var locks = new Image[10];
        var texts = new Text[10];
        string[] colours = { "grey", "blue", "golden" }, sides = { "Left", "Centre", "Right" };
        var stars = new Image[9][];
        for (int k = 0; k < 9; k++) stars[k] = new Image[10];
        for (int i = 0; i < 11; i++)
        {
            buttons[i] = NewButton("Level" + (i + 1), i < 10 ? content.transform : labs.transform);
            buttons[i].gameObject.AddComponent<Image>().sprite = S("LevelGrey");
            if (i < 10)
            {
                locks[i] = Img("Lock", buttons[i].transform, "Lock");
                locks[i].enabled = false;
                texts[i] = NewText("Number", buttons[i].transform, (i + 1).ToString());
                for (int k = 0; k < 9; k++)
                    stars[k][i] = Img(colours[k / 3] + sides[k % 3], buttons[i].transform, colours[k / 3] + "Star");
            }
            selectors[i] = Img("Selector", buttons[i].transform, "Selector").gameObject;
            selectors[i].SetActive(false);
            int level = i + 1;
            GameObject selector = selectors[i];
            buttons[i].onClick.AddListener(() => { load.SetLevelNumber(level); select.ChangeSelectedButton(selector); });
        }
        Host.Set(select, "_levelButtons", buttons);
        Host.Set(select, "_levelSelector", selectors);
        Host.Set(select, "_lock", locks);
        Host.Set(select, "_text", texts);
        Host.Set(select, "_levelUnlockConditions", unlock);
        for (int k = 0; k < 9; k++) Host.Set(select, colours[k / 3] + sides[k % 3] + "StarImage", stars[k]);
        Host.Set(select, "greyIconImage", S("LevelGrey"));
        Host.Set(select, "blueIconImage", S("LevelBlue"));
        Host.Set(select, "goldenIconImage", S("LevelGolden"));

        GameObject difficulty = NewObject("DifficultyPanel", canvas, false);
        DifficultyController controller = difficulty.AddComponent<DifficultyController>();
        string[] levels = { "Easy", "Medium", "Hard" };
        UnityAction[] starts = { load.LoadGameLevelEasy, load.LoadGameLevelMedium, load.LoadGameLevelHard };
        for (int i = 0; i < 3; i++)
        {
            Button b = NewButton(levels[i], difficulty.transform);
            Host.Set(controller, "_" + levels[i].ToLower() + "DifficultyButton", b);
            Host.Set(controller, "_" + levels[i].ToLower() + "DifficultyClearImage", Img("Cleared", b.transform, "Cleared"));
            b.onClick.AddListener(controller.PlayMissionStartSound);
            b.onClick.AddListener(starts[i]);
        }
        Host.Set(controller, "_selectorTransform", NewObject("Selector", difficulty.transform).GetComponent<RectTransform>());
        Back(difficulty);

        GameObject refill = NewObject("RefillPanel", canvas, false);
        LifeRefiling life = refill.AddComponent<LifeRefiling>();
        Host.Set(life, "lifeText", NewText("Lives", refill.transform, "0"));
        Host.Set(life, "restoreTimerText", NewText("RestoreTimer", refill.transform, "--:--"));
        Button buy = NewButton("BuyOption", refill.transform);
        buy.onClick.AddListener(life.BuyLifies);
        buy.onClick.AddListener(() => menu.SetActive(true));
        Button shop = NewButton("ShopOption", refill.transform);
        shop.gameObject.SetActive(false);
        shop.onClick.AddListener(() => life.LoadShope("Store"));
        Host.Set(life, "buyOption", buy.gameObject);
        Host.Set(life, "shopeOption", shop.gameObject);
        Button exit = NewButton("ExitButton", refill.transform);
        exit.onClick.AddListener(life.ExitButton);
        exit.onClick.AddListener(() => menu.SetActive(true));

        GameObject soon = NewObject("ComingSoon", canvas, false);
        NewText("Title", soon.transform, "COMING SOON");
        Back(soon);

        Host.Set(load, "_difficultyPanel", difficulty);
        Host.Set(load, "_levelsMenu", menu);
        Host.Set(load, "_lifeRefillPanel", refill);
        Host.Set(load, "_comingSoonPanel", soon);
        load._levelUnlockConditions = unlock;
    }

    static partial void LevelEnergy(Transform canvas)
    {
        GameObject refill = NewObject("RefillPanel", canvas, false);
        LifeRefilingInModelLevel life = refill.AddComponent<LifeRefilingInModelLevel>();
        Button buy = NewButton("BuyOption", refill.transform);
        buy.onClick.AddListener(life.BuyLifies);
        Button shop = NewButton("ShopOption", refill.transform);
        shop.gameObject.SetActive(false);
        shop.onClick.AddListener(() => life.LoadShope("Store"));
        NewButton("ExitButton", refill.transform).onClick.AddListener(life.ExitButton);
        Host.Set(life, "buyOption", buy.gameObject);
        Host.Set(life, "shopeOption", shop.gameObject);
    }
}
