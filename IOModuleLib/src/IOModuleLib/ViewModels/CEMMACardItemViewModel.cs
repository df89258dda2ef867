using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using nsIOModuleDatabase;


namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// Description for CEMMACardItemViewModel.
    /// </summary>
    public class CEMMACardItemViewModel : INotifyPropertyChanged
    {
        #region Member Variables
        // Static members
        static private SolidColorBrush m_scbBrushSelected;
        /// <summary>
        /// These static brushes are shared by every card item, yet each construction replaces them
        /// with new instances. An item keeps its earlier brush object until IsSelected is set
        /// again.
        /// </summary>
        static private SolidColorBrush m_scbBrushUnselected;
        private SolidColorBrush m_scbCardItemBorderBrush;
        // Satic End   

        private StEMMACardInfo m_stCardInfo;
        private EEmmaExpansionCardType m_eCardType;
        private CEditTextBoxViewModel m_cCardName;
        private CEditTextBoxViewModel m_cCardDesc;
        private double m_nEMMACardItemOpacity;

        /// <summary>
        /// To Show & Hide Card contents
        /// </summary>
        private Visibility m_visEmmaCardVisibility;//Outer Border Visibility
     
        /// <summary>
        /// Font Size
        /// </summary>
        private int m_nCardTypeFontSize;

        #endregion

        #region INotifyPropertyChanged member

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CEMMACardItemViewModel"/> class.
        /// </summary>
        public CEMMACardItemViewModel()
        {
            // Default edit box colours are RGB(0,207,0) text on RGB(0,31,0), bright green on dark
            // green.
            vInitializeMember(new SolidColorBrush(Color.FromRgb(0, 207, 0)), new SolidColorBrush(Color.FromRgb(0, 31, 0)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CEMMACardItemViewModel"/> class.
        /// </summary>
        public CEMMACardItemViewModel(SolidColorBrush scbEditBoxForeGround, SolidColorBrush scbEditBoxBackGround)
        {
            vInitializeMember(scbEditBoxForeGround, scbEditBoxBackGround);
        }

        /// <summary>
        /// Initializes all member data.
        /// </summary>
        /// <param name="scbEditBoxForeGround">Foreground Color for editbox</param>
        /// <param name="scbEditBoxBackGround">Background Color for editbox</param>
        private void vInitializeMember(SolidColorBrush scbEditBoxForeGround, SolidColorBrush scbEditBoxBackGround)
        {
            // Set through the field, so vUpdateCardTypeName does not run here. EMMACardType keeps
            // the "XXX" placeholder and the font stays 14 until CardType is assigned.
            m_eCardType = EEmmaExpansionCardType.E_NO_EXPANSION_CARD; // Default value None
            m_nEMMACardItemOpacity = 1d;

            m_scbBrushSelected = new SolidColorBrush(Colors.Blue);
            m_scbBrushUnselected = new SolidColorBrush(Colors.Black);
            m_scbCardItemBorderBrush = m_scbBrushUnselected;
            // Initialise Card info
            m_stCardInfo = new StEMMACardInfo(EEmmaExpansionCardType.E_NO_EXPANSION_CARD,
                                            "XXX",
                                            "[name]",
                                            "[desc]",
                                            EIOModuleType.E_INVALID_IO_TYPE,
                                            false, false,
                                            false,
                                            0);
            //Default Visibility for the Emma Card
            m_visEmmaCardVisibility = Visibility.Hidden;
            m_nCardTypeFontSize = 14;
            // Create contents
            m_cCardName = new CEditTextBoxViewModel(scbEditBoxForeGround, scbEditBoxBackGround);
            m_cCardDesc = new CEditTextBoxViewModel(scbEditBoxForeGround, scbEditBoxBackGround);
        }

        // Member Functions

        /// <summary>
        /// Updates Card Type name
        /// </summary>
        private void vUpdateCardTypeName()
        {
            // E_NO_EXPANSION_CARD, the default type, has no case of its own and falls to default,
            // which gives an empty type name.
            switch (m_eCardType)
            {
                case EEmmaExpansionCardType.E_MADI_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameMADI;
                    break;
                case EEmmaExpansionCardType.E_AES4_EBU_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardName4ChAES;
                    break;
                case EEmmaExpansionCardType.E_AES8_EBU_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardName8ChAES;
                    break;
                case EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameAVIOM;
                    break;
                case EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameCOBRANET;
                    break;
                case EEmmaExpansionCardType.E_MULTI_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameMULTI;
                    break;        
                case EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameBLUX;
                    break;
                case EEmmaExpansionCardType.E_DANTE_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameDANTE;
                    break;
                case EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD:
                    EMMACardType = CIOModuleConfigViewModel.DefaultCardNameMADIUSB;
                    break;
                case EEmmaExpansionCardType.E_INVALID_EXPANSION_CARD:
                default:
                    EMMACardType = string.Empty;
                    break;
            }
            //Assign Font size as per the Emma Card type
            if ("MULTI DIGITAL IN/OUT CARD" == EMMACardType)
            {
                CardTypeFontSize = 8;
            }
            else
            {
                CardTypeFontSize = 14;
            }
        }

        /// <summary>
        /// Pushes one field of m_stCardInfo to the part of the view that shows it. Module type,
        /// installed and stage box flags have no visual here, and unlisted indices return without
        /// change.
        /// </summary>
        private void vUpdateExpansionCardInfo(EMMACardItemIndex eCarddItemIndex)
        {

            switch (eCarddItemIndex)
            {
                default:
                    return;
                case EMMACardItemIndex.E_EXPANSION_CARD_TYPE:
                    // Writes the stored type name back through the setter, so the only effect is
                    // an EMMACardType notification.
                    EMMACardType = m_stCardInfo.m_strCardTypeName;
                    break;
                case EMMACardItemIndex.E_EXPANSION_CARD_DESC:
                    CardDesc.EditBoxText = m_stCardInfo.m_strDescription;
                    break;
                case EMMACardItemIndex.E_EXPANSION_CARD_NAME:
                    CardName.EditBoxText = m_stCardInfo.m_strShortName;
                    break;
                case EMMACardItemIndex.E_EXPANSION_CARD_SELECTED:
                    // Selection shows as the shared blue brush, otherwise the shared black one.
                    CardItemBorderBrush = (m_stCardInfo.m_bSelected) ? m_scbBrushSelected : m_scbBrushUnselected;
                    break;
                case EMMACardItemIndex.E_EXPANSION_CARD_SLOT_POSITION:
                    // The cast wraps values outside 0 to 65535; for example, -1 becomes 65535.
                    CardName.Slot = (ushort)m_stCardInfo.m_nSlotPosition;
                    CardDesc.Slot = (ushort)m_stCardInfo.m_nSlotPosition;
                    break;
                case EMMACardItemIndex.E_EXPANSION_IO_MODULE_TYPE:
                case EMMACardItemIndex.E_EXPANSION_CARD_INSTALLED:
                case EMMACardItemIndex.E_EXPANSION_CARD_CONNECTED_STAGE_BOX:
                    break;
            }
        }

        /// <summary>
        /// Notifies the property has changed.
        /// Refer:"specification_for_INotifyPropertyChanged"
        /// </summary>
        /// <param name="name">The name.</param>
        protected void OnPropertyChanged(string name)
        {
            // The local copy keeps the null check and the call on the same delegate if a handler
            // unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Handles the MouseEnter event of the CEMMACardItemViewModel control.
        /// Required to rest Opacity
        /// </summary>
        public void vOnEMMACardItemMouseEnter()
        {
            // Opacity starts at 1, and this class only ever sets it back to 1.
            EMMACardItemOpacity = 1d;
        }

        #region Properties

        /// <summary>
        /// Gets the opacity of the EMMA card item.
        /// </summary>
        public double EMMACardItemOpacity
        {
            get
            {
                return m_nEMMACardItemOpacity;
            }
            private set
            {
                m_nEMMACardItemOpacity = value;
                OnPropertyChanged("EMMACardItemOpacity");
            }
        }

        /// <summary>
        /// Gets the border brush of the card item.
        /// </summary>
        /// <value>The border brush of the card item.</value>
        public SolidColorBrush CardItemBorderBrush
        {
            get
            {
                return m_scbCardItemBorderBrush;
            }
            private set
            {
                m_scbCardItemBorderBrush = value;
                OnPropertyChanged("CardItemBorderBrush");
            }
        }

        /// <summary>
        /// Gets or sets the type of the card.
        /// </summary>
        /// <value>The type of the card.</value>
        public EEmmaExpansionCardType CardType
        {
            // The type is held in m_eCardType; m_stCardInfo.m_eCardType is not written after
            // construction. No CardType notification is raised, so views see the change only
            // through EMMACardType and CardTypeFontSize.
            get { return m_eCardType; }
            set
            {
                m_eCardType = value;
                //Updates card info
                vUpdateCardTypeName();
            }
        }

        /// <summary>
        /// Gets or sets the name of the card.
        /// </summary>
        /// <value>The name of the card.</value>
        public CEditTextBoxViewModel CardName
        {
            get { return m_cCardName; }
        }

        /// <summary>
        /// Gets or sets the card desc.
        /// </summary>
        /// <value>The name of the card desc.</value>
        public CEditTextBoxViewModel CardDesc
        {
            get { return m_cCardDesc; }
        }


        /// <summary>
        /// Gets or sets the type of the EMMA card.
        /// </summary>
        /// <value>The type of the EMMA card.</value>
        public string EMMACardType
        {
            get { return m_stCardInfo.m_strCardTypeName; }
            private set
            {
                // m_stCardInfo is a field, so its members change in place. Exposing it through a
                // property would turn these member assignments into compile errors, because they
                // would modify a returned copy.
                m_stCardInfo.m_strCardTypeName = value;
                OnPropertyChanged("EMMACardType");
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get { return m_stCardInfo.m_strDescription; }
            set 
            {
                m_stCardInfo.m_strDescription = value;
                // The edit box text is updated before Description notifies.
                vUpdateExpansionCardInfo(EMMACardItemIndex.E_EXPANSION_CARD_DESC);
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the type of the module.
        /// </summary>
        /// <value>
        /// The type of the module.
        /// </value>
        public EIOModuleType ModuleType
        {
            get { return m_stCardInfo.m_eModuleType; }
            // Like IsInstalled and IsConnectedToStageBox, this setter raises no PropertyChanged,
            // so bound views don't refresh when it changes.
            set { m_stCardInfo.m_eModuleType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is installed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is installed; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalled
        {
            get { return m_stCardInfo.m_bInstalled; }
            set { m_stCardInfo.m_bInstalled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is connected to stage box.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is connected to stage box; otherwise, <c>false</c>.
        /// </value>
        public bool IsConnectedToStageBox
        {
            get { return m_stCardInfo.m_bConnectedToStageBox; }
            set { m_stCardInfo.m_bConnectedToStageBox = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>

        public bool IsSelected
        {
            get { return m_stCardInfo.m_bSelected; }
            set
            {
                m_stCardInfo.m_bSelected = value;
                // Only CardItemBorderBrush notifies; no IsSelected notification is raised.
                vUpdateExpansionCardInfo(EMMACardItemIndex.E_EXPANSION_CARD_SELECTED);
            }
        }

        /// <summary>
        /// Gets or sets the name of the short.
        /// </summary>
        /// <value>The name of the short.</value>
        public string ShortName
        {
            get { return m_stCardInfo.m_strShortName; }
            set
            {
                m_stCardInfo.m_strShortName = value;
                // The edit box text is updated before ShortName notifies.
                vUpdateExpansionCardInfo(EMMACardItemIndex.E_EXPANSION_CARD_NAME);
                OnPropertyChanged("ShortName");
            }
        }

        /// <summary>
        /// Gets or sets the emma card visibility.
        /// </summary>
        /// <value>
        /// The emma card visibility.
        /// </value>
        public Visibility EmmaCardVisibility
        {
            get
            {
                return m_visEmmaCardVisibility;
            }
            set
            {
                m_visEmmaCardVisibility = value;
                OnPropertyChanged("EmmaCardVisibility");
            }
        }


        /// <summary>
        /// Gets or sets the size of the card type font.
        /// </summary>
        /// <value>
        /// The size of the card type font.
        /// </value>
        public int CardTypeFontSize
        {
            get
            {
                return m_nCardTypeFontSize;
            }
            private set
            {
                // Assign Font size to the member variable
                m_nCardTypeFontSize = value;

                OnPropertyChanged("CardTypeFontSize");
            }
        }

        #endregion
    }

    /// <summary>
    /// struct data type for StEMMACardInfo
    /// </summary>
    public struct StEMMACardInfo 
    {
        /// <summary>
        /// Mutable value type: copying StEMMACardInfo copies every field, so changes to a copy
        /// never reach the view model's m_stCardInfo.
        /// </summary>
        public string m_strDescription;
        public string m_strShortName;
        public string m_strCardTypeName;

        public EEmmaExpansionCardType m_eCardType;
        public EIOModuleType m_eModuleType;

        public bool m_bInstalled;
        public bool m_bConnectedToStageBox;
        public bool m_bSelected;

        public int m_nSlotPosition;

        public StEMMACardInfo(EEmmaExpansionCardType eCardType,
                                string strCardTypeName,
                                string strShortCardName,
                                string strDescription,
                                EIOModuleType eModuletype,
                                bool bSelected,       
                                bool bInstalled,
                                bool bConnectedToStageBox,
                                int nSlotPosition)
        {
            m_eCardType = eCardType;
            m_eModuleType = eModuletype;
            m_strCardTypeName = strCardTypeName;
            m_strShortName = strShortCardName;
            m_strDescription = strDescription;
            m_bInstalled = bInstalled;
            m_bSelected = bSelected;
            m_bConnectedToStageBox = bConnectedToStageBox;
            m_nSlotPosition = nSlotPosition;
        }

    }
}
