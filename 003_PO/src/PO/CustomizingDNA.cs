using UnityEngine;
using PParam3;
using static PParam3.PParamData_One;

namespace PO
{
    /// <summary>
    /// 커스터마이징 DNA입니다. (스킨색, 얼굴 눈코입 넓이 등을 저장합니다.)
    /// </summary>
    public abstract class CustomizingDNA
    {
        /// <summary>
        /// 영웅에 대한 CustomizingDNA 작성하는 factory method입니다.
        /// </summary>
        public static CustomizingDNA CreateDNA(_ID_Hero hero_id)
        {
            // Heroes not listed here get null, so callers must handle a hero without a profile.
            switch (hero_id)
            {
                case _ID_Hero.H_Assassin:
                    // 일단 어쌔신은 객체 따로 설정한다.
                    return new AssassinDNA();
                // These three heroes share one bone preset, so one DNA type serves all of them.
                case _ID_Hero.H_Warrior:
                case _ID_Hero.H_Mage:
                case _ID_Hero.H_Gunslinger:
                    // 워리어, 메이지, 건슬링거 1인칭 View들은 전직 상관없이 용병 서클의 워리어의 Bone을 사용합니다.
                    return new WorriorDNA();
            }

            return null;
        }

        /// <summary>
        /// Set only by the subclass constructors, from a shared preset.
        /// </summary>
        protected BoneStruct _bone_struct;
        /// <summary>
        /// Each DNA starts with its own reset profile. SetDNADescription later replaces the
        /// reference rather than copying values.
        /// </summary>
        protected DNADescription _dna_desc = new DNADescription();

        public CustomizingDNA()
        {
            DNADescription.Reset(_dna_desc);
        }

        /// <summary>
        /// 뼈 조정값을 반환합니다.
        /// </summary>
        public BoneStruct GetBoneStruct() { return _bone_struct; }

        /// <summary>
        /// 외모 값을 설정합니다.
        /// </summary>
        public void SetDNADescription(DNADescription dns_desc) { _dna_desc = dns_desc; }

        /// <summary>
        /// 각 DNA값을 설정합니다.
        /// </summary>
        public void SetEachDNA(FaceDNAType t, float value) { _dna_desc.SetEachDNA(t, value); }
        /// <summary>
        /// The overloads are chosen by the enum type. Makeup takes an int pattern index, while face
        /// and body take float slider values.
        /// </summary>
        public void SetEachDNA(BodyDNAType t, float value) { _dna_desc.SetEachDNA(t, value); }
        public void SetEachDNA(MakeupDNAType t, int value) { _dna_desc.SetEachDNA(t, value); }
        public void SetEachDNAColor(MakeupDNAType t, Color color) { _dna_desc.SetEachDNAColor(t, color); }

        /// <summary>
        /// 각 DNA값을 읽습니다.
        /// </summary>
        public float GetEachDNA(FaceDNAType t) { return _dna_desc.GetEachDNA(t); }
        public float GetEachDNA(BodyDNAType t) { return _dna_desc.GetEachDNA(t); }
        public int GetEachDNA(MakeupDNAType t) { return _dna_desc.GetMakeUpDNAIndex(t); }
        public Color GetEachDNAColor(MakeupDNAType t) { return _dna_desc.GetMakeUpColor(t); }

        /// <summary>
        /// 설정한 외모 값을 반환합니다.
        /// </summary>
        public DNADescription GetDNADescription() { return _dna_desc; }

        public int GetMakeUPDNAIndex(MakeupDNAType t) { return _dna_desc.GetMakeUpDNAIndex(t); }
        public Color GetMakeupDNAColor(MakeupDNAType t) { return _dna_desc.GetMakeUpColor(t); }
    }

    /// <summary>
    /// 어쌔신 뼈에대한 커스터마이징 DNA 클래스입니다.
    /// </summary>
    public class AssassinDNA : CustomizingDNA
    {
        public AssassinDNA()
        {
            _bone_struct = CustomizingBonePreset.Assassin_BoneStruct;
        }
    }

    /// <summary>
    /// 워리어 뼈에대한 커스터마이징 DNA 클래스입니다.
    /// </summary>
    public class WorriorDNA : CustomizingDNA
    {
        public WorriorDNA()
        {
            _bone_struct = CustomizingBonePreset.Worrior_BoneStruct;
        }
    }
}
