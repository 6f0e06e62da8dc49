/*
 * Declares a nested enum that gives 1750 named steps, LevelEffectStep_1 to LevelEffectStep_1750,
 * each bound to an explicit integer. The step number lives only in the member name. The integers
 * fall into five runs of consecutive numbers separated by large gaps, so no single formula turns a
 * step into its value. Values rise strictly with the step number through the whole list, so
 * declaration order, value order and step order are the same. No logic runs here: callers use the
 * members as typed constants or cast them to and from int.
 */
using UnityEngine;

namespace PParam3
{
	public partial class PParamData_One
	{
		/// <summary>
		/// No underlying type is stated, so it is int, and the largest value, 885996, is far below
		/// int.MaxValue. No member equals 0, so default(_ID_WingStatEffect) and an unset field of
		/// this type name no step: Enum.IsDefined returns false for them and ToString prints "0".
		/// Enum.TryParse also leaves 0 in its out argument when it fails. The type is nested, so
		/// outside code names it PParamData_One._ID_WingStatEffect. It has no Flags attribute, so
		/// OR-ing two members gives a plain number with no step name.
		/// </summary>
		public enum _ID_WingStatEffect
		{
			/// <summary>
			/// First run, steps 1 to 3, where value = step + 123066; for example, 1 + 123066 =
			/// 123067. This offset holds for these three members only. Applied to step 4 it would
			/// give 123070, which is not in the list.
			/// </summary>
			LevelEffectStep_1 = 123067
			,
			/// <summary>
			/// Every value in the list is distinct. Equality between two members compares their
			/// integers, and Enum.GetName maps each listed number back to exactly one name. If two
			/// members shared a number, that number would no longer identify a single step, and
			/// ToString on it could return either name. New entries must therefore use numbers not
			/// already present.
			/// </summary>
			LevelEffectStep_2 = 123068
			,
			/// <summary>
			/// Step 3 closes the first run at 123069. The next value, 124992, is 1923 higher, so
			/// the 1922 integers from 123070 to 124991 name no step. Casting any of them to the
			/// enum compiles and runs without error, but Enum.IsDefined reports false and ToString
			/// returns digits instead of a name.
			/// </summary>
			LevelEffectStep_3 = 123069
			,
			/// <summary>
			/// Second run, steps 4 to 30, 27 members, where value = step + 124988 (4 + 124988 =
			/// 124992). The explicit initializer here matters. A member without one takes the
			/// previous member's value plus one, so without "= 124992" this member would become
			/// 123070. Every later member that also lacked an initializer would move down with it.
			/// </summary>
			LevelEffectStep_4 = 124992
			,
			LevelEffectStep_5 = 124993
			,
			LevelEffectStep_6 = 124994
			,
			LevelEffectStep_7 = 124995
			,
			LevelEffectStep_8 = 124996
			,
			LevelEffectStep_9 = 124997
			,
			LevelEffectStep_10 = 124998
			,
			LevelEffectStep_11 = 124999
			,
			LevelEffectStep_12 = 125000
			,
			LevelEffectStep_13 = 125001
			,
			LevelEffectStep_14 = 125002
			,
			LevelEffectStep_15 = 125003
			,
			/// <summary>
			/// Worked check inside the second run: step 16 gives 16 + 124988 = 125004. The
			/// difference 125004 - 124992 = 12 shows it is the 13th member of the run, counting
			/// steps 4 to 16. Subtracting 124988 recovers the step only for values from 124992 to
			/// 125018; for a value outside that span it gives a wrong step.
			/// </summary>
			LevelEffectStep_16 = 125004
			,
			LevelEffectStep_17 = 125005
			,
			LevelEffectStep_18 = 125006
			,
			LevelEffectStep_19 = 125007
			,
			LevelEffectStep_20 = 125008
			,
			LevelEffectStep_21 = 125009
			,
			LevelEffectStep_22 = 125010
			,
			LevelEffectStep_23 = 125011
			,
			LevelEffectStep_24 = 125012
			,
			LevelEffectStep_25 = 125013
			,
			LevelEffectStep_26 = 125014
			,
			LevelEffectStep_27 = 125015
			,
			LevelEffectStep_28 = 125016
			,
			LevelEffectStep_29 = 125017
			,
			/// <summary>
			/// Step 30 ends the second run at 125018. The next value, 755991, is 630973 higher, the
			/// widest gap in the list. The integer distance between two members therefore says
			/// nothing about how many steps lie between them: steps 30 and 31 differ by 630973,
			/// while steps 31 and 32 differ by 1.
			/// </summary>
			LevelEffectStep_30 = 125018
			,
			/// <summary>
			/// Third run, steps 31 to 60, 30 members from 755991 to 756020, where value = step +
			/// 755960. For example, 31 + 755960 = 755991 and 60 + 755960 = 756020.
			/// </summary>
			LevelEffectStep_31 = 755991
			,
			LevelEffectStep_32 = 755992
			,
			LevelEffectStep_33 = 755993
			,
			LevelEffectStep_34 = 755994
			,
			LevelEffectStep_35 = 755995
			,
			LevelEffectStep_36 = 755996
			,
			LevelEffectStep_37 = 755997
			,
			LevelEffectStep_38 = 755998
			,
			LevelEffectStep_39 = 755999
			,
			LevelEffectStep_40 = 756000
			,
			LevelEffectStep_41 = 756001
			,
			LevelEffectStep_42 = 756002
			,
			LevelEffectStep_43 = 756003
			,
			LevelEffectStep_44 = 756004
			,
			LevelEffectStep_45 = 756005
			,
			/// <summary>
			/// Step 46 sits in the middle of the third run: 46 + 755960 = 756006. Enum.GetValues
			/// returns members sorted by value, and here that matches declaration order, so this
			/// member is at zero-based index 45. The same holds for every member of the type, so
			/// index = step - 1 throughout, from index 0 for step 1 to index 1749 for step 1750.
			/// </summary>
			LevelEffectStep_46 = 756006
			,
			LevelEffectStep_47 = 756007
			,
			LevelEffectStep_48 = 756008
			,
			LevelEffectStep_49 = 756009
			,
			LevelEffectStep_50 = 756010
			,
			LevelEffectStep_51 = 756011
			,
			LevelEffectStep_52 = 756012
			,
			LevelEffectStep_53 = 756013
			,
			LevelEffectStep_54 = 756014
			,
			LevelEffectStep_55 = 756015
			,
			LevelEffectStep_56 = 756016
			,
			LevelEffectStep_57 = 756017
			,
			LevelEffectStep_58 = 756018
			,
			LevelEffectStep_59 = 756019
			,
			/// <summary>
			/// Step 60 closes the third run at 756020, and the next value, 822611, is 66591 higher.
			/// A range test on the underlying int, such as value &gt;= 755991 &amp;&amp; value
			/// &lt;= 756020, selects exactly steps 31 to 60, because no other member falls in that
			/// interval. The same kind of test works for each of the five runs.
			/// </summary>
			LevelEffectStep_60 = 756020
			,
			/// <summary>
			/// Fourth and longest run: steps 61 to 1600, 1540 members from 822611 to 824150, where
			/// value = step + 822550. Inside this run the last two digits of the value equal (step
			/// + 50) mod 100. So step 61 ends in 11, and any step ending in 00 has a value ending
			/// in 50.
			/// </summary>
			LevelEffectStep_61 = 822611
			,
			LevelEffectStep_62 = 822612
			,
			LevelEffectStep_63 = 822613
			,
			LevelEffectStep_64 = 822614
			,
			LevelEffectStep_65 = 822615
			,
			LevelEffectStep_66 = 822616
			,
			LevelEffectStep_67 = 822617
			,
			LevelEffectStep_68 = 822618
			,
			LevelEffectStep_69 = 822619
			,
			LevelEffectStep_70 = 822620
			,
			LevelEffectStep_71 = 822621
			,
			LevelEffectStep_72 = 822622
			,
			LevelEffectStep_73 = 822623
			,
			LevelEffectStep_74 = 822624
			,
			LevelEffectStep_75 = 822625
			,
			LevelEffectStep_76 = 822626
			,
			LevelEffectStep_77 = 822627
			,
			LevelEffectStep_78 = 822628
			,
			LevelEffectStep_79 = 822629
			,
			LevelEffectStep_80 = 822630
			,
			LevelEffectStep_81 = 822631
			,
			LevelEffectStep_82 = 822632
			,
			LevelEffectStep_83 = 822633
			,
			LevelEffectStep_84 = 822634
			,
			LevelEffectStep_85 = 822635
			,
			LevelEffectStep_86 = 822636
			,
			LevelEffectStep_87 = 822637
			,
			LevelEffectStep_88 = 822638
			,
			LevelEffectStep_89 = 822639
			,
			LevelEffectStep_90 = 822640
			,
			LevelEffectStep_91 = 822641
			,
			LevelEffectStep_92 = 822642
			,
			LevelEffectStep_93 = 822643
			,
			LevelEffectStep_94 = 822644
			,
			LevelEffectStep_95 = 822645
			,
			LevelEffectStep_96 = 822646
			,
			LevelEffectStep_97 = 822647
			,
			LevelEffectStep_98 = 822648
			,
			LevelEffectStep_99 = 822649
			,
			/// <summary>
			/// Step 100: 100 + 822550 = 822650. The &lt; and &gt; operators on members compare
			/// these integers. Values climb with step numbers across every run and gap, so
			/// LevelEffectStep_100 &lt; LevelEffectStep_101 is true as a comparison of enum values.
			/// That property lasts only while each new run starts above 885996.
			/// </summary>
			LevelEffectStep_100 = 822650
			,
			LevelEffectStep_101 = 822651
			,
			LevelEffectStep_102 = 822652
			,
			LevelEffectStep_103 = 822653
			,
			LevelEffectStep_104 = 822654
			,
			LevelEffectStep_105 = 822655
			,
			LevelEffectStep_106 = 822656
			,
			LevelEffectStep_107 = 822657
			,
			LevelEffectStep_108 = 822658
			,
			LevelEffectStep_109 = 822659
			,
			LevelEffectStep_110 = 822660
			,
			LevelEffectStep_111 = 822661
			,
			LevelEffectStep_112 = 822662
			,
			LevelEffectStep_113 = 822663
			,
			LevelEffectStep_114 = 822664
			,
			LevelEffectStep_115 = 822665
			,
			LevelEffectStep_116 = 822666
			,
			LevelEffectStep_117 = 822667
			,
			LevelEffectStep_118 = 822668
			,
			LevelEffectStep_119 = 822669
			,
			LevelEffectStep_120 = 822670
			,
			LevelEffectStep_121 = 822671
			,
			LevelEffectStep_122 = 822672
			,
			LevelEffectStep_123 = 822673
			,
			LevelEffectStep_124 = 822674
			,
			LevelEffectStep_125 = 822675
			,
			LevelEffectStep_126 = 822676
			,
			LevelEffectStep_127 = 822677
			,
			LevelEffectStep_128 = 822678
			,
			LevelEffectStep_129 = 822679
			,
			LevelEffectStep_130 = 822680
			,
			LevelEffectStep_131 = 822681
			,
			LevelEffectStep_132 = 822682
			,
			LevelEffectStep_133 = 822683
			,
			LevelEffectStep_134 = 822684
			,
			LevelEffectStep_135 = 822685
			,
			LevelEffectStep_136 = 822686
			,
			LevelEffectStep_137 = 822687
			,
			LevelEffectStep_138 = 822688
			,
			LevelEffectStep_139 = 822689
			,
			LevelEffectStep_140 = 822690
			,
			LevelEffectStep_141 = 822691
			,
			LevelEffectStep_142 = 822692
			,
			LevelEffectStep_143 = 822693
			,
			LevelEffectStep_144 = 822694
			,
			LevelEffectStep_145 = 822695
			,
			LevelEffectStep_146 = 822696
			,
			LevelEffectStep_147 = 822697
			,
			LevelEffectStep_148 = 822698
			,
			LevelEffectStep_149 = 822699
			,
			LevelEffectStep_150 = 822700
			,
			LevelEffectStep_151 = 822701
			,
			LevelEffectStep_152 = 822702
			,
			LevelEffectStep_153 = 822703
			,
			LevelEffectStep_154 = 822704
			,
			LevelEffectStep_155 = 822705
			,
			LevelEffectStep_156 = 822706
			,
			LevelEffectStep_157 = 822707
			,
			LevelEffectStep_158 = 822708
			,
			LevelEffectStep_159 = 822709
			,
			LevelEffectStep_160 = 822710
			,
			/// <summary>
			/// Step 161: 161 + 822550 = 822711, the 101st member of this run, since 161 - 61 + 1 =
			/// 101. Position within a run is step minus the run's first step plus one. Position
			/// within the whole enum is just the step number, because steps 1 to 1750 appear with
			/// none skipped or repeated.
			/// </summary>
			LevelEffectStep_161 = 822711
			,
			LevelEffectStep_162 = 822712
			,
			LevelEffectStep_163 = 822713
			,
			LevelEffectStep_164 = 822714
			,
			LevelEffectStep_165 = 822715
			,
			LevelEffectStep_166 = 822716
			,
			LevelEffectStep_167 = 822717
			,
			LevelEffectStep_168 = 822718
			,
			LevelEffectStep_169 = 822719
			,
			LevelEffectStep_170 = 822720
			,
			LevelEffectStep_171 = 822721
			,
			LevelEffectStep_172 = 822722
			,
			LevelEffectStep_173 = 822723
			,
			LevelEffectStep_174 = 822724
			,
			LevelEffectStep_175 = 822725
			,
			LevelEffectStep_176 = 822726
			,
			LevelEffectStep_177 = 822727
			,
			LevelEffectStep_178 = 822728
			,
			LevelEffectStep_179 = 822729
			,
			LevelEffectStep_180 = 822730
			,
			LevelEffectStep_181 = 822731
			,
			LevelEffectStep_182 = 822732
			,
			LevelEffectStep_183 = 822733
			,
			LevelEffectStep_184 = 822734
			,
			LevelEffectStep_185 = 822735
			,
			LevelEffectStep_186 = 822736
			,
			LevelEffectStep_187 = 822737
			,
			LevelEffectStep_188 = 822738
			,
			LevelEffectStep_189 = 822739
			,
			LevelEffectStep_190 = 822740
			,
			LevelEffectStep_191 = 822741
			,
			LevelEffectStep_192 = 822742
			,
			LevelEffectStep_193 = 822743
			,
			LevelEffectStep_194 = 822744
			,
			LevelEffectStep_195 = 822745
			,
			LevelEffectStep_196 = 822746
			,
			LevelEffectStep_197 = 822747
			,
			LevelEffectStep_198 = 822748
			,
			LevelEffectStep_199 = 822749
			,
			/// <summary>
			/// Step 200 gives 822750. Casting the member to int produces exactly that number, and
			/// casting 822750 back to the enum yields LevelEffectStep_200. This round trip works
			/// for each listed value because each number appears once. Changing a number here
			/// changes what every such cast produces, while the name stays the same.
			/// </summary>
			LevelEffectStep_200 = 822750
			,
			LevelEffectStep_201 = 822751
			,
			LevelEffectStep_202 = 822752
			,
			LevelEffectStep_203 = 822753
			,
			LevelEffectStep_204 = 822754
			,
			LevelEffectStep_205 = 822755
			,
			LevelEffectStep_206 = 822756
			,
			LevelEffectStep_207 = 822757
			,
			LevelEffectStep_208 = 822758
			,
			LevelEffectStep_209 = 822759
			,
			LevelEffectStep_210 = 822760
			,
			LevelEffectStep_211 = 822761
			,
			LevelEffectStep_212 = 822762
			,
			LevelEffectStep_213 = 822763
			,
			LevelEffectStep_214 = 822764
			,
			LevelEffectStep_215 = 822765
			,
			LevelEffectStep_216 = 822766
			,
			LevelEffectStep_217 = 822767
			,
			LevelEffectStep_218 = 822768
			,
			LevelEffectStep_219 = 822769
			,
			LevelEffectStep_220 = 822770
			,
			LevelEffectStep_221 = 822771
			,
			LevelEffectStep_222 = 822772
			,
			LevelEffectStep_223 = 822773
			,
			LevelEffectStep_224 = 822774
			,
			LevelEffectStep_225 = 822775
			,
			LevelEffectStep_226 = 822776
			,
			LevelEffectStep_227 = 822777
			,
			LevelEffectStep_228 = 822778
			,
			LevelEffectStep_229 = 822779
			,
			LevelEffectStep_230 = 822780
			,
			LevelEffectStep_231 = 822781
			,
			LevelEffectStep_232 = 822782
			,
			LevelEffectStep_233 = 822783
			,
			LevelEffectStep_234 = 822784
			,
			LevelEffectStep_235 = 822785
			,
			LevelEffectStep_236 = 822786
			,
			LevelEffectStep_237 = 822787
			,
			LevelEffectStep_238 = 822788
			,
			LevelEffectStep_239 = 822789
			,
			LevelEffectStep_240 = 822790
			,
			LevelEffectStep_241 = 822791
			,
			LevelEffectStep_242 = 822792
			,
			LevelEffectStep_243 = 822793
			,
			LevelEffectStep_244 = 822794
			,
			LevelEffectStep_245 = 822795
			,
			LevelEffectStep_246 = 822796
			,
			LevelEffectStep_247 = 822797
			,
			LevelEffectStep_248 = 822798
			,
			LevelEffectStep_249 = 822799
			,
			/// <summary>
			/// Step 250: 250 + 822550 = 822800. Enum.Parse with the text "LevelEffectStep_250"
			/// returns this member, and so does Enum.Parse with "822800", because numeric strings
			/// are accepted. The digits "822551" also parse without error, but the result is an
			/// unnamed value: parsing digits does not check that the number belongs to a member.
			/// </summary>
			LevelEffectStep_250 = 822800
			,
			LevelEffectStep_251 = 822801
			,
			LevelEffectStep_252 = 822802
			,
			LevelEffectStep_253 = 822803
			,
			LevelEffectStep_254 = 822804
			,
			LevelEffectStep_255 = 822805
			,
			LevelEffectStep_256 = 822806
			,
			LevelEffectStep_257 = 822807
			,
			LevelEffectStep_258 = 822808
			,
			LevelEffectStep_259 = 822809
			,
			LevelEffectStep_260 = 822810
			,
			LevelEffectStep_261 = 822811
			,
			LevelEffectStep_262 = 822812
			,
			LevelEffectStep_263 = 822813
			,
			LevelEffectStep_264 = 822814
			,
			LevelEffectStep_265 = 822815
			,
			LevelEffectStep_266 = 822816
			,
			LevelEffectStep_267 = 822817
			,
			LevelEffectStep_268 = 822818
			,
			LevelEffectStep_269 = 822819
			,
			LevelEffectStep_270 = 822820
			,
			LevelEffectStep_271 = 822821
			,
			LevelEffectStep_272 = 822822
			,
			LevelEffectStep_273 = 822823
			,
			LevelEffectStep_274 = 822824
			,
			LevelEffectStep_275 = 822825
			,
			LevelEffectStep_276 = 822826
			,
			LevelEffectStep_277 = 822827
			,
			LevelEffectStep_278 = 822828
			,
			LevelEffectStep_279 = 822829
			,
			LevelEffectStep_280 = 822830
			,
			LevelEffectStep_281 = 822831
			,
			LevelEffectStep_282 = 822832
			,
			LevelEffectStep_283 = 822833
			,
			LevelEffectStep_284 = 822834
			,
			LevelEffectStep_285 = 822835
			,
			LevelEffectStep_286 = 822836
			,
			LevelEffectStep_287 = 822837
			,
			LevelEffectStep_288 = 822838
			,
			LevelEffectStep_289 = 822839
			,
			LevelEffectStep_290 = 822840
			,
			LevelEffectStep_291 = 822841
			,
			LevelEffectStep_292 = 822842
			,
			LevelEffectStep_293 = 822843
			,
			LevelEffectStep_294 = 822844
			,
			LevelEffectStep_295 = 822845
			,
			LevelEffectStep_296 = 822846
			,
			LevelEffectStep_297 = 822847
			,
			LevelEffectStep_298 = 822848
			,
			LevelEffectStep_299 = 822849
			,
			/// <summary>
			/// Step 300 = 822850. The integer is not the step times any constant, and one offset
			/// covers only one run. To get a step number from a member, code can read the digits
			/// after the underscore in ToString's result, or subtract the offset of the run the
			/// value falls in; dividing the value gives nothing useful.
			/// </summary>
			LevelEffectStep_300 = 822850
			,
			LevelEffectStep_301 = 822851
			,
			LevelEffectStep_302 = 822852
			,
			LevelEffectStep_303 = 822853
			,
			LevelEffectStep_304 = 822854
			,
			LevelEffectStep_305 = 822855
			,
			LevelEffectStep_306 = 822856
			,
			LevelEffectStep_307 = 822857
			,
			LevelEffectStep_308 = 822858
			,
			LevelEffectStep_309 = 822859
			,
			LevelEffectStep_310 = 822860
			,
			LevelEffectStep_311 = 822861
			,
			LevelEffectStep_312 = 822862
			,
			LevelEffectStep_313 = 822863
			,
			LevelEffectStep_314 = 822864
			,
			LevelEffectStep_315 = 822865
			,
			LevelEffectStep_316 = 822866
			,
			LevelEffectStep_317 = 822867
			,
			LevelEffectStep_318 = 822868
			,
			LevelEffectStep_319 = 822869
			,
			LevelEffectStep_320 = 822870
			,
			LevelEffectStep_321 = 822871
			,
			LevelEffectStep_322 = 822872
			,
			LevelEffectStep_323 = 822873
			,
			LevelEffectStep_324 = 822874
			,
			LevelEffectStep_325 = 822875
			,
			LevelEffectStep_326 = 822876
			,
			LevelEffectStep_327 = 822877
			,
			LevelEffectStep_328 = 822878
			,
			LevelEffectStep_329 = 822879
			,
			LevelEffectStep_330 = 822880
			,
			LevelEffectStep_331 = 822881
			,
			LevelEffectStep_332 = 822882
			,
			LevelEffectStep_333 = 822883
			,
			LevelEffectStep_334 = 822884
			,
			LevelEffectStep_335 = 822885
			,
			LevelEffectStep_336 = 822886
			,
			LevelEffectStep_337 = 822887
			,
			LevelEffectStep_338 = 822888
			,
			LevelEffectStep_339 = 822889
			,
			LevelEffectStep_340 = 822890
			,
			LevelEffectStep_341 = 822891
			,
			LevelEffectStep_342 = 822892
			,
			LevelEffectStep_343 = 822893
			,
			LevelEffectStep_344 = 822894
			,
			LevelEffectStep_345 = 822895
			,
			LevelEffectStep_346 = 822896
			,
			LevelEffectStep_347 = 822897
			,
			LevelEffectStep_348 = 822898
			,
			LevelEffectStep_349 = 822899
			,
			/// <summary>
			/// Step 350 = 822900. In a switch over this enum each case label is one of these
			/// constants. A switch with no default branch runs no case for an unnamed integer cast
			/// to the type, such as 822560. That number lies in the gap below this run, between
			/// 756020 and 822611.
			/// </summary>
			LevelEffectStep_350 = 822900
			,
			LevelEffectStep_351 = 822901
			,
			LevelEffectStep_352 = 822902
			,
			LevelEffectStep_353 = 822903
			,
			LevelEffectStep_354 = 822904
			,
			LevelEffectStep_355 = 822905
			,
			LevelEffectStep_356 = 822906
			,
			LevelEffectStep_357 = 822907
			,
			LevelEffectStep_358 = 822908
			,
			LevelEffectStep_359 = 822909
			,
			LevelEffectStep_360 = 822910
			,
			LevelEffectStep_361 = 822911
			,
			LevelEffectStep_362 = 822912
			,
			LevelEffectStep_363 = 822913
			,
			LevelEffectStep_364 = 822914
			,
			LevelEffectStep_365 = 822915
			,
			LevelEffectStep_366 = 822916
			,
			LevelEffectStep_367 = 822917
			,
			LevelEffectStep_368 = 822918
			,
			LevelEffectStep_369 = 822919
			,
			LevelEffectStep_370 = 822920
			,
			LevelEffectStep_371 = 822921
			,
			LevelEffectStep_372 = 822922
			,
			LevelEffectStep_373 = 822923
			,
			LevelEffectStep_374 = 822924
			,
			LevelEffectStep_375 = 822925
			,
			LevelEffectStep_376 = 822926
			,
			LevelEffectStep_377 = 822927
			,
			LevelEffectStep_378 = 822928
			,
			LevelEffectStep_379 = 822929
			,
			LevelEffectStep_380 = 822930
			,
			LevelEffectStep_381 = 822931
			,
			LevelEffectStep_382 = 822932
			,
			LevelEffectStep_383 = 822933
			,
			LevelEffectStep_384 = 822934
			,
			LevelEffectStep_385 = 822935
			,
			LevelEffectStep_386 = 822936
			,
			LevelEffectStep_387 = 822937
			,
			LevelEffectStep_388 = 822938
			,
			LevelEffectStep_389 = 822939
			,
			LevelEffectStep_390 = 822940
			,
			LevelEffectStep_391 = 822941
			,
			LevelEffectStep_392 = 822942
			,
			LevelEffectStep_393 = 822943
			,
			LevelEffectStep_394 = 822944
			,
			LevelEffectStep_395 = 822945
			,
			LevelEffectStep_396 = 822946
			,
			LevelEffectStep_397 = 822947
			,
			LevelEffectStep_398 = 822948
			,
			LevelEffectStep_399 = 822949
			,
			LevelEffectStep_400 = 822950
			,
			LevelEffectStep_401 = 822951
			,
			LevelEffectStep_402 = 822952
			,
			LevelEffectStep_403 = 822953
			,
			LevelEffectStep_404 = 822954
			,
			LevelEffectStep_405 = 822955
			,
			LevelEffectStep_406 = 822956
			,
			LevelEffectStep_407 = 822957
			,
			LevelEffectStep_408 = 822958
			,
			LevelEffectStep_409 = 822959
			,
			LevelEffectStep_410 = 822960
			,
			LevelEffectStep_411 = 822961
			,
			LevelEffectStep_412 = 822962
			,
			LevelEffectStep_413 = 822963
			,
			LevelEffectStep_414 = 822964
			,
			LevelEffectStep_415 = 822965
			,
			LevelEffectStep_416 = 822966
			,
			LevelEffectStep_417 = 822967
			,
			LevelEffectStep_418 = 822968
			,
			LevelEffectStep_419 = 822969
			,
			LevelEffectStep_420 = 822970
			,
			LevelEffectStep_421 = 822971
			,
			LevelEffectStep_422 = 822972
			,
			LevelEffectStep_423 = 822973
			,
			LevelEffectStep_424 = 822974
			,
			LevelEffectStep_425 = 822975
			,
			LevelEffectStep_426 = 822976
			,
			LevelEffectStep_427 = 822977
			,
			LevelEffectStep_428 = 822978
			,
			LevelEffectStep_429 = 822979
			,
			LevelEffectStep_430 = 822980
			,
			LevelEffectStep_431 = 822981
			,
			LevelEffectStep_432 = 822982
			,
			LevelEffectStep_433 = 822983
			,
			LevelEffectStep_434 = 822984
			,
			LevelEffectStep_435 = 822985
			,
			LevelEffectStep_436 = 822986
			,
			LevelEffectStep_437 = 822987
			,
			LevelEffectStep_438 = 822988
			,
			LevelEffectStep_439 = 822989
			,
			LevelEffectStep_440 = 822990
			,
			LevelEffectStep_441 = 822991
			,
			LevelEffectStep_442 = 822992
			,
			LevelEffectStep_443 = 822993
			,
			LevelEffectStep_444 = 822994
			,
			LevelEffectStep_445 = 822995
			,
			LevelEffectStep_446 = 822996
			,
			LevelEffectStep_447 = 822997
			,
			LevelEffectStep_448 = 822998
			,
			LevelEffectStep_449 = 822999
			,
			/// <summary>
			/// Step 450 gives exactly 823000 (450 + 822550), and step 449 gives 822999. The run
			/// passes from 822xxx numbers to 823xxx numbers between these two steps with no gap. A
			/// test on leading digits, such as value / 1000 == 822, therefore does not mark a run
			/// boundary.
			/// </summary>
			LevelEffectStep_450 = 823000
			,
			LevelEffectStep_451 = 823001
			,
			LevelEffectStep_452 = 823002
			,
			LevelEffectStep_453 = 823003
			,
			LevelEffectStep_454 = 823004
			,
			LevelEffectStep_455 = 823005
			,
			LevelEffectStep_456 = 823006
			,
			LevelEffectStep_457 = 823007
			,
			LevelEffectStep_458 = 823008
			,
			LevelEffectStep_459 = 823009
			,
			LevelEffectStep_460 = 823010
			,
			LevelEffectStep_461 = 823011
			,
			LevelEffectStep_462 = 823012
			,
			LevelEffectStep_463 = 823013
			,
			LevelEffectStep_464 = 823014
			,
			LevelEffectStep_465 = 823015
			,
			LevelEffectStep_466 = 823016
			,
			LevelEffectStep_467 = 823017
			,
			LevelEffectStep_468 = 823018
			,
			LevelEffectStep_469 = 823019
			,
			LevelEffectStep_470 = 823020
			,
			LevelEffectStep_471 = 823021
			,
			LevelEffectStep_472 = 823022
			,
			LevelEffectStep_473 = 823023
			,
			LevelEffectStep_474 = 823024
			,
			LevelEffectStep_475 = 823025
			,
			LevelEffectStep_476 = 823026
			,
			LevelEffectStep_477 = 823027
			,
			LevelEffectStep_478 = 823028
			,
			LevelEffectStep_479 = 823029
			,
			LevelEffectStep_480 = 823030
			,
			LevelEffectStep_481 = 823031
			,
			LevelEffectStep_482 = 823032
			,
			LevelEffectStep_483 = 823033
			,
			LevelEffectStep_484 = 823034
			,
			LevelEffectStep_485 = 823035
			,
			LevelEffectStep_486 = 823036
			,
			LevelEffectStep_487 = 823037
			,
			LevelEffectStep_488 = 823038
			,
			LevelEffectStep_489 = 823039
			,
			LevelEffectStep_490 = 823040
			,
			LevelEffectStep_491 = 823041
			,
			LevelEffectStep_492 = 823042
			,
			LevelEffectStep_493 = 823043
			,
			LevelEffectStep_494 = 823044
			,
			LevelEffectStep_495 = 823045
			,
			LevelEffectStep_496 = 823046
			,
			LevelEffectStep_497 = 823047
			,
			LevelEffectStep_498 = 823048
			,
			LevelEffectStep_499 = 823049
			,
			/// <summary>
			/// Step 500 = 823050. Members used as Dictionary or HashSet keys are told apart by
			/// these integers, since enum equality and hashing go by the underlying value. A cast
			/// integer equal to 823050 finds the same entry as LevelEffectStep_500. A cast unlisted
			/// integer is a key distinct from every member.
			/// </summary>
			LevelEffectStep_500 = 823050
			,
			LevelEffectStep_501 = 823051
			,
			LevelEffectStep_502 = 823052
			,
			LevelEffectStep_503 = 823053
			,
			LevelEffectStep_504 = 823054
			,
			LevelEffectStep_505 = 823055
			,
			LevelEffectStep_506 = 823056
			,
			LevelEffectStep_507 = 823057
			,
			LevelEffectStep_508 = 823058
			,
			LevelEffectStep_509 = 823059
			,
			LevelEffectStep_510 = 823060
			,
			LevelEffectStep_511 = 823061
			,
			LevelEffectStep_512 = 823062
			,
			LevelEffectStep_513 = 823063
			,
			LevelEffectStep_514 = 823064
			,
			LevelEffectStep_515 = 823065
			,
			LevelEffectStep_516 = 823066
			,
			LevelEffectStep_517 = 823067
			,
			LevelEffectStep_518 = 823068
			,
			LevelEffectStep_519 = 823069
			,
			LevelEffectStep_520 = 823070
			,
			LevelEffectStep_521 = 823071
			,
			LevelEffectStep_522 = 823072
			,
			LevelEffectStep_523 = 823073
			,
			LevelEffectStep_524 = 823074
			,
			LevelEffectStep_525 = 823075
			,
			LevelEffectStep_526 = 823076
			,
			LevelEffectStep_527 = 823077
			,
			LevelEffectStep_528 = 823078
			,
			LevelEffectStep_529 = 823079
			,
			LevelEffectStep_530 = 823080
			,
			LevelEffectStep_531 = 823081
			,
			LevelEffectStep_532 = 823082
			,
			LevelEffectStep_533 = 823083
			,
			LevelEffectStep_534 = 823084
			,
			LevelEffectStep_535 = 823085
			,
			LevelEffectStep_536 = 823086
			,
			LevelEffectStep_537 = 823087
			,
			LevelEffectStep_538 = 823088
			,
			LevelEffectStep_539 = 823089
			,
			LevelEffectStep_540 = 823090
			,
			LevelEffectStep_541 = 823091
			,
			LevelEffectStep_542 = 823092
			,
			LevelEffectStep_543 = 823093
			,
			LevelEffectStep_544 = 823094
			,
			LevelEffectStep_545 = 823095
			,
			LevelEffectStep_546 = 823096
			,
			LevelEffectStep_547 = 823097
			,
			LevelEffectStep_548 = 823098
			,
			LevelEffectStep_549 = 823099
			,
			/// <summary>
			/// Step 550 = 823100. Any line of this run can be checked against the offset: subtract
			/// the step from the value, and the result is 822550 for every member from step 61 to
			/// step 1600. For example, 823100 - 550 = 822550. The other runs check the same way
			/// with their own offsets.
			/// </summary>
			LevelEffectStep_550 = 823100
			,
			LevelEffectStep_551 = 823101
			,
			LevelEffectStep_552 = 823102
			,
			LevelEffectStep_553 = 823103
			,
			LevelEffectStep_554 = 823104
			,
			LevelEffectStep_555 = 823105
			,
			LevelEffectStep_556 = 823106
			,
			LevelEffectStep_557 = 823107
			,
			LevelEffectStep_558 = 823108
			,
			LevelEffectStep_559 = 823109
			,
			LevelEffectStep_560 = 823110
			,
			LevelEffectStep_561 = 823111
			,
			LevelEffectStep_562 = 823112
			,
			LevelEffectStep_563 = 823113
			,
			LevelEffectStep_564 = 823114
			,
			LevelEffectStep_565 = 823115
			,
			LevelEffectStep_566 = 823116
			,
			LevelEffectStep_567 = 823117
			,
			LevelEffectStep_568 = 823118
			,
			LevelEffectStep_569 = 823119
			,
			LevelEffectStep_570 = 823120
			,
			LevelEffectStep_571 = 823121
			,
			LevelEffectStep_572 = 823122
			,
			LevelEffectStep_573 = 823123
			,
			LevelEffectStep_574 = 823124
			,
			LevelEffectStep_575 = 823125
			,
			LevelEffectStep_576 = 823126
			,
			LevelEffectStep_577 = 823127
			,
			LevelEffectStep_578 = 823128
			,
			LevelEffectStep_579 = 823129
			,
			LevelEffectStep_580 = 823130
			,
			LevelEffectStep_581 = 823131
			,
			LevelEffectStep_582 = 823132
			,
			LevelEffectStep_583 = 823133
			,
			LevelEffectStep_584 = 823134
			,
			LevelEffectStep_585 = 823135
			,
			LevelEffectStep_586 = 823136
			,
			LevelEffectStep_587 = 823137
			,
			LevelEffectStep_588 = 823138
			,
			LevelEffectStep_589 = 823139
			,
			LevelEffectStep_590 = 823140
			,
			LevelEffectStep_591 = 823141
			,
			LevelEffectStep_592 = 823142
			,
			LevelEffectStep_593 = 823143
			,
			LevelEffectStep_594 = 823144
			,
			LevelEffectStep_595 = 823145
			,
			LevelEffectStep_596 = 823146
			,
			LevelEffectStep_597 = 823147
			,
			LevelEffectStep_598 = 823148
			,
			LevelEffectStep_599 = 823149
			,
			/// <summary>
			/// Step 600 = 823150, the 540th member of this run (600 - 61 + 1). The run's 1540
			/// members split evenly at its 770th member, step 830 (61 + 769), whose value is 830 +
			/// 822550 = 823380.
			/// </summary>
			LevelEffectStep_600 = 823150
			,
			LevelEffectStep_601 = 823151
			,
			LevelEffectStep_602 = 823152
			,
			LevelEffectStep_603 = 823153
			,
			LevelEffectStep_604 = 823154
			,
			LevelEffectStep_605 = 823155
			,
			LevelEffectStep_606 = 823156
			,
			LevelEffectStep_607 = 823157
			,
			LevelEffectStep_608 = 823158
			,
			LevelEffectStep_609 = 823159
			,
			LevelEffectStep_610 = 823160
			,
			LevelEffectStep_611 = 823161
			,
			LevelEffectStep_612 = 823162
			,
			LevelEffectStep_613 = 823163
			,
			LevelEffectStep_614 = 823164
			,
			LevelEffectStep_615 = 823165
			,
			LevelEffectStep_616 = 823166
			,
			LevelEffectStep_617 = 823167
			,
			LevelEffectStep_618 = 823168
			,
			LevelEffectStep_619 = 823169
			,
			LevelEffectStep_620 = 823170
			,
			LevelEffectStep_621 = 823171
			,
			LevelEffectStep_622 = 823172
			,
			LevelEffectStep_623 = 823173
			,
			LevelEffectStep_624 = 823174
			,
			LevelEffectStep_625 = 823175
			,
			LevelEffectStep_626 = 823176
			,
			LevelEffectStep_627 = 823177
			,
			LevelEffectStep_628 = 823178
			,
			LevelEffectStep_629 = 823179
			,
			LevelEffectStep_630 = 823180
			,
			LevelEffectStep_631 = 823181
			,
			LevelEffectStep_632 = 823182
			,
			LevelEffectStep_633 = 823183
			,
			LevelEffectStep_634 = 823184
			,
			LevelEffectStep_635 = 823185
			,
			LevelEffectStep_636 = 823186
			,
			LevelEffectStep_637 = 823187
			,
			LevelEffectStep_638 = 823188
			,
			LevelEffectStep_639 = 823189
			,
			LevelEffectStep_640 = 823190
			,
			LevelEffectStep_641 = 823191
			,
			LevelEffectStep_642 = 823192
			,
			LevelEffectStep_643 = 823193
			,
			LevelEffectStep_644 = 823194
			,
			LevelEffectStep_645 = 823195
			,
			LevelEffectStep_646 = 823196
			,
			LevelEffectStep_647 = 823197
			,
			LevelEffectStep_648 = 823198
			,
			LevelEffectStep_649 = 823199
			,
			LevelEffectStep_650 = 823200
			,
			LevelEffectStep_651 = 823201
			,
			LevelEffectStep_652 = 823202
			,
			LevelEffectStep_653 = 823203
			,
			LevelEffectStep_654 = 823204
			,
			LevelEffectStep_655 = 823205
			,
			LevelEffectStep_656 = 823206
			,
			LevelEffectStep_657 = 823207
			,
			LevelEffectStep_658 = 823208
			,
			LevelEffectStep_659 = 823209
			,
			LevelEffectStep_660 = 823210
			,
			LevelEffectStep_661 = 823211
			,
			LevelEffectStep_662 = 823212
			,
			LevelEffectStep_663 = 823213
			,
			LevelEffectStep_664 = 823214
			,
			LevelEffectStep_665 = 823215
			,
			LevelEffectStep_666 = 823216
			,
			LevelEffectStep_667 = 823217
			,
			LevelEffectStep_668 = 823218
			,
			LevelEffectStep_669 = 823219
			,
			LevelEffectStep_670 = 823220
			,
			LevelEffectStep_671 = 823221
			,
			LevelEffectStep_672 = 823222
			,
			LevelEffectStep_673 = 823223
			,
			LevelEffectStep_674 = 823224
			,
			LevelEffectStep_675 = 823225
			,
			LevelEffectStep_676 = 823226
			,
			LevelEffectStep_677 = 823227
			,
			LevelEffectStep_678 = 823228
			,
			LevelEffectStep_679 = 823229
			,
			LevelEffectStep_680 = 823230
			,
			LevelEffectStep_681 = 823231
			,
			LevelEffectStep_682 = 823232
			,
			LevelEffectStep_683 = 823233
			,
			LevelEffectStep_684 = 823234
			,
			LevelEffectStep_685 = 823235
			,
			LevelEffectStep_686 = 823236
			,
			LevelEffectStep_687 = 823237
			,
			LevelEffectStep_688 = 823238
			,
			LevelEffectStep_689 = 823239
			,
			LevelEffectStep_690 = 823240
			,
			LevelEffectStep_691 = 823241
			,
			LevelEffectStep_692 = 823242
			,
			LevelEffectStep_693 = 823243
			,
			LevelEffectStep_694 = 823244
			,
			LevelEffectStep_695 = 823245
			,
			LevelEffectStep_696 = 823246
			,
			LevelEffectStep_697 = 823247
			,
			LevelEffectStep_698 = 823248
			,
			LevelEffectStep_699 = 823249
			,
			/// <summary>
			/// Step 700 = 823250. Enum.GetNames and Enum.GetValues each report 1750 entries for
			/// this type, one name per value with no aliases. The array from one lines up index for
			/// index with the array from the other. Both put LevelEffectStep_700 at index 699.
			/// </summary>
			LevelEffectStep_700 = 823250
			,
			LevelEffectStep_701 = 823251
			,
			LevelEffectStep_702 = 823252
			,
			LevelEffectStep_703 = 823253
			,
			LevelEffectStep_704 = 823254
			,
			LevelEffectStep_705 = 823255
			,
			LevelEffectStep_706 = 823256
			,
			LevelEffectStep_707 = 823257
			,
			LevelEffectStep_708 = 823258
			,
			LevelEffectStep_709 = 823259
			,
			LevelEffectStep_710 = 823260
			,
			LevelEffectStep_711 = 823261
			,
			LevelEffectStep_712 = 823262
			,
			LevelEffectStep_713 = 823263
			,
			LevelEffectStep_714 = 823264
			,
			LevelEffectStep_715 = 823265
			,
			LevelEffectStep_716 = 823266
			,
			LevelEffectStep_717 = 823267
			,
			LevelEffectStep_718 = 823268
			,
			LevelEffectStep_719 = 823269
			,
			LevelEffectStep_720 = 823270
			,
			LevelEffectStep_721 = 823271
			,
			LevelEffectStep_722 = 823272
			,
			LevelEffectStep_723 = 823273
			,
			LevelEffectStep_724 = 823274
			,
			LevelEffectStep_725 = 823275
			,
			LevelEffectStep_726 = 823276
			,
			LevelEffectStep_727 = 823277
			,
			LevelEffectStep_728 = 823278
			,
			LevelEffectStep_729 = 823279
			,
			LevelEffectStep_730 = 823280
			,
			LevelEffectStep_731 = 823281
			,
			LevelEffectStep_732 = 823282
			,
			LevelEffectStep_733 = 823283
			,
			LevelEffectStep_734 = 823284
			,
			LevelEffectStep_735 = 823285
			,
			LevelEffectStep_736 = 823286
			,
			LevelEffectStep_737 = 823287
			,
			LevelEffectStep_738 = 823288
			,
			LevelEffectStep_739 = 823289
			,
			LevelEffectStep_740 = 823290
			,
			LevelEffectStep_741 = 823291
			,
			LevelEffectStep_742 = 823292
			,
			LevelEffectStep_743 = 823293
			,
			LevelEffectStep_744 = 823294
			,
			LevelEffectStep_745 = 823295
			,
			LevelEffectStep_746 = 823296
			,
			LevelEffectStep_747 = 823297
			,
			LevelEffectStep_748 = 823298
			,
			LevelEffectStep_749 = 823299
			,
			/// <summary>
			/// Step 750 = 823300. C# allows adding an int to an enum operand, and the result moves
			/// to the next step only inside a run. LevelEffectStep_750 + 1 is 823301, which is step
			/// 751. LevelEffectStep_1600 + 1 is 824151, a value no member holds, and
			/// LevelEffectStep_3 + 1 is 123070, also unlisted.
			/// </summary>
			LevelEffectStep_750 = 823300
			,
			LevelEffectStep_751 = 823301
			,
			LevelEffectStep_752 = 823302
			,
			LevelEffectStep_753 = 823303
			,
			LevelEffectStep_754 = 823304
			,
			LevelEffectStep_755 = 823305
			,
			LevelEffectStep_756 = 823306
			,
			LevelEffectStep_757 = 823307
			,
			LevelEffectStep_758 = 823308
			,
			LevelEffectStep_759 = 823309
			,
			LevelEffectStep_760 = 823310
			,
			LevelEffectStep_761 = 823311
			,
			LevelEffectStep_762 = 823312
			,
			LevelEffectStep_763 = 823313
			,
			LevelEffectStep_764 = 823314
			,
			LevelEffectStep_765 = 823315
			,
			LevelEffectStep_766 = 823316
			,
			LevelEffectStep_767 = 823317
			,
			LevelEffectStep_768 = 823318
			,
			LevelEffectStep_769 = 823319
			,
			LevelEffectStep_770 = 823320
			,
			LevelEffectStep_771 = 823321
			,
			LevelEffectStep_772 = 823322
			,
			LevelEffectStep_773 = 823323
			,
			LevelEffectStep_774 = 823324
			,
			LevelEffectStep_775 = 823325
			,
			LevelEffectStep_776 = 823326
			,
			LevelEffectStep_777 = 823327
			,
			LevelEffectStep_778 = 823328
			,
			LevelEffectStep_779 = 823329
			,
			LevelEffectStep_780 = 823330
			,
			LevelEffectStep_781 = 823331
			,
			LevelEffectStep_782 = 823332
			,
			LevelEffectStep_783 = 823333
			,
			LevelEffectStep_784 = 823334
			,
			LevelEffectStep_785 = 823335
			,
			LevelEffectStep_786 = 823336
			,
			LevelEffectStep_787 = 823337
			,
			LevelEffectStep_788 = 823338
			,
			LevelEffectStep_789 = 823339
			,
			LevelEffectStep_790 = 823340
			,
			LevelEffectStep_791 = 823341
			,
			LevelEffectStep_792 = 823342
			,
			LevelEffectStep_793 = 823343
			,
			LevelEffectStep_794 = 823344
			,
			LevelEffectStep_795 = 823345
			,
			LevelEffectStep_796 = 823346
			,
			LevelEffectStep_797 = 823347
			,
			LevelEffectStep_798 = 823348
			,
			LevelEffectStep_799 = 823349
			,
			/// <summary>
			/// Step 800 = 823350. ToString() on this member prints LevelEffectStep_800, while
			/// ToString("D") prints 823350. Text saved through the first form depends on the member
			/// names. Text saved through the second, like any int cast, depends on the values.
			/// </summary>
			LevelEffectStep_800 = 823350
			,
			LevelEffectStep_801 = 823351
			,
			LevelEffectStep_802 = 823352
			,
			LevelEffectStep_803 = 823353
			,
			LevelEffectStep_804 = 823354
			,
			LevelEffectStep_805 = 823355
			,
			LevelEffectStep_806 = 823356
			,
			LevelEffectStep_807 = 823357
			,
			LevelEffectStep_808 = 823358
			,
			LevelEffectStep_809 = 823359
			,
			LevelEffectStep_810 = 823360
			,
			LevelEffectStep_811 = 823361
			,
			LevelEffectStep_812 = 823362
			,
			LevelEffectStep_813 = 823363
			,
			LevelEffectStep_814 = 823364
			,
			LevelEffectStep_815 = 823365
			,
			LevelEffectStep_816 = 823366
			,
			LevelEffectStep_817 = 823367
			,
			LevelEffectStep_818 = 823368
			,
			LevelEffectStep_819 = 823369
			,
			LevelEffectStep_820 = 823370
			,
			LevelEffectStep_821 = 823371
			,
			LevelEffectStep_822 = 823372
			,
			LevelEffectStep_823 = 823373
			,
			LevelEffectStep_824 = 823374
			,
			LevelEffectStep_825 = 823375
			,
			LevelEffectStep_826 = 823376
			,
			LevelEffectStep_827 = 823377
			,
			LevelEffectStep_828 = 823378
			,
			LevelEffectStep_829 = 823379
			,
			LevelEffectStep_830 = 823380
			,
			LevelEffectStep_831 = 823381
			,
			LevelEffectStep_832 = 823382
			,
			LevelEffectStep_833 = 823383
			,
			LevelEffectStep_834 = 823384
			,
			LevelEffectStep_835 = 823385
			,
			LevelEffectStep_836 = 823386
			,
			LevelEffectStep_837 = 823387
			,
			LevelEffectStep_838 = 823388
			,
			LevelEffectStep_839 = 823389
			,
			LevelEffectStep_840 = 823390
			,
			LevelEffectStep_841 = 823391
			,
			LevelEffectStep_842 = 823392
			,
			LevelEffectStep_843 = 823393
			,
			LevelEffectStep_844 = 823394
			,
			LevelEffectStep_845 = 823395
			,
			LevelEffectStep_846 = 823396
			,
			LevelEffectStep_847 = 823397
			,
			LevelEffectStep_848 = 823398
			,
			LevelEffectStep_849 = 823399
			,
			/// <summary>
			/// Step 850 = 823400. Renaming a member changes what ToString returns and what
			/// Enum.Parse accepts, but leaves its integer alone. Editing a number leaves the name
			/// alone but changes every int cast. Parsing only fails for a name that is not in the
			/// list; a number parses whether it is listed or not.
			/// </summary>
			LevelEffectStep_850 = 823400
			,
			LevelEffectStep_851 = 823401
			,
			LevelEffectStep_852 = 823402
			,
			LevelEffectStep_853 = 823403
			,
			LevelEffectStep_854 = 823404
			,
			LevelEffectStep_855 = 823405
			,
			LevelEffectStep_856 = 823406
			,
			LevelEffectStep_857 = 823407
			,
			LevelEffectStep_858 = 823408
			,
			LevelEffectStep_859 = 823409
			,
			LevelEffectStep_860 = 823410
			,
			LevelEffectStep_861 = 823411
			,
			LevelEffectStep_862 = 823412
			,
			LevelEffectStep_863 = 823413
			,
			LevelEffectStep_864 = 823414
			,
			LevelEffectStep_865 = 823415
			,
			LevelEffectStep_866 = 823416
			,
			LevelEffectStep_867 = 823417
			,
			LevelEffectStep_868 = 823418
			,
			LevelEffectStep_869 = 823419
			,
			LevelEffectStep_870 = 823420
			,
			LevelEffectStep_871 = 823421
			,
			LevelEffectStep_872 = 823422
			,
			LevelEffectStep_873 = 823423
			,
			LevelEffectStep_874 = 823424
			,
			LevelEffectStep_875 = 823425
			,
			LevelEffectStep_876 = 823426
			,
			LevelEffectStep_877 = 823427
			,
			LevelEffectStep_878 = 823428
			,
			LevelEffectStep_879 = 823429
			,
			LevelEffectStep_880 = 823430
			,
			LevelEffectStep_881 = 823431
			,
			LevelEffectStep_882 = 823432
			,
			LevelEffectStep_883 = 823433
			,
			LevelEffectStep_884 = 823434
			,
			LevelEffectStep_885 = 823435
			,
			LevelEffectStep_886 = 823436
			,
			LevelEffectStep_887 = 823437
			,
			LevelEffectStep_888 = 823438
			,
			LevelEffectStep_889 = 823439
			,
			LevelEffectStep_890 = 823440
			,
			LevelEffectStep_891 = 823441
			,
			LevelEffectStep_892 = 823442
			,
			LevelEffectStep_893 = 823443
			,
			LevelEffectStep_894 = 823444
			,
			LevelEffectStep_895 = 823445
			,
			LevelEffectStep_896 = 823446
			,
			LevelEffectStep_897 = 823447
			,
			LevelEffectStep_898 = 823448
			,
			LevelEffectStep_899 = 823449
			,
			/// <summary>
			/// Step 900 = 823450. The array from Enum.GetValues is already in ascending order, so
			/// Array.BinarySearch on it finds a member's index, and so its step, from a value. For
			/// 823450 it returns index 899, step 900. For an unlisted value it returns a negative
			/// number instead.
			/// </summary>
			LevelEffectStep_900 = 823450
			,
			LevelEffectStep_901 = 823451
			,
			LevelEffectStep_902 = 823452
			,
			LevelEffectStep_903 = 823453
			,
			LevelEffectStep_904 = 823454
			,
			LevelEffectStep_905 = 823455
			,
			LevelEffectStep_906 = 823456
			,
			LevelEffectStep_907 = 823457
			,
			LevelEffectStep_908 = 823458
			,
			LevelEffectStep_909 = 823459
			,
			LevelEffectStep_910 = 823460
			,
			LevelEffectStep_911 = 823461
			,
			LevelEffectStep_912 = 823462
			,
			LevelEffectStep_913 = 823463
			,
			LevelEffectStep_914 = 823464
			,
			LevelEffectStep_915 = 823465
			,
			LevelEffectStep_916 = 823466
			,
			LevelEffectStep_917 = 823467
			,
			LevelEffectStep_918 = 823468
			,
			LevelEffectStep_919 = 823469
			,
			LevelEffectStep_920 = 823470
			,
			LevelEffectStep_921 = 823471
			,
			LevelEffectStep_922 = 823472
			,
			LevelEffectStep_923 = 823473
			,
			LevelEffectStep_924 = 823474
			,
			LevelEffectStep_925 = 823475
			,
			LevelEffectStep_926 = 823476
			,
			LevelEffectStep_927 = 823477
			,
			LevelEffectStep_928 = 823478
			,
			LevelEffectStep_929 = 823479
			,
			LevelEffectStep_930 = 823480
			,
			LevelEffectStep_931 = 823481
			,
			LevelEffectStep_932 = 823482
			,
			LevelEffectStep_933 = 823483
			,
			LevelEffectStep_934 = 823484
			,
			LevelEffectStep_935 = 823485
			,
			LevelEffectStep_936 = 823486
			,
			LevelEffectStep_937 = 823487
			,
			LevelEffectStep_938 = 823488
			,
			LevelEffectStep_939 = 823489
			,
			LevelEffectStep_940 = 823490
			,
			LevelEffectStep_941 = 823491
			,
			LevelEffectStep_942 = 823492
			,
			LevelEffectStep_943 = 823493
			,
			LevelEffectStep_944 = 823494
			,
			LevelEffectStep_945 = 823495
			,
			LevelEffectStep_946 = 823496
			,
			LevelEffectStep_947 = 823497
			,
			LevelEffectStep_948 = 823498
			,
			LevelEffectStep_949 = 823499
			,
			/// <summary>
			/// Step 950 = 823500, the 890th member of this run (950 - 61 + 1), with 650 members
			/// left before the run ends at step 1600. From here the run's values stay within 823500
			/// to 824150, 650 apart, one per step.
			/// </summary>
			LevelEffectStep_950 = 823500
			,
			LevelEffectStep_951 = 823501
			,
			LevelEffectStep_952 = 823502
			,
			LevelEffectStep_953 = 823503
			,
			LevelEffectStep_954 = 823504
			,
			LevelEffectStep_955 = 823505
			,
			LevelEffectStep_956 = 823506
			,
			LevelEffectStep_957 = 823507
			,
			LevelEffectStep_958 = 823508
			,
			LevelEffectStep_959 = 823509
			,
			LevelEffectStep_960 = 823510
			,
			LevelEffectStep_961 = 823511
			,
			LevelEffectStep_962 = 823512
			,
			LevelEffectStep_963 = 823513
			,
			LevelEffectStep_964 = 823514
			,
			LevelEffectStep_965 = 823515
			,
			LevelEffectStep_966 = 823516
			,
			LevelEffectStep_967 = 823517
			,
			LevelEffectStep_968 = 823518
			,
			LevelEffectStep_969 = 823519
			,
			LevelEffectStep_970 = 823520
			,
			LevelEffectStep_971 = 823521
			,
			LevelEffectStep_972 = 823522
			,
			LevelEffectStep_973 = 823523
			,
			LevelEffectStep_974 = 823524
			,
			LevelEffectStep_975 = 823525
			,
			LevelEffectStep_976 = 823526
			,
			LevelEffectStep_977 = 823527
			,
			LevelEffectStep_978 = 823528
			,
			LevelEffectStep_979 = 823529
			,
			LevelEffectStep_980 = 823530
			,
			LevelEffectStep_981 = 823531
			,
			LevelEffectStep_982 = 823532
			,
			LevelEffectStep_983 = 823533
			,
			LevelEffectStep_984 = 823534
			,
			LevelEffectStep_985 = 823535
			,
			LevelEffectStep_986 = 823536
			,
			LevelEffectStep_987 = 823537
			,
			LevelEffectStep_988 = 823538
			,
			LevelEffectStep_989 = 823539
			,
			LevelEffectStep_990 = 823540
			,
			LevelEffectStep_991 = 823541
			,
			LevelEffectStep_992 = 823542
			,
			LevelEffectStep_993 = 823543
			,
			LevelEffectStep_994 = 823544
			,
			LevelEffectStep_995 = 823545
			,
			LevelEffectStep_996 = 823546
			,
			LevelEffectStep_997 = 823547
			,
			LevelEffectStep_998 = 823548
			,
			LevelEffectStep_999 = 823549
			,
			/// <summary>
			/// Step 1000 = 823550. The first 1000 steps consist of runs one to three, 3 + 27 + 30 =
			/// 60 members, plus 940 members of this run (steps 61 to 1000). So this member is the
			/// 1000th declared, and Enum.GetValues places it at index 999.
			/// </summary>
			LevelEffectStep_1000 = 823550
			,
			LevelEffectStep_1001 = 823551
			,
			LevelEffectStep_1002 = 823552
			,
			LevelEffectStep_1003 = 823553
			,
			LevelEffectStep_1004 = 823554
			,
			LevelEffectStep_1005 = 823555
			,
			LevelEffectStep_1006 = 823556
			,
			LevelEffectStep_1007 = 823557
			,
			LevelEffectStep_1008 = 823558
			,
			LevelEffectStep_1009 = 823559
			,
			LevelEffectStep_1010 = 823560
			,
			LevelEffectStep_1011 = 823561
			,
			LevelEffectStep_1012 = 823562
			,
			LevelEffectStep_1013 = 823563
			,
			LevelEffectStep_1014 = 823564
			,
			LevelEffectStep_1015 = 823565
			,
			LevelEffectStep_1016 = 823566
			,
			LevelEffectStep_1017 = 823567
			,
			LevelEffectStep_1018 = 823568
			,
			LevelEffectStep_1019 = 823569
			,
			LevelEffectStep_1020 = 823570
			,
			LevelEffectStep_1021 = 823571
			,
			LevelEffectStep_1022 = 823572
			,
			LevelEffectStep_1023 = 823573
			,
			LevelEffectStep_1024 = 823574
			,
			LevelEffectStep_1025 = 823575
			,
			LevelEffectStep_1026 = 823576
			,
			LevelEffectStep_1027 = 823577
			,
			LevelEffectStep_1028 = 823578
			,
			LevelEffectStep_1029 = 823579
			,
			LevelEffectStep_1030 = 823580
			,
			LevelEffectStep_1031 = 823581
			,
			LevelEffectStep_1032 = 823582
			,
			LevelEffectStep_1033 = 823583
			,
			LevelEffectStep_1034 = 823584
			,
			LevelEffectStep_1035 = 823585
			,
			LevelEffectStep_1036 = 823586
			,
			LevelEffectStep_1037 = 823587
			,
			LevelEffectStep_1038 = 823588
			,
			LevelEffectStep_1039 = 823589
			,
			LevelEffectStep_1040 = 823590
			,
			LevelEffectStep_1041 = 823591
			,
			LevelEffectStep_1042 = 823592
			,
			LevelEffectStep_1043 = 823593
			,
			LevelEffectStep_1044 = 823594
			,
			LevelEffectStep_1045 = 823595
			,
			LevelEffectStep_1046 = 823596
			,
			LevelEffectStep_1047 = 823597
			,
			LevelEffectStep_1048 = 823598
			,
			LevelEffectStep_1049 = 823599
			,
			LevelEffectStep_1050 = 823600
			,
			LevelEffectStep_1051 = 823601
			,
			LevelEffectStep_1052 = 823602
			,
			LevelEffectStep_1053 = 823603
			,
			LevelEffectStep_1054 = 823604
			,
			LevelEffectStep_1055 = 823605
			,
			LevelEffectStep_1056 = 823606
			,
			LevelEffectStep_1057 = 823607
			,
			LevelEffectStep_1058 = 823608
			,
			LevelEffectStep_1059 = 823609
			,
			LevelEffectStep_1060 = 823610
			,
			LevelEffectStep_1061 = 823611
			,
			LevelEffectStep_1062 = 823612
			,
			LevelEffectStep_1063 = 823613
			,
			LevelEffectStep_1064 = 823614
			,
			LevelEffectStep_1065 = 823615
			,
			LevelEffectStep_1066 = 823616
			,
			LevelEffectStep_1067 = 823617
			,
			LevelEffectStep_1068 = 823618
			,
			LevelEffectStep_1069 = 823619
			,
			LevelEffectStep_1070 = 823620
			,
			LevelEffectStep_1071 = 823621
			,
			LevelEffectStep_1072 = 823622
			,
			LevelEffectStep_1073 = 823623
			,
			LevelEffectStep_1074 = 823624
			,
			LevelEffectStep_1075 = 823625
			,
			LevelEffectStep_1076 = 823626
			,
			LevelEffectStep_1077 = 823627
			,
			LevelEffectStep_1078 = 823628
			,
			LevelEffectStep_1079 = 823629
			,
			LevelEffectStep_1080 = 823630
			,
			LevelEffectStep_1081 = 823631
			,
			LevelEffectStep_1082 = 823632
			,
			LevelEffectStep_1083 = 823633
			,
			LevelEffectStep_1084 = 823634
			,
			LevelEffectStep_1085 = 823635
			,
			LevelEffectStep_1086 = 823636
			,
			LevelEffectStep_1087 = 823637
			,
			LevelEffectStep_1088 = 823638
			,
			LevelEffectStep_1089 = 823639
			,
			LevelEffectStep_1090 = 823640
			,
			LevelEffectStep_1091 = 823641
			,
			LevelEffectStep_1092 = 823642
			,
			LevelEffectStep_1093 = 823643
			,
			LevelEffectStep_1094 = 823644
			,
			LevelEffectStep_1095 = 823645
			,
			LevelEffectStep_1096 = 823646
			,
			LevelEffectStep_1097 = 823647
			,
			LevelEffectStep_1098 = 823648
			,
			LevelEffectStep_1099 = 823649
			,
			/// <summary>
			/// Step 1100 = 823650. To get a value from any step, pick the offset by range: steps
			/// 1-3 add 123066, steps 4-30 add 124988, steps 31-60 add 755960, steps 61-1600 add
			/// 822550, and steps 1601-1750 add 884246. For step 1100 the fourth range applies: 1100
			/// + 822550 = 823650.
			/// </summary>
			LevelEffectStep_1100 = 823650
			,
			LevelEffectStep_1101 = 823651
			,
			LevelEffectStep_1102 = 823652
			,
			LevelEffectStep_1103 = 823653
			,
			LevelEffectStep_1104 = 823654
			,
			LevelEffectStep_1105 = 823655
			,
			LevelEffectStep_1106 = 823656
			,
			LevelEffectStep_1107 = 823657
			,
			LevelEffectStep_1108 = 823658
			,
			LevelEffectStep_1109 = 823659
			,
			LevelEffectStep_1110 = 823660
			,
			LevelEffectStep_1111 = 823661
			,
			LevelEffectStep_1112 = 823662
			,
			LevelEffectStep_1113 = 823663
			,
			LevelEffectStep_1114 = 823664
			,
			LevelEffectStep_1115 = 823665
			,
			LevelEffectStep_1116 = 823666
			,
			LevelEffectStep_1117 = 823667
			,
			LevelEffectStep_1118 = 823668
			,
			LevelEffectStep_1119 = 823669
			,
			LevelEffectStep_1120 = 823670
			,
			LevelEffectStep_1121 = 823671
			,
			LevelEffectStep_1122 = 823672
			,
			LevelEffectStep_1123 = 823673
			,
			LevelEffectStep_1124 = 823674
			,
			LevelEffectStep_1125 = 823675
			,
			LevelEffectStep_1126 = 823676
			,
			LevelEffectStep_1127 = 823677
			,
			LevelEffectStep_1128 = 823678
			,
			LevelEffectStep_1129 = 823679
			,
			LevelEffectStep_1130 = 823680
			,
			LevelEffectStep_1131 = 823681
			,
			LevelEffectStep_1132 = 823682
			,
			LevelEffectStep_1133 = 823683
			,
			LevelEffectStep_1134 = 823684
			,
			LevelEffectStep_1135 = 823685
			,
			LevelEffectStep_1136 = 823686
			,
			LevelEffectStep_1137 = 823687
			,
			LevelEffectStep_1138 = 823688
			,
			LevelEffectStep_1139 = 823689
			,
			LevelEffectStep_1140 = 823690
			,
			LevelEffectStep_1141 = 823691
			,
			LevelEffectStep_1142 = 823692
			,
			LevelEffectStep_1143 = 823693
			,
			LevelEffectStep_1144 = 823694
			,
			LevelEffectStep_1145 = 823695
			,
			LevelEffectStep_1146 = 823696
			,
			LevelEffectStep_1147 = 823697
			,
			LevelEffectStep_1148 = 823698
			,
			LevelEffectStep_1149 = 823699
			,
			LevelEffectStep_1150 = 823700
			,
			LevelEffectStep_1151 = 823701
			,
			LevelEffectStep_1152 = 823702
			,
			LevelEffectStep_1153 = 823703
			,
			LevelEffectStep_1154 = 823704
			,
			LevelEffectStep_1155 = 823705
			,
			LevelEffectStep_1156 = 823706
			,
			LevelEffectStep_1157 = 823707
			,
			LevelEffectStep_1158 = 823708
			,
			LevelEffectStep_1159 = 823709
			,
			LevelEffectStep_1160 = 823710
			,
			LevelEffectStep_1161 = 823711
			,
			LevelEffectStep_1162 = 823712
			,
			LevelEffectStep_1163 = 823713
			,
			LevelEffectStep_1164 = 823714
			,
			LevelEffectStep_1165 = 823715
			,
			LevelEffectStep_1166 = 823716
			,
			LevelEffectStep_1167 = 823717
			,
			LevelEffectStep_1168 = 823718
			,
			LevelEffectStep_1169 = 823719
			,
			LevelEffectStep_1170 = 823720
			,
			LevelEffectStep_1171 = 823721
			,
			LevelEffectStep_1172 = 823722
			,
			LevelEffectStep_1173 = 823723
			,
			LevelEffectStep_1174 = 823724
			,
			LevelEffectStep_1175 = 823725
			,
			LevelEffectStep_1176 = 823726
			,
			LevelEffectStep_1177 = 823727
			,
			LevelEffectStep_1178 = 823728
			,
			LevelEffectStep_1179 = 823729
			,
			LevelEffectStep_1180 = 823730
			,
			LevelEffectStep_1181 = 823731
			,
			LevelEffectStep_1182 = 823732
			,
			LevelEffectStep_1183 = 823733
			,
			LevelEffectStep_1184 = 823734
			,
			LevelEffectStep_1185 = 823735
			,
			LevelEffectStep_1186 = 823736
			,
			LevelEffectStep_1187 = 823737
			,
			LevelEffectStep_1188 = 823738
			,
			LevelEffectStep_1189 = 823739
			,
			LevelEffectStep_1190 = 823740
			,
			LevelEffectStep_1191 = 823741
			,
			LevelEffectStep_1192 = 823742
			,
			LevelEffectStep_1193 = 823743
			,
			LevelEffectStep_1194 = 823744
			,
			LevelEffectStep_1195 = 823745
			,
			LevelEffectStep_1196 = 823746
			,
			LevelEffectStep_1197 = 823747
			,
			LevelEffectStep_1198 = 823748
			,
			LevelEffectStep_1199 = 823749
			,
			/// <summary>
			/// Step 1200 = 823750. The reverse mapping picks the range by value. 123067-123069
			/// subtracts 123066, 124992-125018 subtracts 124988, 755991-756020 subtracts 755960,
			/// 822611-824150 subtracts 822550, and 885847-885996 subtracts 884246. Here 823750 -
			/// 822550 = 1200. Any other integer has no step.
			/// </summary>
			LevelEffectStep_1200 = 823750
			,
			LevelEffectStep_1201 = 823751
			,
			LevelEffectStep_1202 = 823752
			,
			LevelEffectStep_1203 = 823753
			,
			LevelEffectStep_1204 = 823754
			,
			LevelEffectStep_1205 = 823755
			,
			LevelEffectStep_1206 = 823756
			,
			LevelEffectStep_1207 = 823757
			,
			LevelEffectStep_1208 = 823758
			,
			LevelEffectStep_1209 = 823759
			,
			LevelEffectStep_1210 = 823760
			,
			LevelEffectStep_1211 = 823761
			,
			LevelEffectStep_1212 = 823762
			,
			LevelEffectStep_1213 = 823763
			,
			LevelEffectStep_1214 = 823764
			,
			LevelEffectStep_1215 = 823765
			,
			LevelEffectStep_1216 = 823766
			,
			LevelEffectStep_1217 = 823767
			,
			LevelEffectStep_1218 = 823768
			,
			LevelEffectStep_1219 = 823769
			,
			LevelEffectStep_1220 = 823770
			,
			LevelEffectStep_1221 = 823771
			,
			LevelEffectStep_1222 = 823772
			,
			LevelEffectStep_1223 = 823773
			,
			LevelEffectStep_1224 = 823774
			,
			LevelEffectStep_1225 = 823775
			,
			LevelEffectStep_1226 = 823776
			,
			LevelEffectStep_1227 = 823777
			,
			LevelEffectStep_1228 = 823778
			,
			LevelEffectStep_1229 = 823779
			,
			LevelEffectStep_1230 = 823780
			,
			LevelEffectStep_1231 = 823781
			,
			LevelEffectStep_1232 = 823782
			,
			LevelEffectStep_1233 = 823783
			,
			LevelEffectStep_1234 = 823784
			,
			LevelEffectStep_1235 = 823785
			,
			LevelEffectStep_1236 = 823786
			,
			LevelEffectStep_1237 = 823787
			,
			LevelEffectStep_1238 = 823788
			,
			LevelEffectStep_1239 = 823789
			,
			LevelEffectStep_1240 = 823790
			,
			LevelEffectStep_1241 = 823791
			,
			LevelEffectStep_1242 = 823792
			,
			LevelEffectStep_1243 = 823793
			,
			LevelEffectStep_1244 = 823794
			,
			LevelEffectStep_1245 = 823795
			,
			LevelEffectStep_1246 = 823796
			,
			LevelEffectStep_1247 = 823797
			,
			LevelEffectStep_1248 = 823798
			,
			LevelEffectStep_1249 = 823799
			,
			LevelEffectStep_1250 = 823800
			,
			LevelEffectStep_1251 = 823801
			,
			LevelEffectStep_1252 = 823802
			,
			LevelEffectStep_1253 = 823803
			,
			LevelEffectStep_1254 = 823804
			,
			LevelEffectStep_1255 = 823805
			,
			LevelEffectStep_1256 = 823806
			,
			LevelEffectStep_1257 = 823807
			,
			LevelEffectStep_1258 = 823808
			,
			LevelEffectStep_1259 = 823809
			,
			LevelEffectStep_1260 = 823810
			,
			LevelEffectStep_1261 = 823811
			,
			LevelEffectStep_1262 = 823812
			,
			LevelEffectStep_1263 = 823813
			,
			LevelEffectStep_1264 = 823814
			,
			LevelEffectStep_1265 = 823815
			,
			LevelEffectStep_1266 = 823816
			,
			LevelEffectStep_1267 = 823817
			,
			LevelEffectStep_1268 = 823818
			,
			LevelEffectStep_1269 = 823819
			,
			LevelEffectStep_1270 = 823820
			,
			LevelEffectStep_1271 = 823821
			,
			LevelEffectStep_1272 = 823822
			,
			LevelEffectStep_1273 = 823823
			,
			LevelEffectStep_1274 = 823824
			,
			LevelEffectStep_1275 = 823825
			,
			LevelEffectStep_1276 = 823826
			,
			LevelEffectStep_1277 = 823827
			,
			LevelEffectStep_1278 = 823828
			,
			LevelEffectStep_1279 = 823829
			,
			LevelEffectStep_1280 = 823830
			,
			LevelEffectStep_1281 = 823831
			,
			LevelEffectStep_1282 = 823832
			,
			LevelEffectStep_1283 = 823833
			,
			LevelEffectStep_1284 = 823834
			,
			LevelEffectStep_1285 = 823835
			,
			LevelEffectStep_1286 = 823836
			,
			LevelEffectStep_1287 = 823837
			,
			LevelEffectStep_1288 = 823838
			,
			LevelEffectStep_1289 = 823839
			,
			LevelEffectStep_1290 = 823840
			,
			LevelEffectStep_1291 = 823841
			,
			LevelEffectStep_1292 = 823842
			,
			LevelEffectStep_1293 = 823843
			,
			LevelEffectStep_1294 = 823844
			,
			LevelEffectStep_1295 = 823845
			,
			LevelEffectStep_1296 = 823846
			,
			LevelEffectStep_1297 = 823847
			,
			LevelEffectStep_1298 = 823848
			,
			LevelEffectStep_1299 = 823849
			,
			/// <summary>
			/// Step 1300 = 823850. Values here exceed 32767 and 65535, so giving the enum short or
			/// ushort as its underlying type would stop it compiling: the compiler rejects
			/// constants outside the declared range. long or uint would accept every value in the
			/// list.
			/// </summary>
			LevelEffectStep_1300 = 823850
			,
			LevelEffectStep_1301 = 823851
			,
			LevelEffectStep_1302 = 823852
			,
			LevelEffectStep_1303 = 823853
			,
			LevelEffectStep_1304 = 823854
			,
			LevelEffectStep_1305 = 823855
			,
			LevelEffectStep_1306 = 823856
			,
			LevelEffectStep_1307 = 823857
			,
			LevelEffectStep_1308 = 823858
			,
			LevelEffectStep_1309 = 823859
			,
			LevelEffectStep_1310 = 823860
			,
			LevelEffectStep_1311 = 823861
			,
			LevelEffectStep_1312 = 823862
			,
			LevelEffectStep_1313 = 823863
			,
			LevelEffectStep_1314 = 823864
			,
			LevelEffectStep_1315 = 823865
			,
			LevelEffectStep_1316 = 823866
			,
			LevelEffectStep_1317 = 823867
			,
			LevelEffectStep_1318 = 823868
			,
			LevelEffectStep_1319 = 823869
			,
			LevelEffectStep_1320 = 823870
			,
			LevelEffectStep_1321 = 823871
			,
			LevelEffectStep_1322 = 823872
			,
			LevelEffectStep_1323 = 823873
			,
			LevelEffectStep_1324 = 823874
			,
			LevelEffectStep_1325 = 823875
			,
			LevelEffectStep_1326 = 823876
			,
			LevelEffectStep_1327 = 823877
			,
			LevelEffectStep_1328 = 823878
			,
			LevelEffectStep_1329 = 823879
			,
			LevelEffectStep_1330 = 823880
			,
			LevelEffectStep_1331 = 823881
			,
			LevelEffectStep_1332 = 823882
			,
			LevelEffectStep_1333 = 823883
			,
			LevelEffectStep_1334 = 823884
			,
			LevelEffectStep_1335 = 823885
			,
			LevelEffectStep_1336 = 823886
			,
			LevelEffectStep_1337 = 823887
			,
			LevelEffectStep_1338 = 823888
			,
			LevelEffectStep_1339 = 823889
			,
			LevelEffectStep_1340 = 823890
			,
			LevelEffectStep_1341 = 823891
			,
			LevelEffectStep_1342 = 823892
			,
			LevelEffectStep_1343 = 823893
			,
			LevelEffectStep_1344 = 823894
			,
			LevelEffectStep_1345 = 823895
			,
			LevelEffectStep_1346 = 823896
			,
			LevelEffectStep_1347 = 823897
			,
			LevelEffectStep_1348 = 823898
			,
			LevelEffectStep_1349 = 823899
			,
			LevelEffectStep_1350 = 823900
			,
			LevelEffectStep_1351 = 823901
			,
			LevelEffectStep_1352 = 823902
			,
			LevelEffectStep_1353 = 823903
			,
			LevelEffectStep_1354 = 823904
			,
			LevelEffectStep_1355 = 823905
			,
			LevelEffectStep_1356 = 823906
			,
			LevelEffectStep_1357 = 823907
			,
			LevelEffectStep_1358 = 823908
			,
			LevelEffectStep_1359 = 823909
			,
			LevelEffectStep_1360 = 823910
			,
			LevelEffectStep_1361 = 823911
			,
			LevelEffectStep_1362 = 823912
			,
			LevelEffectStep_1363 = 823913
			,
			LevelEffectStep_1364 = 823914
			,
			LevelEffectStep_1365 = 823915
			,
			LevelEffectStep_1366 = 823916
			,
			LevelEffectStep_1367 = 823917
			,
			LevelEffectStep_1368 = 823918
			,
			LevelEffectStep_1369 = 823919
			,
			LevelEffectStep_1370 = 823920
			,
			LevelEffectStep_1371 = 823921
			,
			LevelEffectStep_1372 = 823922
			,
			LevelEffectStep_1373 = 823923
			,
			LevelEffectStep_1374 = 823924
			,
			LevelEffectStep_1375 = 823925
			,
			LevelEffectStep_1376 = 823926
			,
			LevelEffectStep_1377 = 823927
			,
			LevelEffectStep_1378 = 823928
			,
			LevelEffectStep_1379 = 823929
			,
			LevelEffectStep_1380 = 823930
			,
			LevelEffectStep_1381 = 823931
			,
			LevelEffectStep_1382 = 823932
			,
			LevelEffectStep_1383 = 823933
			,
			LevelEffectStep_1384 = 823934
			,
			LevelEffectStep_1385 = 823935
			,
			LevelEffectStep_1386 = 823936
			,
			LevelEffectStep_1387 = 823937
			,
			LevelEffectStep_1388 = 823938
			,
			LevelEffectStep_1389 = 823939
			,
			LevelEffectStep_1390 = 823940
			,
			LevelEffectStep_1391 = 823941
			,
			LevelEffectStep_1392 = 823942
			,
			LevelEffectStep_1393 = 823943
			,
			LevelEffectStep_1394 = 823944
			,
			LevelEffectStep_1395 = 823945
			,
			LevelEffectStep_1396 = 823946
			,
			LevelEffectStep_1397 = 823947
			,
			LevelEffectStep_1398 = 823948
			,
			LevelEffectStep_1399 = 823949
			,
			/// <summary>
			/// Step 1400 = 823950, the 1340th member of this run (1400 - 61 + 1), with 200 members
			/// remaining up to step 1600. Its last two digits are 50 because 1400 ends in 00,
			/// matching the (step + 50) mod 100 rule for this run.
			/// </summary>
			LevelEffectStep_1400 = 823950
			,
			LevelEffectStep_1401 = 823951
			,
			LevelEffectStep_1402 = 823952
			,
			LevelEffectStep_1403 = 823953
			,
			LevelEffectStep_1404 = 823954
			,
			LevelEffectStep_1405 = 823955
			,
			LevelEffectStep_1406 = 823956
			,
			LevelEffectStep_1407 = 823957
			,
			LevelEffectStep_1408 = 823958
			,
			LevelEffectStep_1409 = 823959
			,
			LevelEffectStep_1410 = 823960
			,
			LevelEffectStep_1411 = 823961
			,
			LevelEffectStep_1412 = 823962
			,
			LevelEffectStep_1413 = 823963
			,
			LevelEffectStep_1414 = 823964
			,
			LevelEffectStep_1415 = 823965
			,
			LevelEffectStep_1416 = 823966
			,
			LevelEffectStep_1417 = 823967
			,
			LevelEffectStep_1418 = 823968
			,
			LevelEffectStep_1419 = 823969
			,
			LevelEffectStep_1420 = 823970
			,
			LevelEffectStep_1421 = 823971
			,
			LevelEffectStep_1422 = 823972
			,
			LevelEffectStep_1423 = 823973
			,
			LevelEffectStep_1424 = 823974
			,
			LevelEffectStep_1425 = 823975
			,
			LevelEffectStep_1426 = 823976
			,
			LevelEffectStep_1427 = 823977
			,
			LevelEffectStep_1428 = 823978
			,
			LevelEffectStep_1429 = 823979
			,
			LevelEffectStep_1430 = 823980
			,
			LevelEffectStep_1431 = 823981
			,
			LevelEffectStep_1432 = 823982
			,
			LevelEffectStep_1433 = 823983
			,
			LevelEffectStep_1434 = 823984
			,
			LevelEffectStep_1435 = 823985
			,
			LevelEffectStep_1436 = 823986
			,
			LevelEffectStep_1437 = 823987
			,
			LevelEffectStep_1438 = 823988
			,
			LevelEffectStep_1439 = 823989
			,
			LevelEffectStep_1440 = 823990
			,
			LevelEffectStep_1441 = 823991
			,
			LevelEffectStep_1442 = 823992
			,
			LevelEffectStep_1443 = 823993
			,
			LevelEffectStep_1444 = 823994
			,
			LevelEffectStep_1445 = 823995
			,
			LevelEffectStep_1446 = 823996
			,
			LevelEffectStep_1447 = 823997
			,
			LevelEffectStep_1448 = 823998
			,
			LevelEffectStep_1449 = 823999
			,
			/// <summary>
			/// Step 1450 reaches exactly 824000 (1450 + 822550), and step 1449 is 823999. As at
			/// step 450, the value passes into a new thousand within the same run with no gap. Only
			/// the jump after step 1600 ends this run.
			/// </summary>
			LevelEffectStep_1450 = 824000
			,
			LevelEffectStep_1451 = 824001
			,
			LevelEffectStep_1452 = 824002
			,
			LevelEffectStep_1453 = 824003
			,
			LevelEffectStep_1454 = 824004
			,
			LevelEffectStep_1455 = 824005
			,
			LevelEffectStep_1456 = 824006
			,
			LevelEffectStep_1457 = 824007
			,
			LevelEffectStep_1458 = 824008
			,
			LevelEffectStep_1459 = 824009
			,
			LevelEffectStep_1460 = 824010
			,
			LevelEffectStep_1461 = 824011
			,
			LevelEffectStep_1462 = 824012
			,
			LevelEffectStep_1463 = 824013
			,
			LevelEffectStep_1464 = 824014
			,
			LevelEffectStep_1465 = 824015
			,
			LevelEffectStep_1466 = 824016
			,
			LevelEffectStep_1467 = 824017
			,
			LevelEffectStep_1468 = 824018
			,
			LevelEffectStep_1469 = 824019
			,
			LevelEffectStep_1470 = 824020
			,
			LevelEffectStep_1471 = 824021
			,
			LevelEffectStep_1472 = 824022
			,
			LevelEffectStep_1473 = 824023
			,
			LevelEffectStep_1474 = 824024
			,
			LevelEffectStep_1475 = 824025
			,
			LevelEffectStep_1476 = 824026
			,
			LevelEffectStep_1477 = 824027
			,
			LevelEffectStep_1478 = 824028
			,
			LevelEffectStep_1479 = 824029
			,
			LevelEffectStep_1480 = 824030
			,
			LevelEffectStep_1481 = 824031
			,
			LevelEffectStep_1482 = 824032
			,
			LevelEffectStep_1483 = 824033
			,
			LevelEffectStep_1484 = 824034
			,
			LevelEffectStep_1485 = 824035
			,
			LevelEffectStep_1486 = 824036
			,
			LevelEffectStep_1487 = 824037
			,
			LevelEffectStep_1488 = 824038
			,
			LevelEffectStep_1489 = 824039
			,
			LevelEffectStep_1490 = 824040
			,
			LevelEffectStep_1491 = 824041
			,
			LevelEffectStep_1492 = 824042
			,
			LevelEffectStep_1493 = 824043
			,
			LevelEffectStep_1494 = 824044
			,
			LevelEffectStep_1495 = 824045
			,
			LevelEffectStep_1496 = 824046
			,
			LevelEffectStep_1497 = 824047
			,
			LevelEffectStep_1498 = 824048
			,
			LevelEffectStep_1499 = 824049
			,
			/// <summary>
			/// Step 1500 = 824050. Every member from step 1401 to 1500 lies between 823951 and
			/// 824050, one value per step. So 100 consecutive steps span exactly 100 consecutive
			/// integers here, as in every stretch of a single run.
			/// </summary>
			LevelEffectStep_1500 = 824050
			,
			LevelEffectStep_1501 = 824051
			,
			LevelEffectStep_1502 = 824052
			,
			LevelEffectStep_1503 = 824053
			,
			LevelEffectStep_1504 = 824054
			,
			LevelEffectStep_1505 = 824055
			,
			LevelEffectStep_1506 = 824056
			,
			LevelEffectStep_1507 = 824057
			,
			LevelEffectStep_1508 = 824058
			,
			LevelEffectStep_1509 = 824059
			,
			LevelEffectStep_1510 = 824060
			,
			LevelEffectStep_1511 = 824061
			,
			LevelEffectStep_1512 = 824062
			,
			LevelEffectStep_1513 = 824063
			,
			LevelEffectStep_1514 = 824064
			,
			LevelEffectStep_1515 = 824065
			,
			LevelEffectStep_1516 = 824066
			,
			LevelEffectStep_1517 = 824067
			,
			LevelEffectStep_1518 = 824068
			,
			LevelEffectStep_1519 = 824069
			,
			LevelEffectStep_1520 = 824070
			,
			LevelEffectStep_1521 = 824071
			,
			LevelEffectStep_1522 = 824072
			,
			LevelEffectStep_1523 = 824073
			,
			LevelEffectStep_1524 = 824074
			,
			LevelEffectStep_1525 = 824075
			,
			LevelEffectStep_1526 = 824076
			,
			LevelEffectStep_1527 = 824077
			,
			LevelEffectStep_1528 = 824078
			,
			LevelEffectStep_1529 = 824079
			,
			LevelEffectStep_1530 = 824080
			,
			LevelEffectStep_1531 = 824081
			,
			LevelEffectStep_1532 = 824082
			,
			LevelEffectStep_1533 = 824083
			,
			LevelEffectStep_1534 = 824084
			,
			LevelEffectStep_1535 = 824085
			,
			LevelEffectStep_1536 = 824086
			,
			LevelEffectStep_1537 = 824087
			,
			LevelEffectStep_1538 = 824088
			,
			LevelEffectStep_1539 = 824089
			,
			LevelEffectStep_1540 = 824090
			,
			LevelEffectStep_1541 = 824091
			,
			LevelEffectStep_1542 = 824092
			,
			LevelEffectStep_1543 = 824093
			,
			LevelEffectStep_1544 = 824094
			,
			LevelEffectStep_1545 = 824095
			,
			LevelEffectStep_1546 = 824096
			,
			LevelEffectStep_1547 = 824097
			,
			LevelEffectStep_1548 = 824098
			,
			LevelEffectStep_1549 = 824099
			,
			/// <summary>
			/// Step 1550 = 824100, with 50 members left in this run. The run's final value follows
			/// from the offset: 1600 + 822550 = 824150.
			/// </summary>
			LevelEffectStep_1550 = 824100
			,
			LevelEffectStep_1551 = 824101
			,
			LevelEffectStep_1552 = 824102
			,
			LevelEffectStep_1553 = 824103
			,
			LevelEffectStep_1554 = 824104
			,
			LevelEffectStep_1555 = 824105
			,
			LevelEffectStep_1556 = 824106
			,
			LevelEffectStep_1557 = 824107
			,
			LevelEffectStep_1558 = 824108
			,
			LevelEffectStep_1559 = 824109
			,
			LevelEffectStep_1560 = 824110
			,
			LevelEffectStep_1561 = 824111
			,
			LevelEffectStep_1562 = 824112
			,
			LevelEffectStep_1563 = 824113
			,
			LevelEffectStep_1564 = 824114
			,
			LevelEffectStep_1565 = 824115
			,
			LevelEffectStep_1566 = 824116
			,
			LevelEffectStep_1567 = 824117
			,
			LevelEffectStep_1568 = 824118
			,
			LevelEffectStep_1569 = 824119
			,
			LevelEffectStep_1570 = 824120
			,
			LevelEffectStep_1571 = 824121
			,
			LevelEffectStep_1572 = 824122
			,
			LevelEffectStep_1573 = 824123
			,
			LevelEffectStep_1574 = 824124
			,
			LevelEffectStep_1575 = 824125
			,
			LevelEffectStep_1576 = 824126
			,
			LevelEffectStep_1577 = 824127
			,
			LevelEffectStep_1578 = 824128
			,
			LevelEffectStep_1579 = 824129
			,
			LevelEffectStep_1580 = 824130
			,
			LevelEffectStep_1581 = 824131
			,
			LevelEffectStep_1582 = 824132
			,
			LevelEffectStep_1583 = 824133
			,
			LevelEffectStep_1584 = 824134
			,
			LevelEffectStep_1585 = 824135
			,
			LevelEffectStep_1586 = 824136
			,
			LevelEffectStep_1587 = 824137
			,
			LevelEffectStep_1588 = 824138
			,
			LevelEffectStep_1589 = 824139
			,
			LevelEffectStep_1590 = 824140
			,
			LevelEffectStep_1591 = 824141
			,
			LevelEffectStep_1592 = 824142
			,
			LevelEffectStep_1593 = 824143
			,
			LevelEffectStep_1594 = 824144
			,
			LevelEffectStep_1595 = 824145
			,
			LevelEffectStep_1596 = 824146
			,
			LevelEffectStep_1597 = 824147
			,
			LevelEffectStep_1598 = 824148
			,
			LevelEffectStep_1599 = 824149
			,
			/// <summary>
			/// Step 1600 closes the fourth run at 824150. The next value, 885847, is 61697 higher,
			/// so the 61696 integers 824151 to 885846 name no step. Enum.IsDefined returns false
			/// for each of them.
			/// </summary>
			LevelEffectStep_1600 = 824150
			,
			/// <summary>
			/// Fifth and last run: steps 1601 to 1750, 150 members from 885847 to 885996, where
			/// value = step + 884246. For example, 1601 + 884246 = 885847. The fourth run's offset
			/// of 822550 does not apply here: it would give 824151 for this step.
			/// </summary>
			LevelEffectStep_1601 = 885847
			,
			LevelEffectStep_1602 = 885848
			,
			LevelEffectStep_1603 = 885849
			,
			LevelEffectStep_1604 = 885850
			,
			LevelEffectStep_1605 = 885851
			,
			LevelEffectStep_1606 = 885852
			,
			LevelEffectStep_1607 = 885853
			,
			LevelEffectStep_1608 = 885854
			,
			LevelEffectStep_1609 = 885855
			,
			LevelEffectStep_1610 = 885856
			,
			LevelEffectStep_1611 = 885857
			,
			LevelEffectStep_1612 = 885858
			,
			LevelEffectStep_1613 = 885859
			,
			LevelEffectStep_1614 = 885860
			,
			LevelEffectStep_1615 = 885861
			,
			LevelEffectStep_1616 = 885862
			,
			LevelEffectStep_1617 = 885863
			,
			LevelEffectStep_1618 = 885864
			,
			LevelEffectStep_1619 = 885865
			,
			LevelEffectStep_1620 = 885866
			,
			LevelEffectStep_1621 = 885867
			,
			LevelEffectStep_1622 = 885868
			,
			LevelEffectStep_1623 = 885869
			,
			LevelEffectStep_1624 = 885870
			,
			LevelEffectStep_1625 = 885871
			,
			LevelEffectStep_1626 = 885872
			,
			LevelEffectStep_1627 = 885873
			,
			LevelEffectStep_1628 = 885874
			,
			LevelEffectStep_1629 = 885875
			,
			LevelEffectStep_1630 = 885876
			,
			LevelEffectStep_1631 = 885877
			,
			LevelEffectStep_1632 = 885878
			,
			LevelEffectStep_1633 = 885879
			,
			LevelEffectStep_1634 = 885880
			,
			LevelEffectStep_1635 = 885881
			,
			LevelEffectStep_1636 = 885882
			,
			LevelEffectStep_1637 = 885883
			,
			LevelEffectStep_1638 = 885884
			,
			LevelEffectStep_1639 = 885885
			,
			LevelEffectStep_1640 = 885886
			,
			LevelEffectStep_1641 = 885887
			,
			LevelEffectStep_1642 = 885888
			,
			LevelEffectStep_1643 = 885889
			,
			LevelEffectStep_1644 = 885890
			,
			LevelEffectStep_1645 = 885891
			,
			LevelEffectStep_1646 = 885892
			,
			LevelEffectStep_1647 = 885893
			,
			LevelEffectStep_1648 = 885894
			,
			LevelEffectStep_1649 = 885895
			,
			/// <summary>
			/// Step 1650 = 885896, the 50th member of this run (1650 - 1601 + 1). Inside this run
			/// the last two digits of the value are (step + 46) mod 100: 1650 gives 96, and step
			/// 1654 reaches 885900.
			/// </summary>
			LevelEffectStep_1650 = 885896
			,
			LevelEffectStep_1651 = 885897
			,
			LevelEffectStep_1652 = 885898
			,
			LevelEffectStep_1653 = 885899
			,
			LevelEffectStep_1654 = 885900
			,
			LevelEffectStep_1655 = 885901
			,
			LevelEffectStep_1656 = 885902
			,
			LevelEffectStep_1657 = 885903
			,
			LevelEffectStep_1658 = 885904
			,
			LevelEffectStep_1659 = 885905
			,
			LevelEffectStep_1660 = 885906
			,
			LevelEffectStep_1661 = 885907
			,
			LevelEffectStep_1662 = 885908
			,
			LevelEffectStep_1663 = 885909
			,
			LevelEffectStep_1664 = 885910
			,
			LevelEffectStep_1665 = 885911
			,
			LevelEffectStep_1666 = 885912
			,
			LevelEffectStep_1667 = 885913
			,
			LevelEffectStep_1668 = 885914
			,
			LevelEffectStep_1669 = 885915
			,
			LevelEffectStep_1670 = 885916
			,
			LevelEffectStep_1671 = 885917
			,
			LevelEffectStep_1672 = 885918
			,
			LevelEffectStep_1673 = 885919
			,
			LevelEffectStep_1674 = 885920
			,
			LevelEffectStep_1675 = 885921
			,
			LevelEffectStep_1676 = 885922
			,
			LevelEffectStep_1677 = 885923
			,
			LevelEffectStep_1678 = 885924
			,
			LevelEffectStep_1679 = 885925
			,
			LevelEffectStep_1680 = 885926
			,
			LevelEffectStep_1681 = 885927
			,
			LevelEffectStep_1682 = 885928
			,
			LevelEffectStep_1683 = 885929
			,
			LevelEffectStep_1684 = 885930
			,
			LevelEffectStep_1685 = 885931
			,
			LevelEffectStep_1686 = 885932
			,
			LevelEffectStep_1687 = 885933
			,
			LevelEffectStep_1688 = 885934
			,
			LevelEffectStep_1689 = 885935
			,
			LevelEffectStep_1690 = 885936
			,
			LevelEffectStep_1691 = 885937
			,
			LevelEffectStep_1692 = 885938
			,
			LevelEffectStep_1693 = 885939
			,
			LevelEffectStep_1694 = 885940
			,
			LevelEffectStep_1695 = 885941
			,
			LevelEffectStep_1696 = 885942
			,
			LevelEffectStep_1697 = 885943
			,
			LevelEffectStep_1698 = 885944
			,
			LevelEffectStep_1699 = 885945
			,
			/// <summary>
			/// Step 1700 = 885946 (1700 + 884246), the 100th member of this run. The whole run lies
			/// from 885847 to 885996, so a range test on the integer with those bounds selects
			/// exactly steps 1601 to 1750.
			/// </summary>
			LevelEffectStep_1700 = 885946
			,
			LevelEffectStep_1701 = 885947
			,
			LevelEffectStep_1702 = 885948
			,
			LevelEffectStep_1703 = 885949
			,
			LevelEffectStep_1704 = 885950
			,
			LevelEffectStep_1705 = 885951
			,
			LevelEffectStep_1706 = 885952
			,
			LevelEffectStep_1707 = 885953
			,
			LevelEffectStep_1708 = 885954
			,
			LevelEffectStep_1709 = 885955
			,
			LevelEffectStep_1710 = 885956
			,
			LevelEffectStep_1711 = 885957
			,
			LevelEffectStep_1712 = 885958
			,
			LevelEffectStep_1713 = 885959
			,
			LevelEffectStep_1714 = 885960
			,
			LevelEffectStep_1715 = 885961
			,
			LevelEffectStep_1716 = 885962
			,
			LevelEffectStep_1717 = 885963
			,
			LevelEffectStep_1718 = 885964
			,
			LevelEffectStep_1719 = 885965
			,
			LevelEffectStep_1720 = 885966
			,
			LevelEffectStep_1721 = 885967
			,
			LevelEffectStep_1722 = 885968
			,
			LevelEffectStep_1723 = 885969
			,
			LevelEffectStep_1724 = 885970
			,
			LevelEffectStep_1725 = 885971
			,
			LevelEffectStep_1726 = 885972
			,
			LevelEffectStep_1727 = 885973
			,
			LevelEffectStep_1728 = 885974
			,
			LevelEffectStep_1729 = 885975
			,
			LevelEffectStep_1730 = 885976
			,
			LevelEffectStep_1731 = 885977
			,
			LevelEffectStep_1732 = 885978
			,
			LevelEffectStep_1733 = 885979
			,
			LevelEffectStep_1734 = 885980
			,
			LevelEffectStep_1735 = 885981
			,
			LevelEffectStep_1736 = 885982
			,
			LevelEffectStep_1737 = 885983
			,
			LevelEffectStep_1738 = 885984
			,
			LevelEffectStep_1739 = 885985
			,
			LevelEffectStep_1740 = 885986
			,
			LevelEffectStep_1741 = 885987
			,
			LevelEffectStep_1742 = 885988
			,
			LevelEffectStep_1743 = 885989
			,
			LevelEffectStep_1744 = 885990
			,
			LevelEffectStep_1745 = 885991
			,
			LevelEffectStep_1746 = 885992
			,
			LevelEffectStep_1747 = 885993
			,
			LevelEffectStep_1748 = 885994
			,
			LevelEffectStep_1749 = 885995
			,
			/// <summary>
			/// Step 1750 is the last member and holds the largest value, 1750 + 884246 = 885996.
			/// The five runs add up to 3 + 27 + 30 + 1540 + 150 = 1750 members. A new step that
			/// keeps value order equal to step order needs a value above 885996 and must be
			/// declared after this line.
			/// </summary>
			LevelEffectStep_1750 = 885996
		}
	}
}
