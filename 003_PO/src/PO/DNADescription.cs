/*
 * Holds one character's appearance settings as plain properties: face values, body values, makeup
 * style indices and makeup colours. The class is marked [Serializable] so the set can be stored as
 * a unit. Create builds an instance and fills it through Reset, the copy constructor duplicates
 * another instance property by property, and Random replaces the face and body values with uniform
 * draws while fixing indices and colours. Code that works through the PParam3.PParamData_One enums
 * reads and writes single values through the SetEachDNA and GetEachDNA overloads and the makeup
 * index and colour accessors, each a switch that maps one enum member to one property. Colours are
 * kept as CustomColor and converted from and to UnityEngine.Color at those accessors, and Log
 * writes the face values to the Unity console and to a text file.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

namespace PO
{
    /// <summary>
    /// Description of Character configuration
    /// </summary>
    [Serializable]
    public class DNADescription
    {
        /// <summary>
        /// Face values. Reset puts each at 100 and Random draws each from 0 to 200, so 100 is the
        /// middle of the range Random uses. Each is written by Reset, Random and the copy
        /// constructor, and every one but Eye_Pupil_Size also has a case in the face overloads of
        /// SetEachDNA and GetEachDNA.
        /// </summary>
        public float Chin_Width { get; set; }
        public float Chin_Height { get; set; }
        public float Brow { get; set; }
        public float Jaw_Height { get; set; }
        public float Face_Shape { get; set; }
        public float Eyebrow_Height { get; set; }
        public float Eyebrow_Shape { get; set; }
        public float Eyebrow_Thick { get; set; }
        public float Eyebrow_Rotate { get; set; }
        public float Eyebrow_Length { get; set; }
        public float Eyebrow_Change { get; set; }
        public float Eyebrow_Change2 { get; set; }
        public float Eye_Shape { get; set; }
        public float Eye_Close { get; set; }
        public float Eye_End { get; set; }
        public float Eye_Height { get; set; }
        public float Eye_Width { get; set; }
        public float Eye_Size { get; set; }
        public float Eyelashes_Shape { get; set; }
        public float Nose_Height { get; set; }
        public float Nose_Size { get; set; }
        public float Nosetip_Height { get; set; }
        public float Nose_Updown { get; set; }
        public float Nose_Shape { get; set; }
        public float Mouth_Updown { get; set; }
        public float Lips_Width { get; set; }
        public float Lips_Thick { get; set; }
        public float Lips_Shape { get; set; }
        public float Lips_End_Height { get; set; }
        /// <summary>
        /// No face case in SetEachDNA or GetEachDNA maps to this property, so code working through
        /// FaceDNAType cannot reach it. It changes only through the property itself, Reset, Random
        /// or the copy constructor, and Log still prints it.
        /// </summary>
        public float Eye_Pupil_Size { get; set; }
        public float Eye_Anterior { get; set; }
        public float Eye_Protrusion { get; set; }
        public float Nose_Pos { get; set; }


        // Body DNA
        public float Head { get; set; }
        public float Breast { get; set; }
        public float Waist { get; set; }
        public float Pelvis { get; set; }
        public float Hip { get; set; }
        public float Arm_Thick { get; set; }
        public float Arm_Length { get; set; }
        public float Leg_Thick { get; set; }
        public float Leg_Length { get; set; }
        public float Bust { get; set; }

        //Makeup DNA
        public int Pupil_Index { get; set; }
        public int Cheek_Index { get; set; }
        public int Eyebrows_Index { get; set; }
        public int EyeShadows_Index { get; set; }
        public int Eyelash_Index { get; set; }
        public int Eyeline_Index { get; set; }
        public int Lip_Index { get; set; }
        public int Hair_Index { get; set; }

        //Makeup Color
        public CustomColor Skin_Color { get; set; }
        public CustomColor Pupil_Color { get; set; }
        public CustomColor Cheek_Color { get; set; }
        public CustomColor Eyebrows_Color { get; set; }
        public CustomColor EyeShadows_Color { get; set; }
        public CustomColor Eyelash_Color { get; set; }
        public CustomColor EyeLine_Color { get; set; }
        public CustomColor Lip_Color { get; set; }
        public CustomColor Hair_Color { get; set; }


        /// <summary>
        /// Returns a fresh instance already filled with the Reset defaults; use this rather than
        /// the parameterless constructor when the defaults matter. Example: Create().Chin_Width is
        /// 100 and Create().Head is 1.
        /// </summary>
        public static DNADescription Create()
        {
            var dna_desc = new DNADescription();
            Reset(dna_desc);
            return dna_desc;
        }
        /// <summary>
        /// Sets nothing, so floats and ints stay 0 and each CustomColor property keeps its type's
        /// default until Reset, Random, a setter or a deserializer fills it. Calling
        /// GetEachDNA(BD_Head) on such an instance returns 0, not the 1 that Reset gives.
        /// </summary>
        public DNADescription()
        {

        }
        /// <summary>
        /// Copies every property of src, covering all face, body, index and colour values, in the
        /// same grouping as the declarations. CustomColor values are assigned directly, without the
        /// ColorToCustom conversion the setters use. A null src throws NullReferenceException at
        /// the first read. A property added to the class needs a line here as well, or copies keep
        /// its type default.
        /// </summary>
        public DNADescription(DNADescription src)
        {
            Chin_Width = src.Chin_Width;
            Chin_Height = src.Chin_Height;
            Brow = src.Brow;
            Jaw_Height = src.Jaw_Height;
            Face_Shape = src.Face_Shape;
            Eyebrow_Height = src.Eyebrow_Height;
            Eyebrow_Shape = src.Eyebrow_Shape;
            Eyebrow_Thick = src.Eyebrow_Thick;
            Eyebrow_Rotate = src.Eyebrow_Rotate;
            Eyebrow_Length = src.Eyebrow_Length;
            Eyebrow_Change = src.Eyebrow_Change;
            Eyebrow_Change2 = src.Eyebrow_Change2;
            Eye_Shape = src.Eye_Shape;
            Eye_Close = src.Eye_Close;
            Eye_End = src.Eye_End;
            Eye_Height = src.Eye_Height;
            Eye_Width = src.Eye_Width;
            Eye_Size = src.Eye_Size;
            Eyelashes_Shape = src.Eyelashes_Shape;
            Nose_Height = src.Nose_Height;
            Nose_Size = src.Nose_Size;
            Nosetip_Height = src.Nosetip_Height;
            Nose_Updown = src.Nose_Updown;
            Nose_Shape = src.Nose_Shape;
            Mouth_Updown = src.Mouth_Updown;
            Lips_Width = src.Lips_Width;
            Lips_Thick = src.Lips_Thick;
            Lips_Shape = src.Lips_Shape;
            Lips_End_Height = src.Lips_End_Height;
            Eye_Pupil_Size = src.Eye_Pupil_Size;
            Eye_Anterior = src.Eye_Anterior;
            Eye_Protrusion = src.Eye_Protrusion;
            Nose_Pos = src.Nose_Pos;

            Head = src.Head;
            Breast = src.Breast;
            Waist = src.Waist;
            Pelvis = src.Pelvis;
            Hip = src.Hip;
            Arm_Thick = src.Arm_Thick;
            Arm_Length = src.Arm_Length;
            Leg_Thick = src.Leg_Thick;
            Leg_Length= src.Leg_Length;
            Bust = src.Bust;

            Pupil_Index = src.Pupil_Index;
            Cheek_Index = src.Cheek_Index;
            Eyebrows_Index = src.Eyebrows_Index;
            EyeShadows_Index = src.EyeShadows_Index;
            Eyelash_Index = src.Eyelash_Index;
            Eyeline_Index = src.Eyeline_Index;
            Lip_Index = src.Lip_Index;
            Hair_Index = src.Hair_Index;

            Skin_Color = src.Skin_Color;
            Pupil_Color = src.Pupil_Color;
            Cheek_Color = src.Cheek_Color;
            Eyebrows_Color = src.Eyebrows_Color;
            EyeShadows_Color = src.EyeShadows_Color;
            Eyelash_Color = src.Eyelash_Color;
            EyeLine_Color = src.EyeLine_Color;
            Lip_Color = src.Lip_Color;
            Hair_Color = src.Hair_Color;
        }
        /// <summary>
        /// Static and takes the target as a parameter, so it works on an existing instance as well
        /// as on the one Create builds. Every property is overwritten, so nothing from the earlier
        /// state survives. A null argument throws NullReferenceException at the first assignment.
        /// </summary>
        public static void Reset(DNADescription dna_desc)
        {
            // Face defaults of 100 sit at the middle of the 0 to 200 range that Random draws from.
            dna_desc.Chin_Width = 100f;
            dna_desc.Chin_Height = 100f;
            dna_desc.Brow = 100f;
            dna_desc.Jaw_Height = 100f;
            dna_desc.Face_Shape = 100f;
            dna_desc.Eyebrow_Height = 100f;
            dna_desc.Eyebrow_Shape = 100f;
            dna_desc.Eyebrow_Thick = 100f;
            dna_desc.Eyebrow_Rotate = 100f;
            dna_desc.Eyebrow_Length = 100f;
            dna_desc.Eyebrow_Change = 100f;
            dna_desc.Eyebrow_Change2 = 100f;
            dna_desc.Eye_Shape = 100f;
            dna_desc.Eye_Close= 100f;
            dna_desc.Eye_End = 100f;
            dna_desc.Eye_Height = 100f;
            dna_desc.Eye_Width = 100f;
            dna_desc.Eye_Size = 100f;
            dna_desc.Eyelashes_Shape = 100f;
            dna_desc.Nose_Height = 100f;
            dna_desc.Nose_Size = 100f;
            dna_desc.Nosetip_Height = 100f;
            dna_desc.Nose_Updown = 100f;
            dna_desc.Nose_Shape = 100f;
            dna_desc.Mouth_Updown = 100f;
            dna_desc.Lips_Width = 100f;
            dna_desc.Lips_Thick = 100f;
            dna_desc.Lips_Shape = 100f;
            dna_desc.Lips_End_Height = 100f;
            dna_desc.Eye_Pupil_Size = 100f;

            dna_desc.Eye_Anterior = 100f;
            dna_desc.Eye_Protrusion = 100f;
            dna_desc.Nose_Pos= 100f;

            // Body defaults are 1, the middle of Random's 0.9 to 1.1 range. A body value drawn by
            // Random therefore differs from its default by at most 0.1, while a face value can
            // move up to 100 from its default.
            dna_desc.Head = 1f;
            dna_desc.Breast = 1f;
            dna_desc.Waist = 1f;
            dna_desc.Pelvis = 1f;
            dna_desc.Hip = 1f;
            dna_desc.Arm_Thick = 1f;
            dna_desc.Arm_Length = 1f;
            dna_desc.Leg_Thick = 1f;
            dna_desc.Leg_Length = 1f;
            dna_desc.Bust = 1f;

            // Every makeup style index starts at 1. Random sets the same value, so the two methods
            // agree on these.
            dna_desc.Pupil_Index = 1;
            dna_desc.Cheek_Index = 1;
            dna_desc.Eyebrows_Index = 1;
            dna_desc.EyeShadows_Index = 1;
            dna_desc.Eyelash_Index = 1;
            dna_desc.Eyeline_Index = 1;
            dna_desc.Lip_Index = 1;
            dna_desc.Hair_Index = 1;

            // Colours go through CustomColor.ColorToCustom, the same conversion SetEachDNAColor
            // uses, and GetMakeUpColor turns them back into UnityEngine.Color with CustomToColor.
            dna_desc.Skin_Color = CustomColor.ColorToCustom(Color.white);
            dna_desc.Pupil_Color = CustomColor.ColorToCustom(Color.black);
            // Cheek is the one default taken from a hex string through Utility.hexToColor rather
            // than from a Color constant.
            dna_desc.Cheek_Color = CustomColor.ColorToCustom(Utility.hexToColor("fcf8ed"));
            dna_desc.Eyebrows_Color = CustomColor.ColorToCustom(Color.black);
            dna_desc.EyeShadows_Color = CustomColor.ColorToCustom(Color.black);
            dna_desc.Eyelash_Color = CustomColor.ColorToCustom(Color.black);
            dna_desc.EyeLine_Color = CustomColor.ColorToCustom(Color.black);
            dna_desc.Lip_Color = CustomColor.ColorToCustom(Color.white);
            dna_desc.Hair_Color = CustomColor.ColorToCustom(Color.black);
        }

        /// <summary>
        /// Overwrites the face and body values with independent uniform draws, sets every makeup
        /// index to 1 and every colour to CustomColor.gray, so only shape values vary between
        /// calls. Unlike Reset it is an instance method. Example: after a call, Chin_Width lies
        /// between 0 and 200 and Leg_Length between 0.9 and 1.1, while Hair_Index is 1.
        /// </summary>
        public void Random()
        {
            // The class is fully qualified because this method is itself named Random, and both
            // System and UnityEngine, which are imported, have a Random type. Draws consume
            // Unity's shared random state in statement order, so with a fixed seed the order of
            // these lines decides which value each property gets.
            Chin_Width = UnityEngine.Random.Range(0f, 200f);
            Chin_Height = UnityEngine.Random.Range(0f, 200f);
            Brow = UnityEngine.Random.Range(0f, 200f);
            Jaw_Height = UnityEngine.Random.Range(0f, 200f);
            Face_Shape = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Height = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Shape = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Thick = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Rotate = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Length = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Change = UnityEngine.Random.Range(0f, 200f);
            Eyebrow_Change2 = UnityEngine.Random.Range(0f, 200f);
            Eye_Shape = UnityEngine.Random.Range(0f, 200f);
            Eye_Close = UnityEngine.Random.Range(0f, 200f);
            Eye_End = UnityEngine.Random.Range(0f, 200f);
            Eye_Height = UnityEngine.Random.Range(0f, 200f);
            Eye_Width = UnityEngine.Random.Range(0f, 200f);
            Eye_Size = UnityEngine.Random.Range(0f, 200f);
            Eyelashes_Shape = UnityEngine.Random.Range(0f, 200f);
            Nose_Height = UnityEngine.Random.Range(0f, 200f);
            Nose_Size = UnityEngine.Random.Range(0f, 200f);
            Nosetip_Height = UnityEngine.Random.Range(0f, 200f);
            Nose_Updown = UnityEngine.Random.Range(0f, 200f);
            Nose_Shape = UnityEngine.Random.Range(0f, 200f);
            Mouth_Updown = UnityEngine.Random.Range(0f, 200f);
            Lips_Width = UnityEngine.Random.Range(0f, 200f);
            Lips_Thick = UnityEngine.Random.Range(0f, 200f);
            Lips_Shape = UnityEngine.Random.Range(0f, 200f);
            Lips_End_Height = UnityEngine.Random.Range(0f, 200f);
            Eye_Pupil_Size = UnityEngine.Random.Range(0f, 200f);
            Eye_Anterior = UnityEngine.Random.Range(0f, 200f);
            Eye_Protrusion = UnityEngine.Random.Range(0f, 200f);
            Nose_Pos = UnityEngine.Random.Range(0f, 200f);
            // Body draws span 0.9 to 1.1, a tenth on either side of the Reset default of 1.
            Head = UnityEngine.Random.Range(0.9f, 1.1f);
            Breast = UnityEngine.Random.Range(0.9f, 1.1f);
            Waist = UnityEngine.Random.Range(0.9f, 1.1f);
            Pelvis = UnityEngine.Random.Range(0.9f, 1.1f);
            Hip = UnityEngine.Random.Range(0.9f, 1.1f);
            Arm_Thick = UnityEngine.Random.Range(0.9f, 1.1f);
            Arm_Length = UnityEngine.Random.Range(0.9f, 1.1f);
            Leg_Thick = UnityEngine.Random.Range(0.9f, 1.1f);
            Leg_Length = UnityEngine.Random.Range(0.9f, 1.1f);
            Bust = UnityEngine.Random.Range(0.9f, 1.1f);

            // Indices are not randomised; they are set to 1, matching Reset.
            Pupil_Index = 1;
            Cheek_Index = 1;
            Eyebrows_Index = 1;
            EyeShadows_Index = 1;
            Eyelash_Index = 1;
            Eyeline_Index = 1;
            Lip_Index = 1;
            Hair_Index = 1;

            // All colours become CustomColor.gray, which differs from the Reset colours, so a
            // randomised character does not keep the default skin or hair colour.
            Skin_Color = CustomColor.gray;
            Pupil_Color = CustomColor.gray;
            Cheek_Color = CustomColor.gray;
            Eyebrows_Color = CustomColor.gray;
            EyeShadows_Color = CustomColor.gray;
            Eyelash_Color = CustomColor.gray;
            EyeLine_Color = CustomColor.gray;
            Lip_Color = CustomColor.gray;
            Hair_Color = CustomColor.gray;
        }

        /// <summary>
        /// Writes one face value chosen by a FaceDNAType member. Overload resolution picks this
        /// version from the enum type of t, so a BodyDNAType or MakeupDNAType member reaches a
        /// different overload. Example: SetEachDNA(FD_Nose_Size, 150f) sets Nose_Size to 150, and
        /// GetEachDNA(FD_Nose_Size) then returns 150. No range check is made, so values outside
        /// Random's 0 to 200 are stored as given.
        /// </summary>
        public void SetEachDNA(PParam3.PParamData_One.FaceDNAType t, float value)
        {
            switch (t)
            {
                case PParam3.PParamData_One.FaceDNAType.FD_Chin_Width:
                    this.Chin_Width = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Chin_Height:
                    this.Chin_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Brow:
                    this.Brow = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Jaw_Height:
                    this.Jaw_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Face_Shape:
                    this.Face_Shape = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Height:
                    this.Eyebrow_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Shape:
                    this.Eyebrow_Shape = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Thick:
                    this.Eyebrow_Thick = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Rotate:
                    this.Eyebrow_Rotate = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Length:
                    this.Eyebrow_Length = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Change:
                    this.Eyebrow_Change = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Change2:
                    this.Eyebrow_Change2 = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Shape:
                    this.Eye_Shape = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Close:
                    this.Eye_Close = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_End:
                    this.Eye_End = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Height:
                    this.Eye_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Width:
                    this.Eye_Width = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Size:
                    this.Eye_Size = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyelashes_Shape:
                    this.Eyelashes_Shape = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Height:
                    this.Nose_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Size:
                    this.Nose_Size = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Nosetip_Height:
                    this.Nosetip_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Updown:
                    this.Nose_Updown = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Shape:
                    this.Nose_Shape = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Mouth_Updown:
                    this.Mouth_Updown = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_Width:
                    this.Lips_Width = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_Thick:
                    this.Lips_Thick = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_Shape:
                    this.Lips_Shape = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_End_Height:
                    this.Lips_End_Height = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Anterior:
                    this.Eye_Anterior = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Protrusion:
                    this.Eye_Protrusion = value;
                    break;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Pos:
                    this.Nose_Pos = value;
                    break;
                // Any member without a case here is ignored without error; nothing is written and
                // the caller is not told.
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes one body value chosen by a BodyDNAType member, with the same rules as the face
        /// overload: no range check, and an unmatched member is ignored. Example:
        /// SetEachDNA(BD_Waist, 1.05f) sets Waist to 1.05.
        /// </summary>
        public void SetEachDNA(PParam3.PParamData_One.BodyDNAType t, float value)
        {
            switch (t)
            {
                case PParam3.PParamData_One.BodyDNAType.BD_Head:
                    this.Head =value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Breast:
                    this.Breast = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Waist:
                    this.Waist = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Pelvis:
                    this.Pelvis = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Hip:
                    this.Hip = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Arm_Thick:
                    this.Arm_Thick = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Arm_Length:
                    this.Arm_Length = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Leg_Thick:
                    this.Leg_Thick = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Leg_Length:
                    this.Leg_Length = value;
                    break;
                case PParam3.PParamData_One.BodyDNAType.BD_Bust:
                    this.Bust = value;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes one makeup style index. MakeupDNAType covers both index and colour members, and
        /// only the index members have cases here; a colour member such as MD_Hair_Color falls to
        /// the default and changes nothing, so colours must go through SetEachDNAColor. Example:
        /// SetEachDNA(MD_Lip_Index, 3) sets Lip_Index to 3.
        /// </summary>
        public void SetEachDNA(PParam3.PParamData_One.MakeupDNAType t, int index)
        {
            switch (t)
            {
                case PParam3.PParamData_One.MakeupDNAType.MD_Pupil_Index:
                    this.Pupil_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Cheek_Index:
                    this.Cheek_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyebrows_Index:
                    this.Eyebrows_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_EyeShadows_Index:
                    this.EyeShadows_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyelash_Index:
                    this.Eyelash_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyeline_Index:
                    this.Eyeline_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Lip_Index:
                    this.Lip_Index = index;
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Hair_Index:
                    this.Hair_Index = index;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Stores a UnityEngine.Color after converting it with CustomColor.ColorToCustom, the
        /// reverse of the conversion GetMakeUpColor applies. Only the colour members of
        /// MakeupDNAType have cases, and Skin_Color can be set here although the index overload has
        /// no skin case.
        /// </summary>
        public void SetEachDNAColor(PParam3.PParamData_One.MakeupDNAType t, Color color)
        {
            // The switch has no default, so an index member such as MD_Lip_Index matches nothing
            // and the method returns with no change.
            switch (t)
            {
                case PParam3.PParamData_One.MakeupDNAType.MD_Skin_Color:
                    this.Skin_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Pupil_Color:
                    this.Pupil_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Cheek_Color:
                    this.Cheek_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyebrows_Color:
                    this.Eyebrows_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_EyeShadows_Color:
                    this.EyeShadows_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyelash_Color:
                    this.Eyelash_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyeline_Color:
                    this.EyeLine_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Lip_Color:
                    this.Lip_Color = CustomColor.ColorToCustom(color);
                    break;
                case PParam3.PParamData_One.MakeupDNAType.MD_Hair_Color:
                    this.Hair_Color = CustomColor.ColorToCustom(color);
                    break;
            }
        }
        /// <summary>
        /// Reads one face value by FaceDNAType member, mirroring the face overload of SetEachDNA.
        /// Each case returns directly, so only an unmatched member reaches the final return.
        /// </summary>
        public float GetEachDNA(PParam3.PParamData_One.FaceDNAType t)
        {
            switch (t)
            {
                case PParam3.PParamData_One.FaceDNAType.FD_Chin_Width:
                    return this.Chin_Width;
                case PParam3.PParamData_One.FaceDNAType.FD_Chin_Height:
                    return this.Chin_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Brow:
                    return this.Brow;
                case PParam3.PParamData_One.FaceDNAType.FD_Jaw_Height:
                    return this.Jaw_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Face_Shape:
                    return this.Face_Shape;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Height:
                    return this.Eyebrow_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Shape:
                    return this.Eyebrow_Shape;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Thick:
                    return this.Eyebrow_Thick;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Rotate:
                    return this.Eyebrow_Rotate;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Length:
                    return this.Eyebrow_Length;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Change:
                    return this.Eyebrow_Change;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyebrow_Change2:
                    return this.Eyebrow_Change2;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Shape:
                    return this.Eye_Shape;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Close:
                    return this.Eye_Close;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_End:
                    return this.Eye_End;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Height:
                    return this.Eye_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Width:
                    return this.Eye_Width;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Size:
                    return this.Eye_Size;
                case PParam3.PParamData_One.FaceDNAType.FD_Eyelashes_Shape:
                    return this.Eyelashes_Shape;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Height:
                    return this.Nose_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Size:
                    return this.Nose_Size;
                case PParam3.PParamData_One.FaceDNAType.FD_Nosetip_Height:
                    return this.Nosetip_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Updown:
                    return this.Nose_Updown;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Shape:
                    return this.Nose_Shape;
                case PParam3.PParamData_One.FaceDNAType.FD_Mouth_Updown:
                    return this.Mouth_Updown;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_Width:
                    return this.Lips_Width;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_Thick:
                    return this.Lips_Thick;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_Shape:
                    return this.Lips_Shape;
                case PParam3.PParamData_One.FaceDNAType.FD_Lips_End_Height:
                    return this.Lips_End_Height;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Anterior:
                    return this.Eye_Anterior;
                case PParam3.PParamData_One.FaceDNAType.FD_Eye_Protrusion:
                    return this.Eye_Protrusion;
                case PParam3.PParamData_One.FaceDNAType.FD_Nose_Pos:
                    return this.Nose_Pos;
                default:
                    break;
            }

            // Fallback for an unmatched member. A stored 0, which Random can produce at its lower
            // bound, looks the same to the caller, so 0 alone does not show whether t matched.
            return 0f;
        }
        /// <summary>
        /// Reads one body value by BodyDNAType member, mirroring the body overload of SetEachDNA.
        /// </summary>
        public float GetEachDNA(PParam3.PParamData_One.BodyDNAType t)
        {
            switch (t)
            {
                case PParam3.PParamData_One.BodyDNAType.BD_Head:
                    return this.Head;
                case PParam3.PParamData_One.BodyDNAType.BD_Breast:
                    return this.Breast;
                case PParam3.PParamData_One.BodyDNAType.BD_Waist:
                    return this.Waist;
                case PParam3.PParamData_One.BodyDNAType.BD_Pelvis:
                    return this.Pelvis;
                case PParam3.PParamData_One.BodyDNAType.BD_Hip:
                    return this.Hip;
                case PParam3.PParamData_One.BodyDNAType.BD_Arm_Thick:
                    return this.Arm_Thick;
                case PParam3.PParamData_One.BodyDNAType.BD_Arm_Length:
                    return this.Arm_Length;
                case PParam3.PParamData_One.BodyDNAType.BD_Leg_Thick:
                    return this.Leg_Thick;
                case PParam3.PParamData_One.BodyDNAType.BD_Leg_Length:
                    return this.Leg_Length;
                case PParam3.PParamData_One.BodyDNAType.BD_Bust:
                    return this.Bust;
                default:
                    break;
            }

            // Unmatched members return 0, which lies outside the 0.9 to 1.1 range Random uses and
            // differs from the Reset default of 1, though SetEachDNA can store 0 as well.
            return 0f;
        }
        /// <summary>
        /// Reads one makeup style index. Colour members of MakeupDNAType have no case here and fall
        /// through to the return of 0.
        /// </summary>
        public int GetMakeUpDNAIndex(PParam3.PParamData_One.MakeupDNAType t)
        {
            switch (t)
            {
                case PParam3.PParamData_One.MakeupDNAType.MD_Pupil_Index:
                    return this.Pupil_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_Cheek_Index:
                    return this.Cheek_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyebrows_Index:
                    return this.Eyebrows_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_EyeShadows_Index:
                    return this.EyeShadows_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyelash_Index:
                    return this.Eyelash_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyeline_Index:
                    return this.Eyeline_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_Lip_Index:
                    return this.Lip_Index;
                case PParam3.PParamData_One.MakeupDNAType.MD_Hair_Index:
                    return this.Hair_Index;
                default:
                    break;
            }

            // Reset and Random both leave every index at 1, so 0 appears only when t did not
            // match, a setter stored 0, or the instance came from the parameterless constructor.
            return 0;
        }
        /// <summary>
        /// Reads one makeup colour and converts it back to UnityEngine.Color through
        /// CustomColor.CustomToColor. Index members of MakeupDNAType fall through to the gray
        /// fallback. Example: after Reset, GetMakeUpColor(MD_Hair_Color) returns the CustomToColor
        /// form of the black that Reset stored.
        /// </summary>
        public Color GetMakeUpColor(PParam3.PParamData_One.MakeupDNAType t)
        {
            switch (t)
            {
                case PParam3.PParamData_One.MakeupDNAType.MD_Skin_Color:
                    return CustomColor.CustomToColor(this.Skin_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Pupil_Color:
                    return CustomColor.CustomToColor(this.Pupil_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Cheek_Color:
                    return CustomColor.CustomToColor(this.Cheek_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyebrows_Color:
                    return CustomColor.CustomToColor(this.Eyebrows_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_EyeShadows_Color:
                    return CustomColor.CustomToColor(this.EyeShadows_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyelash_Color:
                    return CustomColor.CustomToColor(this.Eyelash_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Eyeline_Color:
                    return CustomColor.CustomToColor(this.EyeLine_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Lip_Color:
                    return CustomColor.CustomToColor(this.Lip_Color);
                case PParam3.PParamData_One.MakeupDNAType.MD_Hair_Color:
                    return CustomColor.CustomToColor(this.Hair_Color);
                default:
                    break;
            }

            // An unmatched member yields Color.gray rather than an exception, and that result
            // looks like an ordinary colour to the caller.
            return Color.gray;
        }

        /// <summary>
        /// Dumps the face values only. Body values, makeup indices and colours are not written.
        /// Each line goes to NornerelLog and then to a text file. A member added to the face set needs
        /// a line here to appear in the dump.
        /// </summary>
        public void Log()
        {
            List<string> lines_toPrint = new List<string>();
            // The header is the first entry, so both the console output and the file start with
            // it.
            lines_toPrint.Add("NornerelLog File Log");
            // string.Format renders each float with the current culture, so the decimal separator
            // in the dump depends on the machine's locale settings.
            lines_toPrint.Add(string.Format("Chin_Width = {0}", this.Chin_Width));
            lines_toPrint.Add(string.Format("Chin_Height = {0}", this.Chin_Height));
            lines_toPrint.Add(string.Format("Brow = {0}", this.Brow));
            lines_toPrint.Add(string.Format("Jaw_Height = {0}", this.Jaw_Height));
            lines_toPrint.Add(string.Format("Face_Shape = {0}", this.Face_Shape));
            lines_toPrint.Add(string.Format("Eyebrow_Height = {0}", this.Eyebrow_Height));
            lines_toPrint.Add(string.Format("Eyebrow_Shape = {0}", this.Eyebrow_Shape));
            lines_toPrint.Add(string.Format("Eyebrow_Thick = {0}", this.Eyebrow_Thick));
            lines_toPrint.Add(string.Format("Eyebrow_Rotate = {0}", this.Eyebrow_Rotate));
            lines_toPrint.Add(string.Format("Eyebrow_Length = {0}", this.Eyebrow_Length));
            lines_toPrint.Add(string.Format("Eyebrow_Change = {0}", this.Eyebrow_Change));
            lines_toPrint.Add(string.Format("Eyebrow_Change2 = {0}", this.Eyebrow_Change2));
            lines_toPrint.Add(string.Format("Eye_Shape = {0}", this.Eye_Shape));
            lines_toPrint.Add(string.Format("Eye_Close = {0}", this.Eye_Close));
            lines_toPrint.Add(string.Format("Eye_End = {0}", this.Eye_End));
            lines_toPrint.Add(string.Format("Eye_Height = {0}", this.Eye_Height));
            lines_toPrint.Add(string.Format("Eye_Width = {0}", this.Eye_Width));
            lines_toPrint.Add(string.Format("Eye_Size = {0}", this.Eye_Size));
            lines_toPrint.Add(string.Format("Eyelashes_Shape = {0}", this.Eyelashes_Shape));
            lines_toPrint.Add(string.Format("Nose_Height = {0}", this.Nose_Height));
            lines_toPrint.Add(string.Format("Nose_Size = {0}", this.Nose_Size));
            lines_toPrint.Add(string.Format("Nosetip_Height = {0}", this.Nosetip_Height));
            lines_toPrint.Add(string.Format("Nose_Updown = {0}", this.Nose_Updown));
            lines_toPrint.Add(string.Format("Nose_Shape = {0}", this.Nose_Shape));
            lines_toPrint.Add(string.Format("Mouth_Updown = {0}", this.Mouth_Updown));
            lines_toPrint.Add(string.Format("Lips_Width = {0}", this.Lips_Width));
            lines_toPrint.Add(string.Format("Lips_Thick = {0}", this.Lips_Thick));
            lines_toPrint.Add(string.Format("Lips_Shape = {0}", this.Lips_Shape));
            lines_toPrint.Add(string.Format("Lips_End_Height = {0}", this.Lips_End_Height));
            lines_toPrint.Add(string.Format("Eye_Pupil_Size = {0}", this.Eye_Pupil_Size));
            lines_toPrint.Add(string.Format("Eye_Anterior = {0}", this.Eye_Anterior));
            lines_toPrint.Add(string.Format("Eye_Protrusion = {0}", this.Eye_Protrusion));
            lines_toPrint.Add(string.Format("Nose_Pos = {0}", this.Nose_Pos));
            
            // Console output comes first, so if the file write below throws, the lines have
            // already been logged.
            foreach (var line in lines_toPrint)
            {
                Debug.Log(line);
            }
            // The relative file name resolves against the process's current working directory, not
            // a Unity data path. The timestamp has one-second resolution, for example nornerel_log_
            // followed by year-month-day-hour-minute-second. Two calls in the same second produce
            // the same name, and File.WriteAllLines replaces the earlier file. IO errors such as a
            // read-only directory propagate to the caller as exceptions.
            File.WriteAllLines(string.Format("nornerel_log_{0}.txt", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss")), lines_toPrint.ToArray());
        }
    }
}
