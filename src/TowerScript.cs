/*
 * Holds one tower's type, grid cell, level and combat stats, loading per-type table entries from
 * GameVariables on each level gain. setValues must run first: it resets level to 0 and calls
 * upgrade, which lifts it to 1 and loads level 1 stats, then sets the type's base range. An
 * outside loop polls combat: fakeUpdate counts the cooldown down, canShoot checks it, and shoot
 * tests range and restarts it. Costs and damage pass through shared percentage buffs.
 */
using UnityEngine;

public class TowerScript : MonoBehaviour
{
    private int positionX;
    private int positionY;
    private int TowerType;
    private int level = 1;
    private short kills;
    private int damage;
    private float range;
    private short upgradeCost;
    private int sellValue;
    private float cooldown;
    private float rangeBonus;
    private float damageBonus;
    public bool isSelected;
    public bool isDead;

    public void setValues(int tmpType, int tmpX, int tmpY)
    {
        TowerType = tmpType;
        level = 0;
        positionX = tmpX;
        positionY = tmpY;
        upgrade();

        // Assigned after upgrade so the base range replaces its +0.2. Type 1 therefore starts at
        // 2.0 and reaches 2.4 at level 3.
        if (tmpType == 1)
        {
            range = 2.0f;
        }
        else if (tmpType == 2)
        {
            range = 2.8f;
        }
        else if (tmpType == 3)
        {
            range = 3.2f;
        }
        else if (tmpType == 4)
        {
            range = 3.5f;
        }
    }

    public void fakeUpdate()
    {
        cooldown -= Time.deltaTime * 1f;
    }

    public bool shoot(Vector3 tmpSpiederPosition)
    {
        float tmpDist = Vector3.Distance(tmpSpiederPosition, transform.position);
        if (tmpDist <= range)
        {
            // A hit always resets the cooldown to 2 seconds, whatever type-specific value upgrade
            // set.
            cooldown = 2f;
            return true;
        }

        return false;
    }

    public Vector3 getPosition()
    {
        return transform.position;
    }

    public bool canShoot()
    {
        if (cooldown <= 0f)
        {
            return true;
        }
        return false;
    }


    public void upgrade()
    {
        level += 1;

        if (TowerType == 1)
        {
            range += 0.2f;
            // Tables are indexed by level - 1, so level 1 reads entry 0, and since canUpdate02
            // allows upgrades up to maxLevel the tables need at least maxLevel entries.
            damage = GameVariables.damageList01[level - 1];
            upgradeCost = GameVariables.upgradeCosts01[level - 1];
            sellValue = GameVariables.sellValue01[level - 1];
        }
        else if (TowerType == 2)
        {
            // Types 2 to 4 also restart their cooldown on each upgrade, so an upgraded tower waits
            // before firing again; type 1 does not.
            cooldown = 2.4f;
            range += 0.2f;
            damage = GameVariables.damageList02[level - 1];
            upgradeCost = GameVariables.upgradeCosts02[level - 1];
            sellValue = GameVariables.sellValue02[level - 1];
        }
        else if (TowerType == 3)
        {
            cooldown = 2.2f;
            range += 0.2f;
            damage = GameVariables.damageList03[level - 1];
            upgradeCost = GameVariables.upgradeCosts03[level - 1];
            sellValue = GameVariables.sellValue03[level - 1];
        }
        else if (TowerType == 4)
        {
            cooldown = 3.0f;
            range += 0.2f;
            damage = GameVariables.damageList04[level - 1];
            upgradeCost = GameVariables.upgradeCosts04[level - 1];
            sellValue = GameVariables.sellValue04[level - 1];
        }
    }

    public void removeTower()
    {
        Destroy(gameObject);
    }

    private float rangeCheck(Vector3 tmpPosition)
    {
        float tmpDist = Vector3.Distance(tmpPosition, transform.position);
        return tmpDist;
    }

    public void getKill()
    {
        kills += 1;
    }

    public bool canUpdate01(int myGold)
    {
        if (getUpgradeCosts() <= myGold)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True while another upgrade is allowed, for example at level 2 with maxLevel 3; it pairs with
    /// canUpdate01, which checks gold.
    /// </summary>
    public bool canUpdate02(int maxLevel)
    {
        if (level < maxLevel)
        {
            return true;
        }
        return false;
    }

    public short getUpgradeCosts()
    {
        // buffValue01 is a percentage discount: a cost of 100 with a buff of 10 gives 100 - 10 =
        // 90, truncated to short.
        short tmpGoldCost = (short)(upgradeCost - (upgradeCost * (float)(0.01 * GameVariables.buffValue01)));
        return tmpGoldCost;
    }

    public short getKills()
    {
        return kills;
    }

    public float getRange()
    {
        return range;
    }

    /// <summary>
    /// Re-reads the table for the current level instead of returning the cached field.
    /// </summary>
    public int getSellValue()
    {
        if (TowerType == 1)
        {
            sellValue = GameVariables.sellValue01[level - 1];
        }
        else if (TowerType == 2)
        {
            sellValue = GameVariables.sellValue02[level - 1];
        }
        else if (TowerType == 3)
        {
            sellValue = GameVariables.sellValue03[level - 1];
        }
        else if (TowerType == 4)
        {
            sellValue = GameVariables.sellValue04[level - 1];
        }

        return sellValue;
    }

    public int getType()
    {
        return TowerType;
    }

    public int getLevel()
    {
        return level;
    }

    public float getDamage()
    {
        // buffValue02 is a percentage bonus: damage of 20 with a buff of 25 gives 20 * 1.25 = 25.
        float tmpDamage = damage * (1f + (float)(0.01 * GameVariables.buffValue02));
        return tmpDamage;
    }

    public void selectThis(bool tmpVaue)
    {
        isSelected = tmpVaue;
    }

    public int getX()
    {
        return positionX;
    }

    public int getY()
    {
        return positionY;
    }

}
