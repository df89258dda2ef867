/*
 * Drives a WPF I/O module window that shows up to four expansion card slots, each with four input
 * and four output ranges drawn as connection polylines. The constructor binds the view first,
 * because the view captured in OnViewAttached supplies the named polylines, then builds slot
 * cards, the line table, range click handlers, default card strings and a hidden-line fallback
 * before refreshing every binding. Device state arrives through vProcessUInt16ExData and
 * vProcessStringExData, which route each state variable to a slot card, a stage box or a shared
 * default string, dropping per-slot updates whose index is at or past the slot count. Slot count,
 * selected slot, window and default strings are static, so every instance shares them and each
 * construction resets them. Selecting a list box entry changes the shared slot index that the
 * range and opacity properties read, then re-notifies those bindings.
 */
namespace IOModuleLib.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Shapes;

    using Caliburn.Micro;

    using IOModuleLib.Common;
    using IOModuleLib.Events;
    using IOModuleLib.Views;
    using nsIOModuleDatabase;
    using VirtualSix;

    /// <summary>
    /// Derives from Caliburn.Micro ViewAware, which gives it the OnViewAttached hook used to
    /// capture the view and the NotifyOfPropertyChange calls used throughout.
    /// </summary>
    public class CIOModuleConfigViewModel : ViewAware
    {
        /**************************************************************************/
        /** Local  Enums                                                         **/
        /**************************************************************************/
        private const int m_nMAXIMUM_OPTION_CARD_SUPPORT = 4;

        /**************************************************************************/
        /** Local  Constants                                                     **/
        /**************************************************************************/

        /**************************************************************************/
        /** Constructor / Destructor                                             **/
        /**************************************************************************/
        public CIOModuleConfigViewModel(
            int nCardSlots, string strAssemblyTitle)
        {
            // Caliburn.Micro finds the view for this view model by naming convention and creates
            // it.
            var View = ViewLocator.LocateForModel(this, null, null);

            // Binding attaches the view, which runs OnViewAttached and sets m_IOModuleConfigView;
            // vInitializeDefaultConnLines reads the named polylines through that field, so this
            // must come before it.
            ViewModelBinder.Bind(this, View, null);

            // A request above the maximum is not clamped to 4 but cut to a single slot: asking for
            // 6 shows the message and builds 1 slot, while asking for 4 keeps 4.
            if(  m_nMAXIMUM_OPTION_CARD_SUPPORT < nCardSlots  )
            {
                MessageBox.Show(
                    string.Format(
                        "Maximum Option Card Support {0}. Invoking IO Module with 1 Option Card Slot Only.",
                        m_nMAXIMUM_OPTION_CARD_SUPPORT  ) );
                nCardSlots = 1;
            }

            m_nCardSlots = nCardSlots;
            
            // The slot index is static and may still hold a selection from an earlier instance;
            // vInstantiateExpansionCardSlot and vSetRangeEventHandler both read through it, so it
            // is reset to slot 0 first.
            m_nCurrentSlotIndex = 0;

            IOModuleTitle = strAssemblyTitle + ": IO Module";
            // Slot cards must exist before the range handlers are hooked, since InputRange and
            // OutputRange read the card at CurrentIndex.
            vInstantiateExpansionCardSlot();
            vInitializeDefaultConnLines();
            // Hooks the ranges of slot 0 only, because CurrentIndex is 0 at this point.
            vSetRangeEventHandler();
            // Overwrites the shared default names and descriptions with the CIOModuleCommonData
            // values, discarding any defaults received earlier through vProcessStringExData.
            vInitializeCardDescription();
            // Until this runs the fallback array is null, so the ConnLineVis properties of
            // unpopulated slots would give bindings null; Refresh follows it so they read the
            // hidden array.
            vInitializeDefaultPolyVisibility();
            // The view was bound before the title, slots, ranges and lines existed, so every
            // binding reads them again now.
            Refresh();
        }

        /**************************************************************************/
        /** Public Interfaces                                                    **/
        /**************************************************************************/
        /** UI  Setters                                                         **/
        public CIOStageBoxViewModel[] MADICardStageBox
        {
            // Returns the full four-entry array; entries past the slot count are null, and
            // vProcessStringExData checks the index before using it.
            get
            {
                return m_MADIStageBoxInstance;
            }
        }

        /// <summary>
        /// This is a static slot index shared across instances. It is changed only by list box
        /// selection and read by the range getters and range clicks.
        /// </summary>
        public static int CurrentIndex
        {
            get
            {
                return m_nCurrentSlotIndex;
            }
            private set
            {
                m_nCurrentSlotIndex = value;
            }
        }

        /// <summary>
        /// The first index is the range, 0 to 3 for inputs and 4 to 7 for outputs, and the second
        /// is the slot; columns past the slot count do not exist.
        /// </summary>
        public Polyline[,] ConnPolyLines
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so every instance sees the slot count set by the most recent construction.
        /// </summary>
        public static int CardSlots
        {
            get
            {
                return m_nCardSlots;
            }
        }

        /// <summary>
        /// The getter follows CurrentIndex, so it returns another slot's ranges after a selection
        /// change. The setter discards the assigned value and only raises the change notification,
        /// making bindings read the getter again.
        /// </summary>
        public CIOModuleRangeViewModel[] InputRange
        {
            get
            {
                return m_arrIOSlotCardInstance[CurrentIndex].InputRange;
            }
            set
            {
                NotifyOfPropertyChange(() => InputRange);
            }
        }

        /// <summary>
        /// Same pattern as InputRange: read from the selected slot card, and any assignment only
        /// re-notifies.
        /// </summary>
        public CIOModuleRangeViewModel[] OutputRange
        {
            get
            {
                return m_arrIOSlotCardInstance[CurrentIndex].OutputRange;
            }
            set
            {
                NotifyOfPropertyChange(() => OutputRange);
            }
        }

        /// <summary>
        /// Exposes the whole four-entry slot array, including the null entries past the slot count.
        /// </summary>
        public CIOSlotCardViewModel[] Slot_Border
        {
            get
            {
                return m_arrIOSlotCardInstance;
            }
        }

        /// <summary>
        /// Each ConnLineVis_Slot_N returns slot N's own visibility array when that slot is
        /// populated, otherwise the shared array of eight Hidden values, so lines of missing slots
        /// stay hidden.
        /// </summary>
        public Visibility[] ConnLineVis_Slot_0
        {
            get
            {
                if(  0 >= CardSlots  )
                {
                    return m_viDefaultPolyLinesVisibility;
                }
                return m_arrIOSlotCardInstance[0].ConnectionLineVisi;
            }
        }

        public Visibility[] ConnLineVis_Slot_1
        {
            get
            {
                if( 1 >= CardSlots )
                {
                    return m_viDefaultPolyLinesVisibility;
                }
                return m_arrIOSlotCardInstance[1].ConnectionLineVisi;
            }
        }

        public Visibility[] ConnLineVis_Slot_2
        {
            get
            {
                if( 2 >= CardSlots )
                {
                    return m_viDefaultPolyLinesVisibility;
                }
                return m_arrIOSlotCardInstance[2].ConnectionLineVisi;
            }
        }

        public Visibility[] ConnLineVis_Slot_3
        {
            get
            {
                // Slot 3 exists only when the slot count is 4; with 3 or fewer slots this returns
                // the hidden fallback.
                if(3 >= CardSlots || 5 <= CardSlots)
                {
                    return m_viDefaultPolyLinesVisibility;
                }
                return m_arrIOSlotCardInstance[3].ConnectionLineVisi;
            }
        }


        /// <summary>
        /// Opacity arrays for slot 0; the card at index 0 is read whenever the count is not
        /// negative.
        /// </summary>
        public double[] OutputPolyLineOpacity_0
        {
            get
            {
                if( 0 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[0].OutputPolyLineOpacity;
            }
        }

        public double[] InputPolyLineOpacity_0
        {
            get
            {
                if( 0 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[0].InputPolyLineOpacity;
            }
        }

        /// <summary>
        /// For slots 1 to 3 the getter returns null when the slot is not populated; with 1 slot,
        /// index 1 needs at least 2, so this yields null.
        /// </summary>
        public double[] OutputPolyLineOpacity_1
        {
            get
            {
                if( 2 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[1].OutputPolyLineOpacity;
            }
        }

        public double[] InputPolyLineOpacity_1
        {
            get
            {
                if( 2 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[1].InputPolyLineOpacity;
            }
        }

        public double[] OutputPolyLineOpacity_2
        {
            get
            {
                if( 3 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[2].OutputPolyLineOpacity;
            }
        }

        public double[] InputPolyLineOpacity_2
        {
            get
            {
                if( 3 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[2].InputPolyLineOpacity;
            }
        }

        public double[] OutputPolyLineOpacity_3
        {
            get
            {
                if( 4 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[3].OutputPolyLineOpacity;
            }
        }

        public double[] InputPolyLineOpacity_3
        {
            get
            {
                if( 4 > CardSlots )
                {
                    return null;
                }
                return m_arrIOSlotCardInstance[3].InputPolyLineOpacity;
            }
        }

        /// <summary>
        /// Each default name and description is static with a private setter, so a value set by one
        /// instance's vProcessStringExData is seen by all instances until the next constructor
        /// resets it.
        /// </summary>
        public static string DefaultCardDesc4ChAES
        {
            get
            {
                return m_strDefCardDesc4ChAES;
            }
            private set
            {
                m_strDefCardDesc4ChAES = value;
            }
        }

        public static string DefaultCardDesc8ChAES
        {
            get
            {
                return m_strDefCardDesc8ChAES;
            }
            private set
            {
                m_strDefCardDesc8ChAES = value;
            }
        }

        public static string DefaultCardDescAVIOM
        {
            get
            {
                return m_strDefCardDescAVIOM;
            }
            private set
            {
                m_strDefCardDescAVIOM = value;
            }
        }

        public static string DefaultCardDescCOBRANET
        {
            get
            {
                return m_strDefCardDescCOBRANET;
            }
            private set
            {
                m_strDefCardDescCOBRANET = value;
            }
        }

        public static string DefaultCardDescMULTI
        {
            get
            {
                return m_strDefCardDescMULTI;
            }
            private set
            {
                m_strDefCardDescMULTI = value;
            }
        }

        public static string DefaultCardDescBLUX
        {
            get
            {
                return m_strDefCardDescBLUX;
            }
            private set
            {
                m_strDefCardDescBLUX = value;
            }
        }

        public static string DefaultCardDescDANTE
        {
            get
            {
                return m_strDefCardDescDANTE;
            }
            private set
            {
                m_strDefCardDescDANTE = value;
            }
        }

        public static string DefaultCardDescMADI
        {
            get
            {
                return m_strDefCardDescMADI;
            }
            private set
            {
                m_strDefCardDescMADI = value;
            }
        }

        public static string DefaultCardDescMADIUSB
        {
            get
            {
                return m_strDefCardDescMADIUSB;
            }
            private set
            {
                m_strDefCardDescMADIUSB = value;
            }
        }

        /// <summary>
        /// Default short names follow the same shared-static rule as the default descriptions
        /// above.
        /// </summary>
        public static string DefaultCardName4ChAES
        {
            get
            {
                return m_strDefCardName4ChAES;
            }
            private set
            {
                m_strDefCardName4ChAES = value;
            }
        }

        public static string DefaultCardName8ChAES
        {
            get
            {
                return m_strDefCardName8ChAES;
            }
            private set
            {
                m_strDefCardName8ChAES = value;
            }
        }

        public static string DefaultCardNameAVIOM
        {
            get
            {
                return m_strDefCardNameAVIOM;
            }
            private set
            {
                m_strDefCardNameAVIOM = value;
            }
        }

        public static string DefaultCardNameCOBRANET
        {
            get
            {
                return m_strDefCardNameCOBRANET;
            }
            private set
            {
                m_strDefCardNameCOBRANET = value;
            }
        }

        public static string DefaultCardNameMULTI
        {
            get
            {
                return m_strDefCardNameMULTI;
            }
            private set
            {
                m_strDefCardNameMULTI = value;
            }
        }

        public static string DefaultCardNameBLUX
        {
            get
            {
                return m_strDefCardNameBLUX;
            }
            private set
            {
                m_strDefCardNameBLUX = value;
            }
        }

        public static string DefaultCardNameDANTE
        {
            get
            {
                return m_strDefCardNameDANTE;
            }
            private set
            {
                m_strDefCardNameDANTE = value;
            }
        }

        public static string DefaultCardNameMADI
        {
            get
            {
                return m_strDefCardNameMADI;
            }
            private set
            {
                m_strDefCardNameMADI = value;
            }
        }

        public static string DefaultCardNameMADIUSB
        {
            get
            {
                return m_strDefCardNameMADIUSB;
            }
            private set
            {
                m_strDefCardNameMADIUSB = value;
            }
        }

        /// <summary>
        /// Backed by a static field, so this returns the window of the most recently attached view,
        /// not necessarily this instance's.
        /// </summary>
        public Window IoModuleWnd
        {
            get
            {
                return m_wndIOModule;
            }
        }

        /// <summary>
        /// Built in the constructor from the assembly title; for "App" it reads "App: IO Module".
        /// </summary>
        public string IOModuleTitle
        {
            get;
            private set;
        }

        /**************************************************************************/
        /** Public  Methods                                                      **/
        public void vInitializeMADIUSBAddCard( int nSlot )
        {
            // No bound check is made here: nSlot must name a populated slot, because entries past
            // the slot count are null and indices of 4 or more fall outside the array.
            m_arrIOSlotCardInstance[nSlot].vAddUSBComboCard();
        }

        /// <summary>
        /// This handles string state messages. Per-slot name and description updates are dropped
        /// when the index is at or past the slot count. Default-name messages ignore the index and
        /// replace the shared static default. Stage box name and description messages go to the
        /// stage box of the slot that args.Index names, under the same bound.
        /// </summary>
        public void vProcessStringExData(CStringExEventEventArgs args)
        {
            // The numeric id is cast to the enum without validation; ids with no case fall through
            // to the default branch and are ignored.
            VirtualPhysDevStateVariables nStateVariable =
                (VirtualPhysDevStateVariables) args.StateVariableId;

            switch( nStateVariable )
            {
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME:
                    // The index is compared as an int against the slot count; with 2 slots, an
                    // update for index 2 is dropped and index 1 reaches the second card.
                    if( m_nCardSlots <= ( int) args.Index )
                    {
                        break;
                    }
                    m_arrIOSlotCardInstance[args.Index].EMMACardItem.ShortName = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION:
                    if( m_nCardSlots <= ( int) args.Index )
                    {
                        break;
                    }
                    m_arrIOSlotCardInstance[args.Index].EMMACardItem.Description = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_MADI:
                    // Default-name and default-description updates ignore args.Index and replace
                    // the shared static value for that card family.
                    DefaultCardNameMADI = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_MADI_USB:
                    DefaultCardNameMADIUSB = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_4CH_AES:
                    DefaultCardName4ChAES = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_8CH_AES:
                    DefaultCardName8ChAES = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_AVIOM:
                    DefaultCardNameAVIOM = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_COBRANET:
                    DefaultCardNameCOBRANET = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_BLUX:
                    DefaultCardNameBLUX = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_DANTE:
                    DefaultCardNameDANTE = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME_DEFAULT_MULTI:
                    DefaultCardNameMULTI = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_MADI:
                    DefaultCardDescMADI = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_MADI_USB:
                    DefaultCardDescMADIUSB = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_4CH_AES:
                    DefaultCardDesc4ChAES = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_8CH_AES:
                    DefaultCardDesc8ChAES = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_AVIOM:
                    DefaultCardDescAVIOM = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_COBRANET:
                    DefaultCardDescCOBRANET = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_BLUX:
                    DefaultCardDescBLUX = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_DANTE:
                    DefaultCardDescDANTE = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION_DEFAULT_MULTI:
                    DefaultCardDescMULTI = args.Data;
                    break;

                // Stage box name and description go through MADICardStageBox, which holds each
                // slot's StageBoxInstance at the same index.
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_SHORT_NAME:
                    if( m_nCardSlots <= ( int) args.Index )
                    {
                        break;
                    }
                    MADICardStageBox[args.Index].StageBoxName.EditBoxText = args.Data;
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_DESCRIPTION:
                    if( m_nCardSlots <= ( int) args.Index )
                    {
                        break;
                    }
                    MADICardStageBox[args.Index].StageBoxDesc.EditBoxText = args.Data;
                    break;

                // These ids carry nothing this handler uses as a string, so they are dropped like
                // any unknown id.
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_MODULE_TYPE:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_EXPANSION_CARD_TYPE:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_EXPANSION_SLOT_INDEX:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SERIAL_NUMBER:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_VERSION_NUMBER:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_1:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_2:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_3:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_4:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_1:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_2:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_3:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_4:
                case VirtualPhysDevStateVariables.SV_DMHX_FIRST_STAGERACK_ENUM:
                default:
                    break;
                
            }
        }

        public void vProcessUInt16ExData( CUInt16ExEventArgs args )
        {
            // The slot index is taken from the event once; bound checks against the slot count
            // happen in the helpers each case calls.
            int nCardSlot = ( int )args.Index;
            VirtualPhysDevStateVariables nStateVariable =
                ( VirtualPhysDevStateVariables ) args.StateVariableId;

            switch( nStateVariable )
            {
                // Clear-all ignores the index and resets every populated slot.
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_CLEAR_ALL:
                    vClearAllDevicesAndRanges();
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_MODULE_TYPE:
                    // Module type and expansion card type both end in the slot card's
                    // vEmmaCardTypeChanged, through overloads that take different enum types.
                    vCardModuleTypeChanged( nCardSlot, ( EIOModuleType )args.Data );
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_EXPANSION_CARD_TYPE:
                    vCardTypeChanged( nCardSlot, ( EEmmaExpansionCardType )args.Data );
                    break;

                // Input ranges 1 to 4 map to range indices 0 to 3; any nonzero Data enables the
                // range, so Data 3 counts as enabled.
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_1:
                    vRangeEnabled(
                        nCardSlot, 0, 
                        args.Data == 0 ? false : true );
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_2:
                    vRangeEnabled(
                        nCardSlot, 1,
                        args.Data == 0 ? false : true );
                    break;
                
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_3:
                    vRangeEnabled(
                        nCardSlot, 2,
                        args.Data == 0 ? false : true );
                    break;
                
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_4:
                    vRangeEnabled(
                        nCardSlot, 3,
                        args.Data == 0 ? false : true );
                    break;
                
                // Output ranges 1 to 4 map to range indices 4 to 7; for example
                // OUT_RANGE_ENABLED_2 with Data 1 calls vRangeEnabled(slot, 5, true).
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_1:
                    vRangeEnabled(
                        nCardSlot, 4,
                        args.Data == 0 ? false : true );
                    break;
                
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_2:
                    vRangeEnabled(
                        nCardSlot, 5,
                        args.Data == 0 ? false : true );
                    break;
                
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_3:
                    vRangeEnabled(
                        nCardSlot, 6,
                        args.Data == 0 ? false : true );
                    break;
                
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_4:
                    vRangeEnabled(
                        nCardSlot, 7,
                        args.Data == 0 ? false : true );
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_FIRST_STAGERACK_ENUM:
                    // Only Data equal to 1 marks the slot as connected; 0, 2 or any other value
                    // marks it disconnected.
                    vSetStageBoxConnection( nCardSlot, args.Data == 1 );
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_CARD_INFO:
                    // The whole event is forwarded so the slot's stage box can read its own fields
                    // from it.
                    vProcessStageBoxCardInfoUpdate( args );
                    break;

                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SET_CURRENT:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_EXPANSION_SLOT_INDEX:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SERIAL_NUMBER:
                case VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_VERSION_NUMBER:
                default:
                    break;
            }
        }

        public void vIOModuleClosing(object sender, CancelEventArgs windowEvent)
        {
            // Cancelling the close and hiding instead keeps the window and its bindings alive, so
            // it can be shown again with the same state.
            windowEvent.Cancel = true;
            m_wndIOModule.Hide();
        }
        
        /// <summary>
        /// Only a ListBox sender is handled. Re-selecting the current entry does nothing, and a
        /// cleared selection keeps the current slot. After a change, every slot refreshes its
        /// selection state, then bindings that depend on CurrentIndex are re-notified.
        /// </summary>
        public void vOnExpansionCardSelection(object sender)
        {
            if (sender as ListBox != null)
            {
                // SelectedIndex is -1 when the list box selection is cleared; that is no slot
                // to index the slot array with.
                if( -1 != ( ( ListBox ) sender ).SelectedIndex && CurrentIndex != ( ( ListBox ) sender ).SelectedIndex )
                {
                    CurrentIndex = ( (ListBox) sender ).SelectedIndex;
                    // Only populated slots are visited; entries past the slot count are null.
                    for( int nSlotIndex = 0 ; nSlotIndex < m_nCardSlots ; nSlotIndex++ )
                    {
                        m_arrIOSlotCardInstance[nSlotIndex].vUpdateSelection();
                    }
                    vNotifyRangeAndConnections();
                }
            }
        }

        public void vOnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the tunnelling preview event handled stops the right button press from
            // reaching the ordinary mouse handlers of the controls beneath.
            e.Handled = true;
        }

        /**************************************************************************/
        /** Local  Data Types                                                    **/
        /**************************************************************************/

        /**************************************************************************/
        /** Local  Data                                                          **/
        /**************************************************************************/
        private CIOSlotCardViewModel[] m_arrIOSlotCardInstance;
        /// <summary>
        /// Holds each populated slot's StageBoxInstance at the same index as the slot card; entries
        /// past the slot count are null.
        /// </summary>
        private CIOStageBoxViewModel[] m_MADIStageBoxInstance;
        /// <summary>
        /// The view captured in OnViewAttached; the slot initializers take the named polylines from
        /// it.
        /// </summary>
        private CIOModuleConfigView    m_IOModuleConfigView;

        /// <summary>
        /// Static: after the constructor it is at most 4, and a new instance overwrites it for
        /// every instance.
        /// </summary>
        private static int    m_nCardSlots;
        /// <summary>
        /// Static selected slot, shared by every instance and read by the range getters and range
        /// click forwarding.
        /// </summary>
        private static int    m_nCurrentSlotIndex;
        /// <summary>
        /// Static window, replaced each time a view is attached to any instance.
        /// </summary>
        private static Window m_wndIOModule;

        /// <summary>
        /// Eight Hidden entries, one per range, returned for slots that are not populated.
        /// </summary>
        private Visibility[] m_viDefaultPolyLinesVisibility;

        private static string m_strDefCardDesc4ChAES;
        private static string m_strDefCardDesc8ChAES;
        private static string m_strDefCardDescAVIOM;
        private static string m_strDefCardDescCOBRANET;
        private static string m_strDefCardDescMADI;
        private static string m_strDefCardDescMULTI;
        private static string m_strDefCardDescBLUX;
        private static string m_strDefCardDescDANTE;
        private static string m_strDefCardDescMADIUSB;
        private static string m_strDefCardName4ChAES;
        private static string m_strDefCardName8ChAES;
        private static string m_strDefCardNameAVIOM;
        private static string m_strDefCardNameCOBRANET;
        private static string m_strDefCardNameMADI;
        private static string m_strDefCardNameMULTI;
        private static string m_strDefCardNameBLUX;
        private static string m_strDefCardNameDANTE;
        private static string m_strDefCardNameMADIUSB;

        /**************************************************************************/
        /** Local  Methods                                                       **/
        /**************************************************************************/
        private void vInitializeDefaultPolyVisibility()
        {
            // One entry per range: four inputs and four outputs.
            int nPolyLineCounts = 8;

            m_viDefaultPolyLinesVisibility = new Visibility[nPolyLineCounts];
            for( 
                int nPolyIndex = 0 ; 
                nPolyIndex < nPolyLineCounts ; 
                nPolyIndex++ )
            {
                m_viDefaultPolyLinesVisibility[nPolyIndex] = Visibility.Hidden;
            }
        }

        private void vInstantiateExpansionCardSlot()
        {
            // Both arrays always get four entries, but only the first m_nCardSlots are filled
            // below.
            m_arrIOSlotCardInstance = new CIOSlotCardViewModel[m_nMAXIMUM_OPTION_CARD_SUPPORT];
            m_MADIStageBoxInstance = new CIOStageBoxViewModel[m_nMAXIMUM_OPTION_CARD_SUPPORT];
            for( 
                int nSlotIndex = 0 ; 
                nSlotIndex < m_nCardSlots ; 
                nSlotIndex++ )
            {
                // Each card is created visible with its own slot index, and its stage box is
                // shared into the stage box array at the same position.
                m_arrIOSlotCardInstance[nSlotIndex] = 
                    new CIOSlotCardViewModel(Visibility.Visible, nSlotIndex);
                m_MADIStageBoxInstance[nSlotIndex] =
                    m_arrIOSlotCardInstance[nSlotIndex].StageBoxInstance;
            }
            // Marks the card at the current index, slot 0 during construction, as the selected
            // one.
            m_arrIOSlotCardInstance[CurrentIndex].vSelectCard();
            
        }

        private void vInitializeDefaultConnLines()
        {
            // Eight rows, one per range, by one column per populated slot; with 2 slots the table
            // is 8 by 2.
            ConnPolyLines =
                new Polyline[8,m_nCardSlots];
            vInitSlot0();
            vInitSlot1();
            vInitSlot2();
            vInitSlot3();
        }
        
        private void vSetRangeEventHandler()
        {
            // Assumes the selected slot exposes at least four input and four output ranges.
            for( int nRangeIndex = 0 ; nRangeIndex < 4 ; 
                 nRangeIndex++ )
            {
                // Every input and output range raises its click through the same handler, which
                // forwards to whichever slot is selected when the click happens.
                InputRange[nRangeIndex].RaiseProcessRangeClick +=
                    new EventHandler(vProcessRangeClick);
                OutputRange[nRangeIndex].RaiseProcessRangeClick +=
                    new EventHandler(vProcessRangeClick);
            }
        }

        private void vInitializeCardDescription()
        {
            m_strDefCardDesc4ChAES = CIOModuleCommonData.m_strDEF_CARD_DESC_4CHAES;
            m_strDefCardDesc8ChAES = CIOModuleCommonData.m_strDEF_CARD_DESC_8CHAES;
            m_strDefCardDescAVIOM = CIOModuleCommonData.m_strDEF_CARD_DESC_AVIOM;
            m_strDefCardDescCOBRANET = CIOModuleCommonData.m_strDEF_CARD_DESC_COBRANET;
            m_strDefCardDescMADI = CIOModuleCommonData.m_strDEF_CARD_DESC_MADI;
            m_strDefCardDescMULTI = CIOModuleCommonData.m_strDEF_CARD_DESC_MULTI;
            m_strDefCardDescBLUX = CIOModuleCommonData.m_strDEF_CARD_DESC_BLUX;
            m_strDefCardDescDANTE = CIOModuleCommonData.m_strDEF_CARD_DESC_DANTE;
            m_strDefCardDescMADIUSB = CIOModuleCommonData.m_strDEF_CARD_DESC_MADI_USB;
            m_strDefCardName4ChAES = CIOModuleCommonData.m_strDEF_CARD_NAME_4CHAES;
            m_strDefCardName8ChAES = CIOModuleCommonData.m_strDEF_CARD_NAME_8CHAES;
            m_strDefCardNameAVIOM = CIOModuleCommonData.m_strDEF_CARD_NAME_AVIOM;
            m_strDefCardNameCOBRANET = CIOModuleCommonData.m_strDEF_CARD_NAME_COBRANET;
            m_strDefCardNameMADI = CIOModuleCommonData.m_strDEF_CARD_NAME_MADI;
            m_strDefCardNameMULTI = CIOModuleCommonData.m_strDEF_CARD_NAME_MULTI;
            m_strDefCardNameBLUX = CIOModuleCommonData.m_strDEF_CARD_NAME_BLUX;
            m_strDefCardNameDANTE = CIOModuleCommonData.m_strDEF_CARD_NAME_DANTE;
            m_strDefCardNameMADIUSB = CIOModuleCommonData.m_strDEF_CARD_NAME_MADI_USB;
        }


        private void vProcessRangeClick(object sender, EventArgs args)
        {
            // The target slot is looked up at click time from the shared CurrentIndex, not from
            // the slot whose range was hooked.
            m_arrIOSlotCardInstance[CurrentIndex].
                vProcessRangeClick(sender,args);
        }

        private void vRangeEnabled(int nSlotIndex,uint nRangeIndex,
                                   bool bEnableState)
        {
            // Updates for slots at or past the slot count are dropped; with 1 slot, a slot 1
            // update does nothing.
            if( nSlotIndex < m_nCardSlots )
            {
                m_arrIOSlotCardInstance[nSlotIndex].vRangeEnabled(
                    nSlotIndex,nRangeIndex,bEnableState);
                // After the card updates its range, the matching connection line is shown when
                // enabled and hidden when disabled.
                vSetConnectionLines(nSlotIndex, nRangeIndex, bEnableState ? Visibility.Visible : Visibility.Hidden);
            }
        }

        private void vSetConnectionLines(int nSlotIndex, uint nRangeIndex,Visibility vis)
        {
            // Compares against the polyline's current Visibility and changes nothing when they
            // already match. ConnPolyLines[nRangeIndex, nSlotIndex] must exist, so callers pass
            // only populated slots and ranges below 8.
            if( vis != ConnPolyLines[nRangeIndex, nSlotIndex].Visibility )
            {
                // Each slot has its own bound property, so the write and notification are routed
                // by slot number; no other slot numbers are handled.
                switch( nSlotIndex )
                {
                    case 0:
                        vSlot0ConnectionLines(nRangeIndex, vis);
                        break;

                    case 1:
                        vSlot1ConnectionLines(nRangeIndex, vis);
                        break;

                    case 2:
                        vSlot2ConnectionLines(nRangeIndex, vis);
                        break;

                    case 3:
                        vSlot3ConnectionLines(nRangeIndex, vis);
                        break;

                }
            }
        }



        private void vSlot0ConnectionLines(uint nRangeIndex, Visibility vis )
        {
            // Ranges beyond the length of the visibility array are ignored.
            if( nRangeIndex < ConnLineVis_Slot_0.Length )
            {
                // Writes into the array the getter returns, which for a populated slot belongs to
                // the slot card.
                ConnLineVis_Slot_0[nRangeIndex] = vis;
                // Changing an array element raises no notification by itself, so the whole
                // property is re-announced for bindings to read the new value.
                NotifyOfPropertyChange(() => ConnLineVis_Slot_0);
            }
        }
                
        private void vSlot1ConnectionLines(uint nRangeIndex, Visibility vis)
        {
            if( nRangeIndex < ConnLineVis_Slot_1.Length )
            {
                ConnLineVis_Slot_1[nRangeIndex] = vis;
                NotifyOfPropertyChange(() => ConnLineVis_Slot_1);
            }
        }
                
        private void vSlot2ConnectionLines(uint nRangeIndex, Visibility vis)
        {
            if( nRangeIndex < ConnLineVis_Slot_2.Length )
            {
                ConnLineVis_Slot_2[nRangeIndex] = vis;
                NotifyOfPropertyChange(() => ConnLineVis_Slot_2);
            }
        }
                
        private void vSlot3ConnectionLines(uint nRangeIndex, Visibility vis)
        {
            if( nRangeIndex < ConnLineVis_Slot_3.Length )
            {
                ConnLineVis_Slot_3[nRangeIndex] = vis;
                NotifyOfPropertyChange(() => ConnLineVis_Slot_3);
            }
        }

        private void vInitSlot0()
        {
            // Slot 0 is always filled, since at least one slot is assumed; the view's named
            // polylines are stored by range row and slot column.
            ConnPolyLines[0, 0] =
                m_IOModuleConfigView.PART_line0_0;
            ConnPolyLines[1, 0] =
                m_IOModuleConfigView.PART_line1_0;
            ConnPolyLines[2, 0] =
                m_IOModuleConfigView.PART_line2_0;
            ConnPolyLines[3, 0] =
                m_IOModuleConfigView.PART_line3_0;
            ConnPolyLines[4, 0] =
                m_IOModuleConfigView.PART_line4_0;
            ConnPolyLines[5, 0] =
                m_IOModuleConfigView.PART_line5_0;
            ConnPolyLines[6, 0] =
                m_IOModuleConfigView.PART_line6_0;
            ConnPolyLines[7, 0] =
                m_IOModuleConfigView.PART_line7_0;
        }

        private void vInitSlot1()
        {
            // Slot 1's column exists only with 2 or more slots, so it is filled only then.
            if( 1 < m_nCardSlots )
            {
                ConnPolyLines[0, 1] =
                    m_IOModuleConfigView.PART_line0_1;
                ConnPolyLines[1, 1] =
                    m_IOModuleConfigView.PART_line1_1;
                ConnPolyLines[2, 1] =
                    m_IOModuleConfigView.PART_line2_1;
                ConnPolyLines[3, 1] =
                    m_IOModuleConfigView.PART_line3_1;
                ConnPolyLines[4, 1] =
                    m_IOModuleConfigView.PART_line4_1;
                ConnPolyLines[5, 1] =
                    m_IOModuleConfigView.PART_line5_1;
                ConnPolyLines[6, 1] =
                    m_IOModuleConfigView.PART_line6_1;
                ConnPolyLines[7, 1] =
                    m_IOModuleConfigView.PART_line7_1;
            }
        }

        private void vInitSlot2()
        {
            // Slot 2's column exists only with 3 or more slots.
            if( 2 < m_nCardSlots )
            {
                ConnPolyLines[0, 2] =
                    m_IOModuleConfigView.PART_line0_2;
                ConnPolyLines[1, 2] =
                    m_IOModuleConfigView.PART_line1_2;
                ConnPolyLines[2, 2] =
                    m_IOModuleConfigView.PART_line2_2;
                ConnPolyLines[3, 2] =
                    m_IOModuleConfigView.PART_line3_2;
                ConnPolyLines[4, 2] =
                    m_IOModuleConfigView.PART_line4_2;
                ConnPolyLines[5, 2] =
                    m_IOModuleConfigView.PART_line5_2;
                ConnPolyLines[6, 2] =
                    m_IOModuleConfigView.PART_line6_2;
                ConnPolyLines[7, 2] =
                    m_IOModuleConfigView.PART_line7_2;
            }
        }

        private void vInitSlot3()
        {
            // Slot 3's column exists only with the full 4 slots.
            if( 3 < m_nCardSlots )
            {
                ConnPolyLines[0, 3] =
                    m_IOModuleConfigView.PART_line0_3;
                ConnPolyLines[1, 3] =
                    m_IOModuleConfigView.PART_line1_3;
                ConnPolyLines[2, 3] =
                    m_IOModuleConfigView.PART_line2_3;
                ConnPolyLines[3, 3] =
                    m_IOModuleConfigView.PART_line3_3;
                ConnPolyLines[4, 3] =
                    m_IOModuleConfigView.PART_line4_3;
                ConnPolyLines[5, 3] =
                    m_IOModuleConfigView.PART_line5_3;
                ConnPolyLines[6, 3] =
                    m_IOModuleConfigView.PART_line6_3;
                ConnPolyLines[7, 3] =
                    m_IOModuleConfigView.PART_line7_3;
            }
        }

        private void vClearAllDevicesAndRanges()
        {
            for (
                int nCardSlot = 0; 
                nCardSlot < m_nCardSlots; 
                nCardSlot++)
            {
                // Each populated slot clears its own ranges before its lines are hidden.
                m_arrIOSlotCardInstance[nCardSlot].vClearRanges();
                for (
                    uint nRangeIndex = 0;
                    nRangeIndex < 8;
                    nRangeIndex++)
                {
                    // All eight lines of the slot are hidden; with 2 slots that is 16 calls, and
                    // lines already hidden are skipped by vSetConnectionLines.
                    vSetConnectionLines(nCardSlot, nRangeIndex,
                                        Visibility.Hidden);
                }
            }
        }
        
        private void vCardTypeChanged(
            int nSlotIndex, EEmmaExpansionCardType emmaExpansionCardType )
        {
            // Type changes for slots at or past the slot count are dropped.
            if( nSlotIndex < m_nCardSlots  )
            {
                m_arrIOSlotCardInstance[nSlotIndex].
                    vEmmaCardTypeChanged(emmaExpansionCardType);
            }
        }

        private void vCardModuleTypeChanged(
            int nSlotIndex, EIOModuleType eModuleType )
        {
            // Same bound as vCardTypeChanged, but the module type overload of vEmmaCardTypeChanged
            // is called.
            if( nSlotIndex < m_nCardSlots )
            {
                m_arrIOSlotCardInstance[nSlotIndex].
                    vEmmaCardTypeChanged(eModuleType);
            }
        }
        private void vSetStageBoxConnection( int nCardSlot, bool bConnected )
        {
            // Connection state for slots at or past the slot count is dropped.
            if( nCardSlot < m_nCardSlots )
            {
                // The flag is stored on the card item before the slot is asked to update its stage
                // box connections.
                m_arrIOSlotCardInstance[nCardSlot].EMMACardItem.
                    IsConnectedToStageBox = bConnected;
                m_arrIOSlotCardInstance[nCardSlot].vUpdateStageBoxConnections();
            }
        }

        private void vProcessStageBoxCardInfoUpdate( CUInt16ExEventArgs args )
        {
            // args.Index is compared with the slot count directly, without the int cast used
            // elsewhere.
            if( args.Index < m_nCardSlots )
            {
                m_arrIOSlotCardInstance[args.Index].StageBoxInstance.
                    vProcessStageBoxCardInfoUpdate(args);
            }
        }
        
        private void vNotifyRangeAndConnections()
        {
            // Re-announces every property that reads through CurrentIndex or the slot array; the
            // ConnLineVis properties are absent because each one is tied to a fixed slot, not to
            // the selection.
            NotifyOfPropertyChange( () => OutputRange );
            NotifyOfPropertyChange( () => InputRange );
            NotifyOfPropertyChange(() => InputPolyLineOpacity_0);
            NotifyOfPropertyChange(() => InputPolyLineOpacity_1);
            NotifyOfPropertyChange(() => InputPolyLineOpacity_2);
            NotifyOfPropertyChange(() => InputPolyLineOpacity_3);
            NotifyOfPropertyChange(() => OutputPolyLineOpacity_0);
            NotifyOfPropertyChange(() => OutputPolyLineOpacity_1);
            NotifyOfPropertyChange(() => OutputPolyLineOpacity_2);
            NotifyOfPropertyChange(() => OutputPolyLineOpacity_3);
            NotifyOfPropertyChange( () => MADICardStageBox );
            NotifyOfPropertyChange(() => Slot_Border);
        }

        protected override void OnViewAttached(object view, object context)
        {
            base.OnViewAttached(view, context);
            // Both fields take the same view object; the cast yields null when the view is not a
            // CIOModuleConfigView, and the slot initializers need it non-null.
            m_wndIOModule = view as CIOModuleConfigView;
            m_IOModuleConfigView = view as CIOModuleConfigView;
        }
    }
}
