/*
 * Holds the settings of a Tekla Structures plugin as one flat set of public fields. Each field
 * carries a StructuresField attribute naming a plugin attribute, and the Tekla plugin framework
 * fills a new instance by matching those names against the dialog and saved attribute values. The
 * class has no methods, so it only carries data. Most keys follow a repeating pattern: the Abov,
 * Main, Below and Vert groups each have Top, Rest and Bot entries for Dia, Spa and Type, and
 * Int32, Double or String is chosen per key.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Geometry3d;
using System;
using Tekla.Structures.Plugins;
using Tekla.Structures.Datatype;
using System.Windows.Forms;

using MatrixFactory = Tekla.Structures.Geometry3d.MatrixFactory;
namespace ElmeVo
{
    /// <summary>
    /// Every field is public and has no initialiser. Until the framework fills an instance, an
    /// Int32 or Double reads as zero and a String as null, and an instance made with new in code
    /// keeps those values.
    /// </summary>
    public class PluginData
    {
        #region Fields
        /// <summary>
        /// The framework matches on the string inside StructuresField, not on the C# field name.
        /// Renaming a field is therefore harmless to matching, but editing the string cuts the
        /// field off from any value stored under the old key.
        /// </summary>
        [StructuresField("CreateAboveHoriz")]
        public Int32 CreateAboveHoriz;

        /// <summary>
        /// This key opens the Abov group, which runs through BotAbovType. The Main and Below groups
        /// that follow repeat this layout key for key and differ only in the Abov part of each
        /// name.
        /// </summary>
        [StructuresField("MetAbovSpa")]
        public Int32 MetAbovSpa;

        /// <summary>
        /// The Top entries keep Dia, Spa and Type all as String, so these values arrive as text
        /// exactly as stored, and any arithmetic on them needs parsing first.
        /// </summary>
        [StructuresField("TopAbovDia")]
        public String TopAbovDia;

        [StructuresField("TopAbovSpa")]
        public String TopAbovSpa;

        [StructuresField("TopAbovType")]
        public String TopAbovType;

        [StructuresField("RestAbovDia")]
        public String RestAbovDia;

        /// <summary>
        /// Rest spacing is held three times under distinct keys: SpaD as Double, SpaI as Int32 and
        /// SpaL as String. The framework fills each one on its own, so nothing in this class keeps
        /// the three consistent with each other.
        /// </summary>
        [StructuresField("RestAbovSpaD")]
        public Double RestAbovSpaD;

        [StructuresField("RestAbovSpaI")]
        public Int32 RestAbovSpaI;

        [StructuresField("RestAbovSpaL")]
        public String RestAbovSpaL;

        [StructuresField("RestAbovType")]
        public String RestAbovType;

        /// <summary>
        /// The Bot entries mirror the Top ones, with all three values as String.
        /// </summary>
        [StructuresField("BotAbovDia")]
        public String BotAbovDia;

        [StructuresField("BotAbovSpa")]
        public String BotAbovSpa;

        [StructuresField("BotAbovType")]
        public String BotAbovType;

        /// <summary>
        /// This key starts the Main group, laid out in the same order as Abov: a Create flag, a Met
        /// value, then Top, Rest and Bot entries.
        /// </summary>
        [StructuresField("CreateMainHoriz")]
        public Int32 CreateMainHoriz;

        [StructuresField("MetMainSpa")]
        public Int32 MetMainSpa;

        [StructuresField("TopMainDia")]
        public String TopMainDia;

        [StructuresField("TopMainSpa")]
        public String TopMainSpa;

        [StructuresField("TopMainType")]
        public String TopMainType;

        [StructuresField("RestMainDia")]
        public String RestMainDia;

        /// <summary>
        /// Main repeats the three-way Rest spacing of Abov, with separate Double, Int32 and String
        /// keys.
        /// </summary>
        [StructuresField("RestMainSpaD")]
        public Double RestMainSpaD;

        [StructuresField("RestMainSpaI")]
        public Int32 RestMainSpaI;

        [StructuresField("RestMainSpaL")]
        public String RestMainSpaL;

        [StructuresField("RestMainType")]
        public String RestMainType;

        [StructuresField("BotMainDia")]
        public String BotMainDia;

        [StructuresField("BotMainSpa")]
        public String BotMainSpa;

        [StructuresField("BotMainType")]
        public String BotMainType;

        /// <summary>
        /// This key starts the Below group, the third copy of the same layout, ending at
        /// BotBelowType.
        /// </summary>
        [StructuresField("CreateBelowHoriz")]
        public Int32 CreateBelowHoriz;

        [StructuresField("MetBelowSpa")]
        public Int32 MetBelowSpa;

        [StructuresField("TopBelowDia")]
        public String TopBelowDia;

        [StructuresField("TopBelowSpa")]
        public String TopBelowSpa;

        [StructuresField("TopBelowType")]
        public String TopBelowType;

        [StructuresField("RestBelowDia")]
        public String RestBelowDia;

        /// <summary>
        /// As in the other groups, the Double, Int32 and String Rest spacing keys are independent
        /// of one another.
        /// </summary>
        [StructuresField("RestBelowSpaD")]
        public Double RestBelowSpaD;

        [StructuresField("RestBelowSpaI")]
        public Int32 RestBelowSpaI;

        [StructuresField("RestBelowSpaL")]
        public String RestBelowSpaL;

        [StructuresField("RestBelowType")]
        public String RestBelowType;

        [StructuresField("BotBelowDia")]
        public String BotBelowDia;

        [StructuresField("BotBelowSpa")]
        public String BotBelowSpa;

        [StructuresField("BotBelowType")]
        public String BotBelowType;

        /// <summary>
        /// CreateHorizontal and GradeHorizontal sit outside the three groups. CreateVertical and
        /// GradeVertical further down play the matching part for the Vert keys.
        /// </summary>
        [StructuresField("CreateHorizontal")]
        public Int32 CreateHorizontal;

        [StructuresField("GradeHorizontal")]
        public String GradeHorizontal;

        /// <summary>
        /// The Above, Below and Main start and end offsets are plain Double keys, each filled
        /// separately.
        /// </summary>
        [StructuresField("AboveEndOffset")]
        public Double AboveEndOffset;

        [StructuresField("AboveStartOffset")]
        public Double AboveStartOffset;

        [StructuresField("BelowEndOffset")]
        public Double BelowEndOffset;

        [StructuresField("BelowStartOffset")]
        public Double BelowStartOffset;

        /// <summary>
        /// Each key with a CB prefix and number pairs an Int32 with one or more Double keys of the
        /// same prefix, for example CB2AboveStart with CB2AboveDistance2. They are separate
        /// attributes, so a Double is filled whether or not its Int32 partner is set.
        /// </summary>
        [StructuresField("CB1Main")]
        public Int32 CB1Main;

        [StructuresField("CB2AboveDistance2")]
        public Double CB2AboveDistance2;

        [StructuresField("CB2AboveStart")]
        public Int32 CB2AboveStart;

        [StructuresField("CB3AboveDistance2")]
        public Double CB3AboveDistance2;

        [StructuresField("CB3AboveEnd")]
        public Int32 CB3AboveEnd;

        [StructuresField("CB4BelowDistance2")]
        public Double CB4BelowDistance2;

        [StructuresField("CB4BelowStart")]
        public Int32 CB4BelowStart;

        [StructuresField("CB5BelowDistance2")]
        public Double CB5BelowDistance2;

        [StructuresField("CB5BelowEnd")]
        public Int32 CB5BelowEnd;

        [StructuresField("MainEndOffset")]
        public Double MainEndOffset;

        [StructuresField("MainStartOffset")]
        public Double MainStartOffset;

        [StructuresField("BackOffset")]
        public Double BackOffset;

        /// <summary>
        /// CB10, CB8 and CB9 are lone Int32 keys with no Double partner of the same prefix.
        /// </summary>
        [StructuresField("CB10")]
        public Int32 CB10;

        [StructuresField("CB11Direction")]
        public Int32 CB11Direction;

        [StructuresField("CB8")]
        public Int32 CB8;

        [StructuresField("CB9")]
        public Int32 CB9;

        /// <summary>
        /// The key spelling CoverThicknes is part of the attribute name and must stay as written to
        /// keep matching stored values.
        /// </summary>
        [StructuresField("CoverThicknesA")]
        public Double CoverThicknesA;

        [StructuresField("CoverThicknesB")]
        public Double CoverThicknesB;

        [StructuresField("CoverThicknesC")]
        public Double CoverThicknesC;

        [StructuresField("CoverThicknesD")]
        public Double CoverThicknesD;

        [StructuresField("CoverThicknesDH")]
        public Double CoverThicknesDH;

        /// <summary>
        /// CoverThicknesDHT is the only Int32 among the CoverThicknes keys; the others are Double.
        /// </summary>
        [StructuresField("CoverThicknesDHT")]
        public Int32 CoverThicknesDHT;

        [StructuresField("EndOffset")]
        public Double EndOffset;

        [StructuresField("EndOffsetVer")]
        public Double EndOffsetVer;

        [StructuresField("FrontOffset")]
        public Double FrontOffset;

        [StructuresField("StartOffset")]
        public Double StartOffset;

        [StructuresField("StartOffsetVer")]
        public Double StartOffsetVer;

        /// <summary>
        /// The Count, Window and Wall keys ending in H are all Int32. A parallel set ending in V
        /// follows the Vert fields.
        /// </summary>
        [StructuresField("CountAbove")]
        public Int32 CountAbove;

        [StructuresField("CountBelow")]
        public Int32 CountBelow;

        [StructuresField("WindowEndAboveH")]
        public Int32 WindowEndAboveH;

        [StructuresField("WindowEndBelowH")]
        public Int32 WindowEndBelowH;

        [StructuresField("WindowEndMainH")]
        public Int32 WindowEndMainH;

        [StructuresField("WindowHorizontal")]
        public Int32 WindowHorizontal;

        [StructuresField("WindowStartAboveH")]
        public Int32 WindowStartAboveH;

        [StructuresField("WindowStartBelowH")]
        public Int32 WindowStartBelowH;

        [StructuresField("WindowStartMainH")]
        public Int32 WindowStartMainH;

        [StructuresField("CountBottomH")]
        public Int32 CountBottomH;

        [StructuresField("CountTopH")]
        public Int32 CountTopH;

        [StructuresField("WallEndAboveH")]
        public Int32 WallEndAboveH;

        [StructuresField("WallEndBelowH")]
        public Int32 WallEndBelowH;

        [StructuresField("WallStartAboveH")]
        public Int32 WallStartAboveH;

        [StructuresField("WallStartBelowH")]
        public Int32 WallStartBelowH;

        /// <summary>
        /// The Vert group repeats the Abov layout from Met to BotVertType but holds no Create key
        /// of its own. CreateVertical comes after it instead.
        /// </summary>
        [StructuresField("MetVertSpa")]
        public Int32 MetVertSpa;

        [StructuresField("TopVertDia")]
        public String TopVertDia;

        [StructuresField("TopVertSpa")]
        public String TopVertSpa;

        [StructuresField("TopVertType")]
        public String TopVertType;

        [StructuresField("RestVertDia")]
        public String RestVertDia;

        /// <summary>
        /// The Vert Rest spacing also comes in Double, Int32 and String forms under separate keys.
        /// </summary>
        [StructuresField("RestVertSpaD")]
        public Double RestVertSpaD;

        [StructuresField("RestVertSpaI")]
        public Int32 RestVertSpaI;

        [StructuresField("RestVertSpaL")]
        public String RestVertSpaL;

        [StructuresField("RestVertType")]
        public String RestVertType;

        [StructuresField("BotVertDia")]
        public String BotVertDia;

        [StructuresField("BotVertSpa")]
        public String BotVertSpa;

        [StructuresField("BotVertType")]
        public String BotVertType;

        [StructuresField("CreateVertical")]
        public Int32 CreateVertical;

        [StructuresField("GradeVertical")]
        public String GradeVertical;

        /// <summary>
        /// CB6 and CB7 each pair one Int32 key with three Double distance keys, numbered 1 to 3.
        /// </summary>
        [StructuresField("CB6StartDistance1")]
        public Double CB6StartDistance1;

        [StructuresField("CB6StartDistance2")]
        public Double CB6StartDistance2;

        [StructuresField("CB6StartDistance3")]
        public Double CB6StartDistance3;

        [StructuresField("CB6VerticalStart")]
        public Int32 CB6VerticalStart;

        [StructuresField("CB7EndDistance1")]
        public Double CB7EndDistance1;

        [StructuresField("CB7EndDistance2")]
        public Double CB7EndDistance2;

        [StructuresField("CB7EndDistance3")]
        public Double CB7EndDistance3;

        [StructuresField("CB7VerticalEnd")]
        public Int32 CB7VerticalEnd;

        /// <summary>
        /// These Count, Window and Wall keys ending in V mirror the H set above, key for key, and
        /// are all Int32.
        /// </summary>
        [StructuresField("CountAboveV")]
        public Int32 CountAboveV;

        [StructuresField("CountBelowV")]
        public Int32 CountBelowV;

        [StructuresField("WindowEndAboveV")]
        public Int32 WindowEndAboveV;

        [StructuresField("WindowEndBelowV")]
        public Int32 WindowEndBelowV;

        [StructuresField("WindowEndMainV")]
        public Int32 WindowEndMainV;

        [StructuresField("WindowStartAboveV")]
        public Int32 WindowStartAboveV;

        [StructuresField("WindowStartBelowV")]
        public Int32 WindowStartBelowV;

        [StructuresField("WindowStartMainV")]
        public Int32 WindowStartMainV;

        [StructuresField("WindowVertical")]
        public Int32 WindowVertical;

        [StructuresField("CountBottomV")]
        public Int32 CountBottomV;

        [StructuresField("CountTopV")]
        public Int32 CountTopV;

        [StructuresField("WallEndAboveV")]
        public Int32 WallEndAboveV;

        [StructuresField("WallEndBelowV")]
        public Int32 WallEndBelowV;

        [StructuresField("WallStartAboveV")]
        public Int32 WallStartAboveV;

        [StructuresField("WallStartBelowV")]
        public Int32 WallStartBelowV;

        /// <summary>
        /// BendingRadius and StirrupTypeA, B and C form a set of four Double keys, repeated for ten
        /// suffixes: 06, 08, 10, 12, 14, 16, 20, 25, 32 and 40. Each suffix has exactly these four
        /// keys.
        /// </summary>
        [StructuresField("BendingRadius06")]
        public Double BendingRadius06;

        [StructuresField("StirrupTypeA06")]
        public Double StirrupTypeA06;

        [StructuresField("StirrupTypeB06")]
        public Double StirrupTypeB06;

        [StructuresField("StirrupTypeC06")]
        public Double StirrupTypeC06;

        [StructuresField("BendingRadius08")]
        public Double BendingRadius08;

        [StructuresField("StirrupTypeA08")]
        public Double StirrupTypeA08;

        [StructuresField("StirrupTypeB08")]
        public Double StirrupTypeB08;

        [StructuresField("StirrupTypeC08")]
        public Double StirrupTypeC08;

        [StructuresField("BendingRadius10")]
        public Double BendingRadius10;

        [StructuresField("StirrupTypeA10")]
        public Double StirrupTypeA10;

        [StructuresField("StirrupTypeB10")]
        public Double StirrupTypeB10;

        [StructuresField("StirrupTypeC10")]
        public Double StirrupTypeC10;

        [StructuresField("BendingRadius12")]
        public Double BendingRadius12;

        [StructuresField("StirrupTypeA12")]
        public Double StirrupTypeA12;

        [StructuresField("StirrupTypeB12")]
        public Double StirrupTypeB12;

        [StructuresField("StirrupTypeC12")]
        public Double StirrupTypeC12;

        [StructuresField("BendingRadius14")]
        public Double BendingRadius14;

        [StructuresField("StirrupTypeA14")]
        public Double StirrupTypeA14;

        [StructuresField("StirrupTypeB14")]
        public Double StirrupTypeB14;

        [StructuresField("StirrupTypeC14")]
        public Double StirrupTypeC14;

        [StructuresField("BendingRadius16")]
        public Double BendingRadius16;

        [StructuresField("StirrupTypeA16")]
        public Double StirrupTypeA16;

        [StructuresField("StirrupTypeB16")]
        public Double StirrupTypeB16;

        [StructuresField("StirrupTypeC16")]
        public Double StirrupTypeC16;

        [StructuresField("BendingRadius20")]
        public Double BendingRadius20;

        [StructuresField("StirrupTypeA20")]
        public Double StirrupTypeA20;

        [StructuresField("StirrupTypeB20")]
        public Double StirrupTypeB20;

        [StructuresField("StirrupTypeC20")]
        public Double StirrupTypeC20;

        [StructuresField("BendingRadius25")]
        public Double BendingRadius25;

        [StructuresField("StirrupTypeA25")]
        public Double StirrupTypeA25;

        [StructuresField("StirrupTypeB25")]
        public Double StirrupTypeB25;

        [StructuresField("StirrupTypeC25")]
        public Double StirrupTypeC25;

        [StructuresField("BendingRadius32")]
        public Double BendingRadius32;

        [StructuresField("StirrupTypeA32")]
        public Double StirrupTypeA32;

        [StructuresField("StirrupTypeB32")]
        public Double StirrupTypeB32;

        [StructuresField("StirrupTypeC32")]
        public Double StirrupTypeC32;

        [StructuresField("BendingRadius40")]
        public Double BendingRadius40;

        [StructuresField("StirrupTypeA40")]
        public Double StirrupTypeA40;

        [StructuresField("StirrupTypeB40")]
        public Double StirrupTypeB40;

        [StructuresField("StirrupTypeC40")]
        public Double StirrupTypeC40;

        /// <summary>
        /// ExtraBackOffset and ExtraFrontOffset are separate Double keys, alongside the BackOffset
        /// and FrontOffset keys above.
        /// </summary>
        [StructuresField("ExtraBackOffset")]
        public Double ExtraBackOffset;

        [StructuresField("ExtraFrontOffset")]
        public Double ExtraFrontOffset;

        /// <summary>
        /// The key hookLengthT8 starts with a lower-case letter while the field is HookLengthT8.
        /// Because matching is by key, the field's casing plays no part.
        /// </summary>
        [StructuresField("hookLengthT8")]
        public Int32 HookLengthT8;

        /// <summary>
        /// StirrupTypeD is a single Double key with no numeric suffix, unlike the StirrupTypeA to C
        /// sets above.
        /// </summary>
        [StructuresField("StirrupTypeD")]
        public Double StirrupTypeD;

        /// <summary>
        /// Unfold and Unfold1 are two independent Int32 keys.
        /// </summary>
        [StructuresField("Unfold")]
        public Int32 Unfold;

        [StructuresField("Unfold1")]
        public Int32 Unfold1;

        /// <summary>
        /// Keys ending in the digits 1 to 5 form five identical sets: classHor, classVert, comment,
        /// name, prexif and startNr. The classHor, classVert and startNr keys are Int32, and the
        /// comment, name and prexif keys are String.
        /// </summary>
        [StructuresField("classHor1")]
        public Int32 ClassHor1;

        [StructuresField("classVert1")]
        public Int32 ClassVert1;

        [StructuresField("comment1")]
        public String Comment1;

        [StructuresField("name1")]
        public String Name1;

        /// <summary>
        /// The key and the field are both spelled prexif, and the key has to stay that way to match
        /// stored values.
        /// </summary>
        [StructuresField("prexif1")]
        public String Prexif1;

        [StructuresField("startNr1")]
        public Int32 StartNr1;

        /// <summary>
        /// The second set repeats the first with the digit 2, and the sets for 3 to 5 follow in the
        /// same order.
        /// </summary>
        [StructuresField("classHor2")]
        public Int32 ClassHor2;

        [StructuresField("classVert2")]
        public Int32 ClassVert2;

        [StructuresField("comment2")]
        public String Comment2;

        [StructuresField("name2")]
        public String Name2;

        [StructuresField("prexif2")]
        public String Prexif2;

        [StructuresField("startNr2")]
        public Int32 StartNr2;

        [StructuresField("classHor3")]
        public Int32 ClassHor3;

        [StructuresField("classVert3")]
        public Int32 ClassVert3;

        [StructuresField("comment3")]
        public String Comment3;

        [StructuresField("name3")]
        public String Name3;

        [StructuresField("prexif3")]
        public String Prexif3;

        [StructuresField("startNr3")]
        public Int32 StartNr3;

        [StructuresField("classHor4")]
        public Int32 ClassHor4;

        [StructuresField("classVert4")]
        public Int32 ClassVert4;

        [StructuresField("comment4")]
        public String Comment4;

        [StructuresField("name4")]
        public String Name4;

        [StructuresField("prexif4")]
        public String Prexif4;

        [StructuresField("startNr4")]
        public Int32 StartNr4;

        [StructuresField("classHor5")]
        public Int32 ClassHor5;

        [StructuresField("classVert5")]
        public Int32 ClassVert5;

        [StructuresField("comment5")]
        public String Comment5;

        [StructuresField("name5")]
        public String Name5;

        [StructuresField("prexif5")]
        public String Prexif5;

        [StructuresField("startNr5")]
        public Int32 StartNr5;

        /// <summary>
        /// The key stirrupType8 is lower-case and the field is StirrupType8, and this Int32 is a
        /// separate attribute from the Double StirrupType keys.
        /// </summary>
        [StructuresField("stirrupType8")]
        public Int32 StirrupType8;

        /// <summary>
        /// CreateGroups and CreateWinStyle are Int32 keys.
        /// </summary>
        [StructuresField("CreateGroups")]
        public Int32 CreateGroups;

        [StructuresField("CreateWinStyle")]
        public Int32 CreateWinStyle;

        /// <summary>
        /// Each DefOffset setting pairs an Int32 Type key with a Double Value key, once plainly and
        /// once with Fro in the name.
        /// </summary>
        [StructuresField("DefOffsetFroType")]
        public Int32 DefOffsetFroType;

        [StructuresField("DefOffsetFroValue")]
        public Double DefOffsetFroValue;

        [StructuresField("DefOffsetType")]
        public Int32 DefOffsetType;

        [StructuresField("DefOffsetValue")]
        public Double DefOffsetValue;

        [StructuresField("X1")]
        public Double X1;

        [StructuresField("X2")]
        public Double X2;

        [StructuresField("X3")]
        public Double X3;

        [StructuresField("X4")]
        public Double X4;

        [StructuresField("Y1")]
        public Double Y1;

        [StructuresField("Y2")]
        public Double Y2;

        /// <summary>
        /// The fifteen userConfigFile keys are listed in text order, so 10 to 15 come before 2.
        /// Field order has no effect, because the framework matches each field by its key.
        /// </summary>
        [StructuresField("userConfigFile1")]
        public String UserConfigFile1;

        [StructuresField("userConfigFile10")]
        public String UserConfigFile10;

        [StructuresField("userConfigFile11")]
        public String UserConfigFile11;

        [StructuresField("userConfigFile12")]
        public String UserConfigFile12;

        [StructuresField("userConfigFile13")]
        public String UserConfigFile13;

        [StructuresField("userConfigFile14")]
        public String UserConfigFile14;

        [StructuresField("userConfigFile15")]
        public String UserConfigFile15;

        [StructuresField("userConfigFile2")]
        public String UserConfigFile2;

        [StructuresField("userConfigFile3")]
        public String UserConfigFile3;

        [StructuresField("userConfigFile4")]
        public String UserConfigFile4;

        [StructuresField("userConfigFile5")]
        public String UserConfigFile5;

        [StructuresField("userConfigFile6")]
        public String UserConfigFile6;

        [StructuresField("userConfigFile7")]
        public String UserConfigFile7;

        [StructuresField("userConfigFile8")]
        public String UserConfigFile8;

        /// <summary>
        /// All fifteen userConfigFile keys are String and are filled independently, so any of them
        /// can be null when no value is stored for it.
        /// </summary>
        [StructuresField("userConfigFile9")]
        public String UserConfigFile9;

        #endregion
    }
}
