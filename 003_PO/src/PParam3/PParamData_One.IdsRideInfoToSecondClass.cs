/*
 * Declares two enums nested in PParamData_One that give fixed integer IDs to named ride entries
 * and second-class entries. Every member has an explicit value, so casting between a member and an
 * int gives the listed number in both directions. The string in each trailing comment matches what
 * ToString returns for that member.
 */
namespace PParam3
{
    public partial class PParamData_One
    {
        /// <summary>
        /// The values are int-backed, and the largest, 893725, fits easily. Casting an int that
        /// matches no member still compiles and yields an unnamed value, so Enum.IsDefined is the
        /// check for an incoming number.
        /// </summary>
        public enum _ID_RideInfo
        {
            /// <summary>
            /// The first five kinds take three consecutive values each, in order Star1 to Star3,
            /// from 41336 through 41350.
            /// </summary>
            Horse_Star1       = 41336,   // "Horse_Star1",  
            Horse_Star2       = 41337,   // "Horse_Star2",  
            Horse_Star3       = 41338,   // "Horse_Star3",  
            Wolf_Star1        = 41339,   // "Wolf_Star1",  
            Wolf_Star2        = 41340,   // "Wolf_Star2",  
            Wolf_Star3        = 41341,   // "Wolf_Star3",  
            Bear_Star1        = 41342,   // "Bear_Star1",  
            Bear_Star2        = 41343,   // "Bear_Star2",  
            Bear_Star3        = 41344,   // "Bear_Star3",  
            Lizard_Star1      = 41345,   // "Lizard_Star1",  
            Lizard_Star2      = 41346,   // "Lizard_Star2",  
            Lizard_Star3      = 41347,   // "Lizard_Star3",  
            Ostrich_Star1     = 41348,   // "Ostrich_Star1",  
            Ostrich_Star2     = 41349,   // "Ostrich_Star2",  
            Ostrich_Star3     = 41350,   // "Ostrich_Star3",  
            /// <summary>
            /// Star4 for those five kinds sits in a separate block, so adding to a Star1 value does
            /// not reach it. For example, Horse_Star1 + 3 is 41339, which is Wolf_Star1, not
            /// Horse_Star4 (53109).
            /// </summary>
            Horse_Star4       = 53109,   // "Horse_Star4",   
            Wolf_Star4        = 53110,   // "Wolf_Star4",   
            Bear_Star4        = 53111,   // "Bear_Star4",   
            Lizard_Star4      = 53112,   // "Lizard_Star4",   
            Ostrich_Star4     = 53113,   // "Ostrich_Star4",   
            /// <summary>
            /// From here on, each kind keeps its four levels consecutive, so Star1 + 3 gives Star4:
            /// for MutantFish, 325609 + 3 = 325612.
            /// </summary>
            MutantFish_Star1  = 325609,   // "MutantFish_Star1",  
            MutantFish_Star2  = 325610,   // "MutantFish_Star2",  
            MutantFish_Star3  = 325611,   // "MutantFish_Star3",  
            MutantFish_Star4  = 325612,   // "MutantFish_Star4",  
            EvilDog_Star1     = 735250,   // "EvilDog_Star1",  
            EvilDog_Star2     = 735251,   // "EvilDog_Star2",  
            EvilDog_Star3     = 735252,   // "EvilDog_Star3",  
            EvilDog_Star4     = 735253,   // "EvilDog_Star4",  
            Rudolph_Star1     = 737736,   // "Rudolph_Star1",  
            Rudolph_Star2     = 737737,   // "Rudolph_Star2",  
            Rudolph_Star3     = 737738,   // "Rudolph_Star3",  
            Rudolph_Star4     = 737739,   // "Rudolph_Star4",  
            Drake_Star1       = 754225,   // "Drake_Star1",  
            Drake_Star2       = 754226,   // "Drake_Star2",  
            Drake_Star3       = 754227,   // "Drake_Star3",  
            Drake_Star4       = 754228,   // "Drake_Star4",  
            RealBird_Star1    = 761491,   // "RealBird_Star1",  
            RealBird_Star2    = 761492,   // "RealBird_Star2",  
            RealBird_Star3    = 761493,   // "RealBird_Star3",  
            RealBird_Star4    = 761494,   // "RealBird_Star4",  
            Wad_Star1         = 769130,   // "Wad_Star1",  
            Wad_Star2         = 769131,   // "Wad_Star2",  
            Wad_Star3         = 769132,   // "Wad_Star3",  
            Wad_Star4         = 769133,   // "Wad_Star4",  
            Camel_Star1       = 804847,   // "Camel_Star1",  
            Camel_Star2       = 804848,   // "Camel_Star2",  
            Camel_Star3       = 804849,   // "Camel_Star3",  
            Camel_Star4       = 804850,   // "Camel_Star4",  
            Ray_Star1         = 816243,   // "Ray_Star1",  
            Ray_Star2         = 816244,   // "Ray_Star2",  
            Ray_Star3         = 816245,   // "Ray_Star3",  
            Ray_Star4         = 816246,   // "Ray_Star4",  
            /// <summary>
            /// Rudolph_2 has its own block and does not continue Rudolph's values, which run from
            /// 737736 to 737739.
            /// </summary>
            Rudolph_2_Star1   = 826349,   // "Rudolph_2_Star1",  
            Rudolph_2_Star2   = 826350,   // "Rudolph_2_Star2",  
            Rudolph_2_Star3   = 826351,   // "Rudolph_2_Star3",  
            Rudolph_2_Star4   = 826352,   // "Rudolph_2_Star4",  
            Pigride_Star1     = 833420,   // "Pigride_Star1",  
            Pigride_Star2     = 833421,   // "Pigride_Star2",  
            Pigride_Star3     = 833422,   // "Pigride_Star3",  
            Pigride_Star4     = 833423,   // "Pigride_Star4",  
            Cat_Star1         = 893722,   // "Cat_Star1",  
            Cat_Star2         = 893723,   // "Cat_Star2",  
            Cat_Star3         = 893724,   // "Cat_Star3",  
            /// <summary>
            /// This member has no trailing comma, so a member appended after it needs one added
            /// here.
            /// </summary>
            Cat_Star4         = 893725,   // "Cat_Star4" 
        }
        /// <summary>
        /// The eight members run consecutively from 849294 to 849301, so SC_Berserker + n for n
        /// from 0 to 7 steps through them in declared order.
        /// </summary>
        public enum _ID_SecondClass
        {
            SC_Berserker      = 849294,   // "SC_Berserker",  
            SC_Guardian       = 849295,   // "SC_Guardian",  
            SC_Blade          = 849296,   // "SC_Blade",  
            SC_ShadowWalker   = 849297,   // "SC_ShadowWalker",  
            SC_Wizard         = 849298,   // "SC_Wizard",  
            SC_Priest         = 849299,   // "SC_Priest",  
            SC_Sniper         = 849300,   // "SC_Sniper",  
            /// <summary>
            /// SC_Hunter holds the highest value, 849301; any int above it or below 849294 is not a
            /// named member.
            /// </summary>
            SC_Hunter         = 849301    // "SC_Hunter" 
        }
    }   // PParamData_One
}   // PParam3
