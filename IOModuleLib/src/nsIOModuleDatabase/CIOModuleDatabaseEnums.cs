/*
 * Enumerations that classify I/O modules, expansion cards, logical channel types, audio devices,
 * import and export endpoints, discovery results, object manager error codes and device data
 * trees. Every value is implicit, numbered from zero in declaration order. Each enum ends with a
 * member whose value equals the number of members before it, so it can serve as a bound.
 */
namespace nsIOModuleDatabase
   {
   /// <summary>
   /// E_IO_MODULE_TYPES is 4, one past E_EXTERNAL_STAGE_RACK at 3.
   /// </summary>
   public enum EIOModuleType
      {
      E_INVALID_IO_TYPE,
      E_INTERNAL,
      E_EMMA_EXPANSION_CARD,
      E_EXTERNAL_STAGE_RACK,
      E_IO_MODULE_TYPES
      }

   /// <summary>
   /// E_INVALID_LAST_INTERNAL_MODULE is 7; the modules between run from 1 to 6, with the digital
   /// pair at 5 and 6.
   /// </summary>
   public enum EInternalModuleInfo
      {
      E_INVALID_INTERNAL_MODULE,
      E_INTERNAL_MODULE_MIC,
      E_INTERNAL_MODULE_LINE_IN,
      E_INTERNAL_MODULE_LINE_OUT,
      E_INTERNAL_MODULE_OUTPUT,

      // Digital I/O
      E_INTERNAL_MODULE_AES_IN,
      E_INTERNAL_MODULE_AES_OUT,

      E_INVALID_LAST_INTERNAL_MODULE
      }

   /// <summary>
   /// Cards run from E_NO_EXPANSION_CARD at 1 to E_MADI_USB_COMBO_EXPANSION_CARD at 11, and
   /// E_INVALID_LAST_EXPANSION_CARD is 12.
   /// </summary>
   public enum EEmmaExpansionCardType
      {
      E_INVALID_EXPANSION_CARD,
      E_NO_EXPANSION_CARD,
      E_MADI_EXPANSION_CARD,
      E_AES4_EBU_EXPANSION_CARD,
      E_AES8_EBU_EXPANSION_CARD,
      E_AVIOM_EXPANSION_CARD,
      E_COBRANET_EXPANSION_CARD,
      E_MULTI_EXPANSION_CARD,
      E_BLUX_EXPANSION_CARD,
      E_AVB_EXPANSION_CARD,
        E_DANTE_EXPANSION_CARD,
        E_MADI_USB_COMBO_EXPANSION_CARD,
        E_INVALID_LAST_EXPANSION_CARD
     }

   /// <summary>
   /// Inputs take 1 to 7 and outputs 8 to 17, followed by E_LOGICAL_IO_TYPE_NULL at 18 and the
   /// count 19.
   /// </summary>
   public enum ELogicalIOType
      {
      E_LOGICAL_IO_TYPE_INVALID,
      E_LOGICAL_IO_TYPE_MIC_INPUT,
      E_LOGICAL_IO_TYPE_TRS_LINE_INPUT,
      E_LOGICAL_IO_TYPE_FX_RETURN_INPUT,
      E_LOGICAL_IO_TYPE_DIGITAL_INPUT,
      E_LOGICAL_IO_TYPE_AES_INPUT,
      E_LOGICAL_IO_TYPE_STAGERACK_INPUT,
      E_LOGICAL_IO_TYPE_STAGERACK_DIGITAL_INPUT,

      E_LOGICAL_IO_TYPE_BUS_OUTPUT,
      E_LOGICAL_IO_TYPE_MAIN_OUTPUT,
      E_LOGICAL_IO_TYPE_MONITOR_OUTPUT,
      E_LOGICAL_IO_TYPE_MATRIX_OUTPUT,
      E_LOGICAL_IO_TYPE_DIGITAL_OUTPUT,
      E_LOGICAL_IO_TYPE_STAGERACK_OUTPUT,
      E_LOGICAL_IO_TYPE_STAGERACK_DIGITAL_OUTPUT,
      E_LOGICAL_IO_TYPE_OSCILLATOR_OUTPUT,
      E_LOGICAL_IO_TYPE_TALKBACK_OUTPUT,
      E_LOGICAL_IO_TYPE_AES_OUTPUT,
      E_LOGICAL_IO_TYPE_NULL,

      E_NUM_LOGICAL_IO_TYPES
      }

   public enum EAudioDeviceType
      {
      E_INVALID_AUDIO_DEVICE,
      E_INTERNAL_AUDIO_DEVICE,
      E_D21_STAGE_RACK,
      E_AVB_STAGE_RACK,
      E_RME_MADI,
      E_UNKNOWN_AUDIO_DEVICE,
      E_AUDIO_DEVICE_NUM_TYPES
      }

   internal enum EImportDataSource
      {
      E_IMPORT_DATA_SOURCE_LCD,
      E_IMPORT_DATA_SOURCE_CONSOLEDB,
      E_IMPORT_DATA_SOURCE_NUM_TYPES
      }

   internal enum EExportDestination
      {
      E_EXPORT_DESTINATION_LCD,
      E_EXPORT_DESTINATION_SURFACE,
      E_EXPORT_DESTINATION_CONSOLEDB,
      E_EXPORT_DESTINATION_NUM_TYPES
      }

   public enum EDiscoveryStatus
      {
      E_DISCOVERY_STATUS_SUCCESS,
      E_DISCOVERY_STATUS_UNKNOWN_CARD,
      E_DISCOVERY_STATUS_INVALID_CARD,
      E_DISCOVERY_STATUS_NUM_TYPES
      }

   /// <summary>
   /// E_DB_OBJ_MGR_ERR_SUCCESS is 0, so zero means success and each other member is a distinct
   /// error.
   /// </summary>
   internal enum EDbObjectManagerErrCode
      {
      E_DB_OBJ_MGR_ERR_SUCCESS,
      E_DB_OBJ_MGR_NULL_POINTER_ERROR,
      E_DB_OBJ_MGR_OUT_OF_MEMORY,
      E_DB_OBJ_MGR_BUFFER_OVERRUN,
      E_DB_OBJ_MGR_LIST_EMPTY,
      E_DB_OBJ_MGR_DUPLICATE_ENTRY,
      E_DB_OBJ_MGR_INDEX_PAST_END,
      E_DB_OBJ_MGR_INDEX_AT_END,
      E_DB_OBJ_MGR_INDEX_AT_START,
      E_DB_OBJ_MGR_INDEX_NOT_VALID,
      E_DB_OBJ_MGR_OBJECT_NOT_FOUND,
      E_DB_OBJ_MGR_INVALID_RANGE_ID,
      E_DB_OBJ_MGR_INVALID_TYPE,
      E_DB_OBJ_MGR_GENERAL_ERROR,
      E_DB_OBJ_MGR_NUM_ERROR_CODES
      }

   internal enum EPhysicalAudioDeviceDataTree
	   {
		   E_DISCOVERED_IO,
		   E_SHOW_IO,
		   E_RESULTING_IO,
		   E_PHYSICAL_AUDIO_DEVICE_NUM_DATA_TREETYPES
	   }
   }
