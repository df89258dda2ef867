/*
 * Enumerations for stage racks: how many channels are enabled, and the numeric IDs of the kinds of
 * card that fit a rack slot.
 */
namespace nsTxlaD21
	{
	/// <summary>
	/// Values are implicit, so ChEnabled_08 is 2 and ChEnabled_64 is 9; a value is not its channel
	/// count.
	/// </summary>
	public enum EEnabledChannels
		{
		ChEnabled_All,
		ChEnabled_None,
		ChEnabled_08,
		ChEnabled_16,
		ChEnabled_24,
		ChEnabled_32,
		ChEnabled_40,
		ChEnabled_48,
		ChEnabled_56,
		ChEnabled_64
		}

	/// <summary>
	/// IDs are explicit and skip 3, 37, 38 and 45; ID_INVALID_STAGE_RACK_CARD at 47 is the highest
	/// value.
	/// </summary>
	public enum EStageRackCardID
	{
		ID_EMPTY_SLOT = 0,
		ID_ANALOG_LINE_OUT = 1,
		ID_ANALOG_LINE_IN = 2,
		// reserved
		ID_AES = 4,
		ID_AES_SFC_IN = 5,
		ID_AES_SFC_IN_OUT = 6,
		ID_GPIO = 7,
		ID_GPIO_WITH_SLAVE = 8,
		ID_ADAT_8 = 9,
		ID_ADAT_16 = 10,
		ID_TDIF_8 = 11,
		ID_TDIF_16 = 12,
		ID_SDI = 13,
		ID_ETHERSOUND = 14,
		ID_GPIO_STAGEBOX = 15,

		ID_MIC_EVEN_INSERT = 16,
		ID_MIC_ODD_INSERT = 17,
		ID_DOLBYE_SINGLE_MODULE = 18,
		ID_DOLBYE_DOUBLE_MODULE = 19,
		ID_MIC_EVEN_COMP = 20,
		ID_MIC_ODD_COMP = 21,
		ID_MIC_EVEN = 22,
		ID_MIC_ODD = 23,
		ID_MADI = 24,
		ID_COBRANET = 25,

		ID_STAGEBOX_MIC = 26,
		ID_STAGEBOX_LINE_OUT = 27,
		ID_STAGEBOX_AES_OUT = 28,
		ID_STAGEBOX_AES_IN = 29,
		ID_COBRANET_STAGEBOX = 30,  

		ID_ANX_RPO16 = 31,
		ID_HIQ_LINK = 32,
		ID_ANX_RPO16_STAGEBOX = 33,
		ID_HIQ_LINK_STAGEBOX = 34,
		ID_SDI_DEEMBEDDER = 35,
		ID_ETHERSOUND_STAGEBOX = 36,

		ID_MIC_LINE_OUT_EVEN = 39,
		
		ID_AVB = 40,
		ID_VI1_MIC = 41,
		ID_VI1_LINE_OUT = 42,
		ID_VI1_LOCAL = 43,
		ID_SDI_3G = 44,
		ID_VI1_AES_LINE_OUT = 46,

		ID_INVALID_STAGE_RACK_CARD = 47
	};


	}
