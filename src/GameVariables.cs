/// <summary>
/// Holds the game's state as static fields shared by the world, the mouse script, the GUI and the
/// host, so no instance is ever needed. The static constructor runs resetValues before first use,
/// and resetValues puts every counter, flag and choice back to its starting value while leaving the
/// level tables untouched. The request flags are set outside this class and cleared by
/// CreateWorldLvl01 once it has acted on them.
/// </summary>
public class GameVariables
{
    //player
    public static int gold;
    public static int lives;
    public static bool isPaused;
    public static bool mustSubmitScore;

    //waves
    public static int gameLevel;
    public static int spiderLife;
    public static int spiderLifeCounter;
    public static int goldCounter;
    public static float timeCounter;
    public static float subCounter;
    public static int waveType;
    public static bool spawnSpider;

    //gui
    public static int guiState;
    public static int guiInfoState;
    /// <summary>
    /// 0 means not building; 1 to 4 are towers and 5 to 7 the windmill, smithy and academy, as
    /// CreateWorldLvl01's cost table reads them.
    /// </summary>
    public static int buildNr;
    /// <summary>
    /// While false, MouseScript02 shows the builder marker.
    /// </summary>
    public static bool hideBuilders;
    public static bool hideRange;
    public static bool showSound;
    /// <summary>
    /// Divided by 10 for the listener volume, so the default of 5 is half volume.
    /// </summary>
    public static float soundVolume;

    //selection and requests from the gui
    public static bool towerIsSelected;
    public static bool economyIsSelected;
    public static bool upgradeSelectedTower;
    public static bool sellSelectedTower;
    public static bool upgradeSelectedEconomy;
    public static bool sellSelectedEconomy;

    //research
    public static int maxUpgradeLvl;
    public static bool towerUnlocked01;
    public static bool towerUnlocked02;
    public static bool towerUnlocked03;
    public static bool economyUnlocked01;
    public static bool economyUnlocked02;
    public static bool economyUnlocked03;
    public static bool goldUnlocked01;
    public static bool goldUnlocked02;
    public static bool goldUnlocked03;
    public static bool upgradeUnlocked01;
    public static bool upgradeUnlocked02;
    public static bool upgradeUnlocked03;

    //economy buildings
    public static int buffValue01;//lower prices in percent (smithies)
    public static int buffValue02;//more damage in percent (academies)

    //towers, one entry per level (up to the highest maxUpgradeLvl)
    public static int[] damageList01 = { 1, 2, 3, 4, 6, 8, 10, 13, 16 };
    public static int[] damageList02 = { 3, 5, 7, 9, 12, 15, 19, 23, 28 };
    public static int[] damageList03 = { 6, 9, 12, 16, 20, 25, 30, 36, 42 };
    public static int[] damageList04 = { 20, 28, 36, 46, 56, 68, 80, 95, 110 };
    public static short[] upgradeCosts01 = { 10, 15, 20, 30, 40, 55, 70, 90, 110 };
    public static short[] upgradeCosts02 = { 25, 35, 50, 65, 80, 100, 120, 150, 180 };
    public static short[] upgradeCosts03 = { 50, 70, 90, 115, 140, 170, 200, 240, 280 };
    public static short[] upgradeCosts04 = { 200, 250, 300, 360, 420, 490, 560, 640, 720 };
    /// <summary>
    /// Each entry is half of everything paid for a tower, rounded down: for the first type, 10 to
    /// build gives 5, adding a first upgrade of 10 gives 10, adding 15 more gives 17.
    /// </summary>
    public static int[] sellValue01 = { 5, 10, 17, 27, 42, 62, 90, 125, 170 };
    public static int[] sellValue02 = { 25, 37, 55, 80, 112, 152, 202, 262, 337 };
    public static int[] sellValue03 = { 50, 75, 110, 155, 212, 282, 367, 467, 587 };
    public static int[] sellValue04 = { 250, 350, 475, 625, 805, 1015, 1260, 1540, 1860 };

    static GameVariables()
    {
        resetValues();
    }

    public static void resetValues()
    {
        // A new game starts with 20 gold and 5 lives.
        gold = 20;
        lives = 5;
        isPaused = false;
        mustSubmitScore = false;

        gameLevel = 0;
        spiderLife = 1;
        spiderLifeCounter = 1;
        goldCounter = 0;
        timeCounter = 10f;
        subCounter = 10f;
        waveType = 0;
        spawnSpider = false;

        guiState = 0;
        guiInfoState = 0;
        buildNr = 0;
        hideBuilders = true;
        hideRange = true;
        showSound = false;
        soundVolume = 5f;

        towerIsSelected = false;
        economyIsSelected = false;
        upgradeSelectedTower = false;
        sellSelectedTower = false;
        upgradeSelectedEconomy = false;
        sellSelectedEconomy = false;

        maxUpgradeLvl = 3;
        towerUnlocked01 = false;
        towerUnlocked02 = false;
        towerUnlocked03 = false;
        economyUnlocked01 = false;
        economyUnlocked02 = false;
        economyUnlocked03 = false;
        goldUnlocked01 = false;
        goldUnlocked02 = false;
        goldUnlocked03 = false;
        upgradeUnlocked01 = false;
        upgradeUnlocked02 = false;
        upgradeUnlocked03 = false;

        buffValue01 = 0;
        buffValue02 = 0;
    }
}
