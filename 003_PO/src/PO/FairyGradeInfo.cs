/*
 * Pairs one fairy grade's parameter row with its list of level rows; both are fixed at
 * construction and exposed read-only. FairyStatOpenInfo groups a stat type and value with a grade
 * number.
 */
namespace PO {
  using System.Collections.Generic;

  public class FairyStatOpenInfo {
    public PParam3.PParamData_One._ID_StatInfo statType;
    public int statValue;
    public int grade;
  }

  public class FairyGradeInfo {
    private PParam3.PParamData_One.Data_FairyGradeInfo _pparamData;
    private List<PParam3.PParamData_One.Data_FairyLevelInfo> _pparamLevelDatas;
    
    public FairyGradeInfo(PParam3.PParamData_One.Data_FairyGradeInfo pparamData, List<PParam3.PParamData_One.Data_FairyLevelInfo> pparamLevelDatas) {      
      this._pparamData = pparamData;
      // The list reference is kept as passed, so later changes to that list show through
      // PParamLevelDatas.
      this._pparamLevelDatas = pparamLevelDatas;
    }

    public PParam3.PParamData_One.Data_FairyGradeInfo PParamData {
      get {
        return this._pparamData;
      }
    }

    public List<PParam3.PParamData_One.Data_FairyLevelInfo> PParamLevelDatas {
      get {
        return this._pparamLevelDatas;
      }
    }
  }
}
