/*
 * Runs the playing field: Start lays a hill on each point of the 16 by 12 grid that is off the
 * spiders' path, and Update then, each frame, spawns and steps spiders, lets towers shoot and
 * windmills pay gold, carries out the upgrade and sell requests raised through GameVariables
 * flags, and copies the selected building's figures into the static fields. MouseScript02 calls
 * clickHill with the grid point under a click, which either builds the chosen buildNr or selects
 * the building there. Buildings live in parallel grids indexed by (x, y), where a null entry means
 * an empty hill.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateWorldLvl01 : MonoBehaviour
{
    //the selected building, shown by the gui
    public static bool canUpgrade;
    public static bool hasTheGold;
    public static int tmpBuildingLevel;
    public static int tmpBuildingType;//1 = windmill, 2 = smithy, 3 = academy
    public static int tmpTimeIncomeWait;
    public static int tmpTimeTillIncome;
    public static float tmpTowerDamage;
    public static short tmpTowerKills;
    public static float tmpTowerRange;
    public static short tmpUpgradeCosts;

    private TimerSpawnScript timer;
    /// <summary>
    /// Live spiders in spawn order; a tower shoots the first one in this list it can hit, so
    /// earlier spawns are favoured.
    /// </summary>
    private List<SpiderScript> spiders = new List<SpiderScript>();
    private GameObject range;

    //the field: a hill on every whole point off the path, a building on a hill
    private HillScript[,] hills = new HillScript[16, 12];
    /// <summary>
    /// A null entry is an empty hill; the three economy grids below only mean something where this
    /// is set.
    /// </summary>
    private GameObject[,] buildings = new GameObject[16, 12];
    /// <summary>
    /// Otherwise 1 is a windmill, 2 a smithy and 3 an academy, taken from buildNr minus 4; empty
    /// cells also hold 0.
    /// </summary>
    private int[,] economyType = new int[16, 12];//0 = tower
    private int[,] economyLevel = new int[16, 12];
    /// <summary>
    /// Seconds left until a windmill's next gold.
    /// </summary>
    private float[,] economyTimer = new float[16, 12];
    private int selectedX;
    private int selectedY;

    //the spiders' path, as SpiderScript walks it
    private int[] pathX = { 0, 9, 9, 3, 3, 6, 6, 12, 15 };
    private int[] pathY = { 2, 2, 5, 5, 10, 10, 8, 8, 8 };

    //by buildNr
    private int[] buildCosts = { 0, 10, 50, 100, 500, 50, 50, 50 };
    private string[] buildNames = { "", "Tower", "Tower", "Tower", "Tower", "Windmill", "Smithy", "Academy" };

    void Start()
    {
        for (int x = 0; x < 16; x++)
        {
            for (int y = 0; y < 12; y++)
            {
                if (!isOnPath(x, y))
                {
                    GameObject tmpHill = new GameObject("Hill");
                    // Grid y becomes world z, with the ground at height 0.
                    tmpHill.transform.position = new Vector3(x, 0f, y);
                    hills[x, y] = tmpHill.AddComponent<HillScript>();
                    hills[x, y].setX(x);
                    hills[x, y].setY(y);
                }
            }
        }
        range = new GameObject("Range");
        // The range marker stays hidden until a tower is selected; Update then moves it to the
        // tower and shows it.
        range.SetActive(false);
        timer = new TimerSpawnScript();
        timer.reset();
    }

    void Update()
    {
        // The default soundVolume of 5 gives volume 0.5.
        AudioListener.volume = GameVariables.soundVolume / 10f;

        //waves
        timer.fakeUpdate();
        if (timer.canSpawn())
        {
            GameObject tmpSpider = new GameObject("Spider");
            SpiderScript tmpScript = tmpSpider.AddComponent<SpiderScript>();
            tmpScript.setLevel(GameVariables.gameLevel);
            tmpScript.setValues(GameVariables.spiderLife);
            spiders.Add(tmpScript);
        }
        // Walks backwards so RemoveAt does not skip the spider after a removed one.
        for (int i = spiders.Count - 1; i >= 0; i--)
        {
            spiders[i].fakeUpdate();
            //reached the end
            if (spiders[i].isDead())
            {
                spiders[i].removeSpider();
                spiders.RemoveAt(i);
            }
        }

        //towers and windmills
        if (!GameVariables.isPaused)
        {
            // While paused, towers neither reload nor shoot and windmills stop counting, though
            // the spawning and spider steps above are not held back here.
            for (int x = 0; x < 16; x++)
            {
                for (int y = 0; y < 12; y++)
                {
                    if (buildings[x, y] == null)
                    {
                        continue;
                    }
                    if (economyType[x, y] == 0)
                    {
                        TowerScript tmpTower = buildings[x, y].GetComponent<TowerScript>();
                        tmpTower.fakeUpdate();
                        if (tmpTower.canShoot())
                        {
                            shootSpider(tmpTower);
                        }
                    }
                    else if (economyType[x, y] == 1)
                    {
                        // Adding the wait instead of setting it keeps any overshoot: a level 1
                        // windmill pays every 10 seconds, a level 3 one every 8; smithies and
                        // academies do nothing here and act only through setBuffValues.
                        economyTimer[x, y] -= Time.deltaTime;
                        if (economyTimer[x, y] <= 0f)
                        {
                            GameVariables.gold += 1;
                            economyTimer[x, y] += 11 - economyLevel[x, y];
                        }
                    }
                }
            }
        }

        //requests from the gui
        if (GameVariables.upgradeSelectedTower)
        {
            // This needs a tower at the selected cell, as clickHill sets it; the cost is read
            // before upgrade, so it is the price of the current level.
            TowerScript tmpTower = buildings[selectedX, selectedY].GetComponent<TowerScript>();
            GameVariables.gold -= tmpTower.getUpgradeCosts();
            tmpTower.upgrade();
            GameVariables.upgradeSelectedTower = false;
        }
        if (GameVariables.sellSelectedTower)
        {
            TowerScript tmpTower = buildings[selectedX, selectedY].GetComponent<TowerScript>();
            GameVariables.gold += tmpTower.getSellValue();
            tmpTower.removeTower();
            // A tower's type is already 0, so clearing the building is enough to free the hill.
            buildings[selectedX, selectedY] = null;
            GameVariables.towerIsSelected = false;
            GameVariables.guiState = 0;
            GameVariables.sellSelectedTower = false;
        }
        if (GameVariables.upgradeSelectedEconomy)
        {
            // The cost comes from the level before the increment, e.g. 100 gold less the discount
            // at level 2; setBuffValues then makes a smithy's or academy's new level count.
            GameVariables.gold -= getEconomyUpgradeCosts();
            economyLevel[selectedX, selectedY] += 1;
            setBuffValues();
            GameVariables.upgradeSelectedEconomy = false;
        }
        if (GameVariables.sellSelectedEconomy)
        {
            // Refunds 25 gold per level, whatever the building type.
            GameVariables.gold += 25 * economyLevel[selectedX, selectedY];
            Destroy(buildings[selectedX, selectedY]);
            buildings[selectedX, selectedY] = null;
            // Resetting the type and recomputing the buffs afterwards stops a sold smithy or
            // academy from still counting.
            economyType[selectedX, selectedY] = 0;
            setBuffValues();
            GameVariables.economyIsSelected = false;
            GameVariables.guiState = 0;
            GameVariables.sellSelectedEconomy = false;
        }

        //the selected building's figures
        if (GameVariables.towerIsSelected)
        {
            // Refreshed every frame so the figures follow kills and upgrades as they happen.
            TowerScript tmpTower = buildings[selectedX, selectedY].GetComponent<TowerScript>();
            tmpBuildingLevel = tmpTower.getLevel();
            tmpTowerDamage = tmpTower.getDamage();
            tmpTowerRange = tmpTower.getRange();
            tmpTowerKills = tmpTower.getKills();
            tmpUpgradeCosts = tmpTower.getUpgradeCosts();
            canUpgrade = tmpTower.canUpdate02(GameVariables.maxUpgradeLvl);
            hasTheGold = tmpTower.canUpdate01(GameVariables.gold);
            range.transform.position = tmpTower.getPosition();
        }
        else if (GameVariables.economyIsSelected)
        {
            tmpBuildingType = economyType[selectedX, selectedY];
            tmpBuildingLevel = economyLevel[selectedX, selectedY];
            // The time till income is the timer truncated to whole seconds.
            tmpTimeIncomeWait = 11 - tmpBuildingLevel;
            tmpTimeTillIncome = (int)economyTimer[selectedX, selectedY];
            tmpUpgradeCosts = getEconomyUpgradeCosts();
            canUpgrade = tmpBuildingLevel < GameVariables.maxUpgradeLvl;
            hasTheGold = GameVariables.gold >= tmpUpgradeCosts;
        }
        // Done after the requests, so a sold tower's range is hidden in the same frame.
        range.SetActive(GameVariables.towerIsSelected && !GameVariables.hideRange);

        //game over
        if (GameVariables.mustSubmitScore)
        {
            // The flag is cleared right after, so each request submits the score once.
            GameObject.Find("/MyUnityObject").GetComponent<NewKongLoader>().submitScore(GameVariables.gameLevel);
            GameVariables.mustSubmitScore = false;
        }
    }

    //a click on the field, at the hill (x, y) under the mouse
    public void clickHill(int tmpX, int tmpY)
    {
        // Clicks off the grid, or on a path cell, which has no hill, do nothing.
        if (tmpX < 0 || tmpX >= 16 || tmpY < 0 || tmpY >= 12 || hills[tmpX, tmpY] == null)
        {
            return;
        }
        // With a buildNr chosen every click tries to build; an empty hill clicked without one
        // leaves the selection as it was.
        if (GameVariables.buildNr != 0)
        {
            build(tmpX, tmpY);
        }
        else if (buildings[tmpX, tmpY] != null)
        {
            selectedX = tmpX;
            selectedY = tmpY;
            // Exactly one of the two selection flags becomes true, decided by the cell's type.
            GameVariables.towerIsSelected = economyType[tmpX, tmpY] == 0;
            GameVariables.economyIsSelected = economyType[tmpX, tmpY] != 0;
            if (GameVariables.towerIsSelected)
            {
                GameVariables.hideRange = false;
            }
            GameVariables.guiState = 3;
        }
    }

    private void build(int tmpX, int tmpY)
    {
        int tmpNr = GameVariables.buildNr;
        // The smithy discount is buffValue01 percent, truncated: at 4 percent a windmill costs 50
        // - 2 = 48 and the first tower 10 - 0.4 = 9.6, so 9.
        int tmpCosts = (int)(buildCosts[tmpNr] - buildCosts[tmpNr] * (float)(0.01 * GameVariables.buffValue01));
        // An occupied hill or too little gold returns before buildNr is cleared, so build mode
        // stays on.
        if (buildings[tmpX, tmpY] != null || GameVariables.gold < tmpCosts)
        {
            return;
        }
        GameVariables.gold -= tmpCosts;
        buildings[tmpX, tmpY] = new GameObject(buildNames[tmpNr]);
        buildings[tmpX, tmpY].transform.position = new Vector3(tmpX, 0f, tmpY);
        if (tmpNr <= 4)
        {
            buildings[tmpX, tmpY].AddComponent<TowerScript>().setValues(tmpNr, tmpX, tmpY);
        }
        else
        {
            // Numbers 5, 6 and 7 become types 1, 2 and 3; the timer starts at 10, the same wait as
            // 11 minus level 1.
            economyType[tmpX, tmpY] = tmpNr - 4;
            economyLevel[tmpX, tmpY] = 1;
            economyTimer[tmpX, tmpY] = 10f;
            // Recomputed at once so a new smithy already discounts the next purchase.
            setBuffValues();
        }
        //hold 'Ctr' to build multiple
        if (!Input.GetKey("left ctrl"))
        {
            // Leaving build mode also hides the builder marker.
            GameVariables.buildNr = 0;
            GameVariables.hideBuilders = true;
            GameVariables.guiState = 0;
        }
    }

    //the first spider in range is shot; a kill pays its value and the bonuses
    private void shootSpider(TowerScript tmpTower)
    {
        // The return after the first hit means each call fires at most one bullet, even when
        // several spiders are in range.
        for (int i = 0; i < spiders.Count; i++)
        {
            if (tmpTower.shoot(spiders[i].getPosition()))
            {
                GameObject tmpBullet = new GameObject("Bullet");
                tmpBullet.transform.position = tmpTower.getPosition();
                tmpBullet.AddComponent<BulletScript>().setDirection(spiders[i].getPosition());
                spiders[i].takeDamage(tmpTower.getDamage());
                if (spiders[i].isDead())
                {
                    tmpTower.getKill();
                    // The three research bonuses stack on the spider's value plus goldCounter:
                    // with all unlocked a kill pays 5 + 10 + 15 = 30 more.
                    GameVariables.gold += spiders[i].getValue() + GameVariables.goldCounter;
                    if (GameVariables.goldUnlocked01)
                    {
                        GameVariables.gold += 5;
                    }
                    if (GameVariables.goldUnlocked02)
                    {
                        GameVariables.gold += 10;
                    }
                    if (GameVariables.goldUnlocked03)
                    {
                        GameVariables.gold += 15;
                    }
                    spiders[i].removeSpider();
                    // Removing at i is harmless here because the method returns right after.
                    spiders.RemoveAt(i);
                }
                return;
            }
        }
    }

    private short getEconomyUpgradeCosts()
    {
        // Example: level 3 with a 10 percent discount costs 150 - 15 = 135.
        int tmpCosts = 50 * economyLevel[selectedX, selectedY];
        return (short)(tmpCosts - tmpCosts * (float)(0.01 * GameVariables.buffValue01));
    }

    //smithies lower the prices, academies raise the damage: 2 * level percent each
    private void setBuffValues()
    {
        // Both sums restart from zero and are rebuilt over the whole grid, so this must run after
        // any economy building is added, upgraded or removed; smithies at levels 2 and 1 give 4 +
        // 2 = 6 percent.
        GameVariables.buffValue01 = 0;
        GameVariables.buffValue02 = 0;
        for (int x = 0; x < 16; x++)
        {
            for (int y = 0; y < 12; y++)
            {
                if (buildings[x, y] != null && economyType[x, y] == 2)
                {
                    GameVariables.buffValue01 += 2 * economyLevel[x, y];
                }
                else if (buildings[x, y] != null && economyType[x, y] == 3)
                {
                    GameVariables.buffValue02 += 2 * economyLevel[x, y];
                }
            }
        }
    }

    private bool isOnPath(int tmpX, int tmpY)
    {
        for (int i = 1; i < pathX.Length; i++)
        {
            // A point lies on a segment when it is between both ends in x and in y, each product
            // of differences being zero or negative; the segments are axis-aligned, so this box is
            // the segment itself. For (0,2)-(9,2), cell (4,2) gives -20 and 0 and is on the path,
            // while (4,3) gives 1 in y and is not.
            if ((tmpX - pathX[i - 1]) * (tmpX - pathX[i]) <= 0 && (tmpY - pathY[i - 1]) * (tmpY - pathY[i]) <= 0)
            {
                return true;
            }
        }
        return false;
    }
}
