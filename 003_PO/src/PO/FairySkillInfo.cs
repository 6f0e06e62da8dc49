/*
 * Holds a fairy skill's grade, ID, use rate, energy cost and level as plain settable values, all
 * starting at 0.
 */
namespace PO {
  public class FairySkillInfo {
    private int _grade = 0;
    private int _skillID = 0;
    private int _skillUseRate = 0;
    private int _useEnergy = 0;
    private int _level = 0;

    public int Level
    {
        get
        {
            return this._level;
        }
        set
        {
            this._level = value;
        }
    }
    public int Grade
    {
        get
        {
            return this._grade;
        }
        set
        {
            this._grade = value;
        }
    }
    public int SkillID
    {
        get
        {
            return this._skillID;
        }
        set
        {
            this._skillID = value;
        }
    }
    public int SkillUseRate
    {
        get
        {
            return this._skillUseRate;
        }
        set
        {
            this._skillUseRate = value;
        }
    }
    public int UseEnergy
    {
        get
        {
            return this._useEnergy;
        }
        set
        {
            this._useEnergy = value;
        }
    }
    /// <summary>
    /// A skill counts as valid only when its ID is nonzero, so a fresh instance with the default ID
    /// of 0 reads as having no skill.
    /// </summary>
    public bool IsValid
    {
        get
        {
            return this._skillID != 0;
        }
    }
  }
}
