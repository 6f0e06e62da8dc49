/*
 * Hero deletion request and result; the result repeats the alliance limit flags and recommended
 * alliance that ResGetHeroList also returns, beside the error code.
 */
using PParamDTO;

namespace SharedWeb
{
    public class ReqDeleteHero
    {
        public long AIDX;
        public int LoginKey;
        public long HIDX;             // 캐릭고유번호
        public string PlayerID = string.Empty;
        public byte AllianceType;
    }
    public class ResDeleteHero
    {
        public Error_ContetntsServer ErrorResult;
        public bool IsLimetedArkandAliiance;      //아크 진영 제한
        public bool IsLimetedBelzabueAliiance;    //벨자브 진영 제한
        public byte RecommendedAlliance;  // 벨자브=15, 아크=16
    }
}
