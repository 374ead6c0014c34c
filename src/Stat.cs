/*
 * Holds three value pairs, for player health, enemy health and experience, each shown on its own
 * Barscript. Each property setter clamps the current value to between 0 and its maximum, then
 * pushes it to the bar. The bulk setters write the raw fields and then call an Initialize method,
 * which feeds the fields back through the properties so the bars refresh.
 */
using UnityEngine;

[System.Serializable]
public class Stat
{
    /// <summary>
    /// All three must be assigned before any setter or Initialize call, since every setter writes
    /// to its bar.
    /// </summary>
    public Barscript bar, bar_enemy, xpBar;

    public float maxVal;
    public float currentVal;
    public float maxVal_e;
    public float currentVal_e;
    public float maxValXP;
    public float currentValXP;

    public float CurrentVal
    {
        get
        {
            return this.currentVal;
        }
        set
        {
            // Clamps against the stored maximum, so the maximum must already be set.
            this.currentVal = Mathf.Clamp(value, 0, MaxVal);
            bar.Value = currentVal;
        }
    }

    public float MaxVal
    {
        get
        {
            return this.maxVal;
        }
        set
        {
            // Raising or lowering the maximum does not re-clamp the current value; it stays as it
            // is until CurrentVal is set again.
            this.maxVal = value;
            bar.MaxValue = maxVal;
        }
    }

    public float CurrentVal_E
    {
        get
        {
            return this.currentVal_e;
        }
        set
        {
            this.currentVal_e = Mathf.Clamp(value, 0, MaxVal_E);
            bar_enemy.Value = currentVal_e;
        }
    }

    public float MaxVal_E
    {
        get
        {
            return this.maxVal_e;
        }
        set
        {
            this.maxVal_e = value;
            bar_enemy.MaxValue = maxVal_e;
        }
    }

    public float CurrentValXP
    {
        get
        {
            return this.currentValXP;
        }
        set
        {
            this.currentValXP = Mathf.Clamp(value, 0, MaxValXP);
            xpBar.Value = currentValXP;
        }
    }

    public float MaxValXP
    {
        get
        {
            return this.maxValXP;
        }
        set
        {
            this.maxValXP = value;
            xpBar.MaxValue = maxValXP;
        }
    }

    public void CH_E(float mx_health)
    {
        maxVal_e = mx_health;
        currentVal_e = mx_health;
        Initialize_E();
    }
    public void CH(float mx_health)
    {
        maxVal = mx_health;
        currentVal = mx_health;
        Initialize();
    }
    /// <summary>
    /// Example: CH_CURRENT(120, 100) stores 120, then Initialize clamps it to 100 on the bar.
    /// </summary>
    public void CH_CURRENT(float cur_health, float mx)
    {
        maxVal = mx;
        currentVal = cur_health;
        Initialize();
    }

    public void CH_CURRENT_E(float cur_health, float mx)
    {
        maxVal_e = mx;
        currentVal_e = cur_health;
        Initialize_E();
    }

    public void XP(float xp, float mxXp)
    {
        maxValXP = mxXp;
        currentValXP = xp;
        InitializeXP();
    }

    /// <summary>
    /// Max goes first so the clamp below uses the new limit.
    /// </summary>
    public void Initialize()
    {
        MaxVal = maxVal;
        CurrentVal = currentVal;
    }
    public void Initialize_E()
    {
        MaxVal_E = maxVal_e;
        CurrentVal_E = currentVal_e;
    }
    public void InitializeXP()
    {
        MaxValXP = maxValXP;
        CurrentValXP = currentValXP;
    }
}
