/*
 * Static helpers that read the account singleton and the PParam tables to derive hero levels and
 * experience ranges. GetHeroMaxLevel and GetMainAccountHero answer directly from the tables and
 * hero list. CalculateAwakenExp computes the experience range of an awakening level into static
 * fields that GetAwakenStartExp and GetAwakenEndExp then return, so it must run first.
 * GetAwakenRoundExp caches the sum of one full cycle of awakening rows for that calculation.
 */
using PO;
using Shared;
using System.Collections.Generic;

namespace PO.Logic
{
  public static class Account
  {
    /// <summary>
    /// Static cache: the last computed awakening level, its exp range, and the cached sum of all
    /// awakening rows.
    /// </summary>
    static int _oldAwakenLevel;
    static long _startExp, _endExp;
    static long _roundExp;

    /// <summary>
    /// The account singleton (PO.Account): the files of PO.Logic reach it as Account.Instance.
    /// </summary>
    public static PO.Account Instance { get { return Singleton<PO.Account>.Instance; } }

    public static void prepare()
    {
    }

    //최대 레벨을 구한다.
    public static int GetHeroMaxLevel()
    {
      // For example, 50 exp rows and 11 beyond rows give 50 + 10 = 60.
      var iter = PParam.Instance.GetAllData_ExpTable();
      var iter2 = PParam.Instance.GetAllData_BeyondLevel();

      return iter.Count + (iter2.Count - 1);
    }

    public static HeroSimpleData2 GetMainAccountHero()
    {
      List<HeroSimpleData2> sorting = new List<HeroSimpleData2>(Singleton<PO.Account>.Instance.CurrentHeroList);
      // Sorts a copy so the account's list keeps its order: higher Level + BeyondLevel first, then
      // higher BattlePower, then lower PParamID; the list must not be empty, because sorting[0] is
      // read.
      sorting.Sort((a, b) =>
      {
        if (a.PParamID != b.PParamID)
        {
          var al = a.Level + a.BeyondLevel;
          var bl = b.Level + b.BeyondLevel;

          //1. 레벨우선
          if (al > bl)
            return -1;
          else if (al < bl)
            return 1;
          //2. 전투력 우선
          else
          {
            if (a.BattlePower > b.BattlePower)
              return -1;
            else if (a.BattlePower < b.BattlePower)
              return 1;
            else
            {
              if (a.PParamID > b.PParamID)
                return 1;
              else
                return -1;
            }
          }
        }
        else
          return 0;
      });
      return sorting[0];
    }

    public static long GetAwakenStartExp()
    {
      return _startExp;
    }

    public static long GetAwakenEndExp()
    {
      return _endExp;
    }

    public static void CalculateAwakenExp(int awakenLevel)
    {
      // Levels below 1 are ignored, and asking again for the same level keeps the cached range.
      if (awakenLevel < 1)
        return;

      if (_oldAwakenLevel == awakenLevel)
        return;

      _oldAwakenLevel = awakenLevel;

      awakenLevel--;

      _startExp = 0;
      _endExp = 0;

      //각 부분으로 나눈다.
      var awakenDic = PParam.Instance.GetAllData_AwakenExp();
      var counter = 0;

      // With rows of Exp 10, 20, 30 (a cycle of 60) and level 5: the index 4 gives div 1, mod 1,
      // start = 10 + 60 = 70, and end = 20 + 70 = 90.
      int div = awakenLevel / awakenDic.Count;
      int mod = awakenLevel % awakenDic.Count;

      //몫/ 나머지 구하기
      var enumerator = awakenDic.GetEnumerator();
      while (enumerator.MoveNext())
      {
        counter++;
        if (counter <= mod)
        {
          _startExp += enumerator.Current.Value.Exp;
        }
        else
        {
          //나머지가 없는 경우
          if (mod == 0)
          {
            // When mod is 0 the range starts a new cycle; with the rows above, level 4 gives start
            // 60 and end = the Exp of the row with key 1, plus 60.
            _endExp = PParam.Instance.GetData_AwakenExp(1).Exp;
            break;
          }

          _endExp = enumerator.Current.Value.Exp;
          break;
        }
      }

      _startExp += div * GetAwakenRoundExp();
      _endExp += _startExp;
    }

    public static long GetAwakenRoundExp()
    {
      // The sum is computed once; later calls return the cached value.
      if (_roundExp != 0)
        return _roundExp;

      var enumerator = PParam.Instance.GetAllData_AwakenExp().GetEnumerator();
      while (enumerator.MoveNext())
      {
        _roundExp += enumerator.Current.Value.Exp;
      }

      return _roundExp;
    }

    public static int GetAwakenMaxBonusExp()
    {
      // Reads the Value of the ShareConstant row with a fixed key.
      return PParam.Instance.GetData_ShareConstant(753829).Value;
    }

    public static int GetStartExp(int heroPparamID)
    {
      HeroSimpleData2 info = Singleton<PO.Account>.Instance.CurrentHeroList.Find(v => v.PParamID == heroPparamID);
      if (info == null)
        return -1;

      // Start of the level range is the exp of the row for the previous level; level 1 gives 0,
      // and a missing hero or table row gives -1.
      int level = info.Level - 1;
      if (level <= 0)
        return 0;

      var table = PParam.Instance.GetData_ExpTable(level);
      if (table != null)
        return table.Exp;

      return -1;
    }

    // 레벨레인지의 필요 경험치
    public static int GetEndExp(int heroPparamID)
    {
      HeroSimpleData2 info = Singleton<PO.Account>.Instance.CurrentHeroList.Find(v => v.PParamID == heroPparamID);
      if (info == null)
        return -1;

      // End of the level range is the exp of the row for the hero's current level, or -1 when the
      // hero or the row is missing.
      var table = PParam.Instance.GetData_ExpTable(info.Level);
      if (table != null)
        return table.Exp;

      return -1;
    }
  }
}
