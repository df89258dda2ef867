/*
 * Builds a fixed table of stage-rack expansion card properties keyed by EStageRackCardID. The
 * private constructor leaves vPopulateStageCardInfo as the only way to create instances; it fills
 * a caller-supplied dictionary with 24 entries, each holding input and output channel counts,
 * width, display name and optional part number, notes, adjustable-channel flag and stage box type.
 * Callers then read the entries by card ID. Because the properties have public setters and the
 * entries sit in the caller's dictionary, a later change to an entry is seen by every holder of
 * that dictionary.
 */
using System.Collections.Generic;
using nsTxlaD21;

namespace IOModuleLib.Common
{
    public class CStageBoxCardInfo
    {
        /// <summary>
        /// Display names copied into CardName below; as private constants they are reachable only
        /// through that property. Several of them share identical text, so CardName alone does not
        /// identify a card ID.
        /// </summary>
        const string StageBoxCardTypeName_1a_STAGEBOX_MIC        = @"VI ANALOGUE MIC/LINE IN"; 
        const string StageBoxCardTypeName_1b_STAGEBOX_LINE_OUT   = @"VI ANALOGUE LINE OUT"; 
        const string StageBoxCardTypeName_1d_STAGEBOX_AES_IN     = @"VI AES/EBU DIGITAL IN"; 
        const string StageBoxCardTypeName_1c_STAGEBOX_AES_OUT    = @"VI AES/EBU DIGITAL OUT"; 
        const string StageBoxCardTypeName_1e_COBRANET_STAGEBOX   = @"VI COBRANET I/O"; 
        const string StageBoxCardTypeName_21_ANX_RPO16_STAGEBOX  = @"VI AVIOM A-NET OUT"; 
        const string StageBoxCardTypeName_29_VI1_MIC             = @"COMPACT/MINI ANALOGUE MIC/LINE IN"; 
        const string StageBoxCardTypeName_2a_VI1_LINE_OUT        = @"COMPACT/MINI ANALOGUE LINE OUT"; 
        const string StageBoxCardTypeName_2e_VI1_AES_LINE_OUT    = @"COMPACT/MINI ANALOGUE LINE/AES OUT"; 
        const string StageBoxCardTypeName_05_AES_SFC_IN          = @"D21 AES/EBU DIGITAL I/O WITH SFC"; 
        const string StageBoxCardTypeName_01_ANALOG_LINE_OUT     = @"D21 ANALOGUE LINE OUT"; 
        const string StageBoxCardTypeName_02_ANALOG_LINE_IN      = @"D21 ANALOGUE LINE IN"; 
        const string StageBoxCardTypeName_18_MADI                = @"D21 OPTICAL MADI I/O"; 
        const string StageBoxCardTypeName_19_COBRANET            = @"D21 COBRANET I/O";
        const string StageBoxCardTypeName_1f_ANX_RPO16           = @"D21 AVIOM A-NET OUT";  
        const string StageBoxCardTypeName_0a_ADAT_16             = @"D21 ADAT I/O";  
        const string StageBoxCardTypeName_0c_TDIF_16             = @"D21 TDIF I/O";
        const string StageBoxCardTypeName_23_SDI_DEEMBEDDER      = @"D21 SDI DE-EMBEDDER";    
        const string StageBoxCardTypeName_13_DOLBYE_DOUBLE_MODULE= @"D21 DOLBY E DECODER DUAL";
        const string StageBoxCardTypeName_10_MIC_EVEN_INSERT = "D21 MIC/LINE DIRECT OUT";     
        const string StageBoxCardTypeName_11_MIC_ODD_INSERT = "D21 MIC/LINE DIRECT OUT";   
        const string StageBoxCardTypeName_16_MIC_EVEN = "D21 MIC/LINE";     
        const string StageBoxCardTypeName_17_MIC_ODD = "D21 MIC/LINE";    
        const string StageBoxCardTypeName_0d_SDI = "D21 SDI EMBEDDER/DE-EMBEDDER";     
  
        /// <summary>
        /// Each count is used for both the input and the output side of the entries that reference
        /// it, so editing one changes both directions at once.
        /// </summary>
        const int COBRANETChannelCount = 32;
        const int MADIChannelCount = 64;

        /// <summary>
        /// Private so no other type can create instances; a new object starts with false, null,
        /// zero and the enum's default value until the populate method sets its properties.
        /// </summary>
        private CStageBoxCardInfo()
        {

        }

        /// <summary>
        /// Writes one new entry per card ID through the dictionary indexer, which adds a missing
        /// key or replaces an existing value, so calling it again discards earlier objects for
        /// these IDs and leaves other keys as they were. The dictionary must not be null, since the
        /// first indexer assignment dereferences it. Properties a block does not set keep their
        /// defaults, which is how a missing part number, note or adjustable flag shows up to
        /// readers.
        /// </summary>
        public static void vPopulateStageCardInfo(Dictionary<nsTxlaD21.EStageRackCardID, CStageBoxCardInfo> dictstageBoxCardInfo)
        {
            // Each block follows the same order: store the new object first, then set properties
            // by looking the key up again; setting a property before the store would throw
            // KeyNotFoundException when the key is absent, or change the previous object when it
            // is present.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_MIC] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_MIC].InputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_MIC].OutputChannels = 0;
            // Width is 1 or 2 in every entry and is set explicitly each time rather than derived
            // from anything else.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_MIC].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_MIC].CardName = StageBoxCardTypeName_1a_STAGEBOX_MIC;
            // Part numbers are stored exactly as written and never parsed in this class.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_MIC].PartNumber = "RS2399SP";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_LINE_OUT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_LINE_OUT].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_LINE_OUT].OutputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_LINE_OUT].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_LINE_OUT].CardName = StageBoxCardTypeName_1b_STAGEBOX_LINE_OUT;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_LINE_OUT].PartNumber = "RS2400SP";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_IN] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_IN].InputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_IN].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_IN].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_IN].CardName = StageBoxCardTypeName_1d_STAGEBOX_AES_IN;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_IN].PartNumber = "RS2446SP";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_OUT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_OUT].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_OUT].OutputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_OUT].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_OUT].CardName = StageBoxCardTypeName_1c_STAGEBOX_AES_OUT;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_STAGEBOX_AES_OUT].PartNumber = "RS2496SP";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX] = new CStageBoxCardInfo();
            // Inputs and outputs both come from the shared 32-channel constant; this is one of the
            // three entries with AdjustableEnabledChannelCount set to true, the rest leaving it
            // false.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX].InputChannels = COBRANETChannelCount;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX].OutputChannels = COBRANETChannelCount;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX].CardName = StageBoxCardTypeName_1e_COBRANET_STAGEBOX;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX].PartNumber = "RS2498SP";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET_STAGEBOX].AdjustableEnabledChannelCount = true;

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16_STAGEBOX] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16_STAGEBOX].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16_STAGEBOX].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16_STAGEBOX].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16_STAGEBOX].CardName = StageBoxCardTypeName_21_ANX_RPO16_STAGEBOX;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16_STAGEBOX].PartNumber = "RS2498SP";

            // The three entries from here set CardNotes but never PartNumber, so their PartNumber
            // stays null and callers that show or compare it must allow for that.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_MIC] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_MIC].InputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_MIC].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_MIC].CardWidth = 2;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_MIC].CardName = StageBoxCardTypeName_29_VI1_MIC;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_MIC].CardNotes = "Compact Stage Rack slots A&B, C&D I&J only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_LINE_OUT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_LINE_OUT].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_LINE_OUT].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_LINE_OUT].CardWidth = 2;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_LINE_OUT].CardName = StageBoxCardTypeName_2a_VI1_LINE_OUT;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_LINE_OUT].CardNotes = "Compact Stage Rack slots A&B, C&D I&J only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_AES_LINE_OUT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_AES_LINE_OUT].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_AES_LINE_OUT].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_AES_LINE_OUT].CardWidth = 2;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_AES_LINE_OUT].CardName = StageBoxCardTypeName_2e_VI1_AES_LINE_OUT;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_VI1_AES_LINE_OUT].CardNotes = "Compact Stage Rack slots A&B, C&D I&J only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN].InputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN].CardWidth = 2;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN].CardName = StageBoxCardTypeName_05_AES_SFC_IN;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN].PartNumber = "RS2422SP (1.949.423)";
            // CardNotes is free text describing allowed slots; nothing in this class checks it
            // against any slot position or count.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_AES_SFC_IN].CardNotes = "Compact Stage Rack slot K only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].OutputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].CardWidth = 1;
            // StageBoxType is set only on this entry and the next one; the other 22 keep the
            // enum's default value.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].StageBoxType = EStageBoxType.EPellenorCompact;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].CardName = StageBoxCardTypeName_01_ANALOG_LINE_OUT;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].PartNumber = "RS2424SP (1.949.420)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_OUT].CardNotes = "Compact Stage Box slots A&B, C&D, I&J only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].InputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].StageBoxType = EStageBoxType.EPellenorCompact;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].CardName = StageBoxCardTypeName_02_ANALOG_LINE_IN;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].PartNumber = "RS2425SP (1.949.421)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANALOG_LINE_IN].CardNotes = "Compact Stage Box slots A&B, C&D, I&J only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI] = new CStageBoxCardInfo();
            // Both directions use the shared 64-channel constant, so this entry reports 64 in and
            // 64 out at width 2, and its count is marked adjustable.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].InputChannels = MADIChannelCount;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].OutputChannels = MADIChannelCount;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].CardWidth = 2;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].CardName = StageBoxCardTypeName_18_MADI;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].PartNumber = "RS2426SP (1.949.430/431/433)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].CardNotes = "Compact Stage Rack slot K only";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MADI].AdjustableEnabledChannelCount = true;

            // Same 32 in, 32 out and adjustable flag as the earlier entry built from that
            // constant; the two differ in name, part number and note.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].InputChannels = COBRANETChannelCount;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].OutputChannels = COBRANETChannelCount;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].CardName = StageBoxCardTypeName_19_COBRANET;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].PartNumber = "RS2485SP (1.949.445)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].CardNotes = "Slots K&L only";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_COBRANET].AdjustableEnabledChannelCount = true;

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16].InputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16].CardName = StageBoxCardTypeName_1f_ANX_RPO16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16].PartNumber = "RS2497SP (1.949.446)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ANX_RPO16].CardNotes = "Compact Stage Rack slots A&B, C&D I&J only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16].InputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16].CardName = StageBoxCardTypeName_0a_ADAT_16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16].PartNumber = "RS2360SP (1.949.425)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_ADAT_16].CardNotes = "Slots K&L only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16].InputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16].OutputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16].CardWidth = 2;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16].CardName = StageBoxCardTypeName_0c_TDIF_16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16].PartNumber = "RS2564SP (1.949.426)";
            // Same 16 in and 16 out as the entry just above, yet width 2 instead of 1, so width
            // cannot be inferred from channel counts.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_TDIF_16].CardNotes = "Compact Stage Rack slot K only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER].InputChannels = 16;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER].CardName = StageBoxCardTypeName_23_SDI_DEEMBEDDER;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER].PartNumber = "RS2552SP (1.949.441)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI_DEEMBEDDER].CardNotes = "Slots K&L only";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE].InputChannels = 16;
            // The only entry whose input and output counts are both non-zero yet differ: 16 inputs
            // against 8 outputs, so code must not assume the two sides match.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE].OutputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE].CardName = StageBoxCardTypeName_13_DOLBYE_DOUBLE_MODULE;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE].PartNumber = "RS2553SP (1.949.444)";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE].CardNotes = "Slots K&L only";
 
            // The four 4-input entries from here share one part number and width; each even/odd
            // pair also shares name and counts, so only the dictionary key tells them apart. Their
            // names are string literals equal to private constants above.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN_INSERT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN_INSERT].InputChannels = 4;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN_INSERT].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN_INSERT].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN_INSERT].CardName = "D21 MIC/LINE DIRECT OUT";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN_INSERT].PartNumber = "1.949.427";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD_INSERT] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD_INSERT].InputChannels = 4;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD_INSERT].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD_INSERT].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD_INSERT].CardName = "D21 MIC/LINE DIRECT OUT";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD_INSERT].PartNumber = "1.949.427";
 
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN].InputChannels = 4;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN].CardName = "D21 MIC/LINE";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_EVEN].PartNumber = "1.949.427";

            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD].InputChannels = 4;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD].OutputChannels = 0;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD].CardName = "D21 MIC/LINE";
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_MIC_ODD].PartNumber = "1.949.427";

            // Last entry: 8 in and 8 out with a part number but no CardNotes, so its notes read as
            // null.
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI] = new CStageBoxCardInfo();
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI].InputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI].OutputChannels = 8;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI].CardWidth = 1;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI].CardName = StageBoxCardTypeName_0d_SDI;
            dictstageBoxCardInfo[nsTxlaD21.EStageRackCardID.ID_SDI].PartNumber = "1.949.442";        
        }

        /// <summary>
        /// True only for the three entries whose counts come from the shared 32- and 64-channel
        /// constants; false by default everywhere else.
        /// </summary>
        public bool AdjustableEnabledChannelCount { get; set; }
        /// <summary>
        /// Set for all 24 entries, so it is never null after population, though it is not unique
        /// across card IDs.
        /// </summary>
        public string CardName { get; set; }
        /// <summary>
        /// Null for the 11 entries that set no notes.
        /// </summary>
        public string CardNotes { get; set; }
        /// <summary>
        /// 1 or 2 for every populated entry.
        /// </summary>
        public int CardWidth { get; set; }
        /// <summary>
        /// Zero marks a card with no inputs; populated values are 0, 4, 8, 16, 32 or 64.
        /// </summary>
        public int InputChannels { get; set; }
        /// <summary>
        /// Zero marks a card with no outputs; populated values are 0, 8, 16, 32 or 64.
        /// </summary>
        public int OutputChannels { get; set; }
        /// <summary>
        /// Opaque text, sometimes with a second code in brackets; null on the three entries that
        /// set none, and shared by several entries, so it is not a unique key.
        /// </summary>
        public string PartNumber { get; set; }
        /// <summary>
        /// Entries that do not set it hold default(EStageBoxType), not a value chosen for that
        /// card.
        /// </summary>
        public EStageBoxType StageBoxType { get; set; }
 
    }
}
