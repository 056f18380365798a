/*
 * Holds a printer's PDL settings: which PDL is selected, the list of supported PDLs, and a
 * PdlOptionList of PdlOption entries. The selected type starts as KCPD_PDL_ID_XL, and both
 * collections are created with the object and have no setter. Callers therefore fill PDLList and
 * PDLOptionList in place through the getters. PdlOption.CopyFrom moves only the general on/off
 * options from one entry to another. A PdlOption's PDL type and its PDF-specific settings are left
 * as they were.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;

namespace Fenvevo.Host.HostController
{
  public class PdlSettingsObject
  {
    /// <summary>
    /// PDL Type available
    /// </summary>
    public enum EPDLType
    {
      /// <summary>
      /// XL is the zero member, so any EPDLType field left unassigned, such as PdlOption.pdlType,
      /// reads as XL.
      /// </summary>
      KCPD_PDL_ID_XL = 0,
      KCPD_PDL_ID_5C,
      KCPD_PDL_ID_5E,
      KCPD_PDL_ID_KPDL,
      KCPD_PDL_ID_PRESCRIBE,
      KCPD_PDL_ID_TIFF6,
      KCPD_PDL_ID_CANON,
      KCPD_PDL_ID_PDF,
      KCPD_PDL_ID_MGDI,
      KCPD_PDL_ID_OAKT,
      KCPD_PDL_ID_FAX,
      KCPD_PDL_ID_XPS
    };

    public enum EPDL_PDF_OPTION_ENCRYPTION
    {
      /// <summary>
      /// OFF is zero, so a new PdlOption starts with encryption off.
      /// </summary>
      KCPD_PDL_OPTIONS_PDF_ENCRYPTION_OFF = 0,
      KCPD_PDL_OPTIONS_PDF_ENCRYPTION_RC4_40BIT,
      KCPD_PDL_OPTIONS_PDF_ENCRYPTION_RC4_128BIT,
      KCPD_PDL_OPTIONS_PDF_ENCRYPTION_AES_128BIT,
      /// <summary>
      /// Members run 0 to 3 and then jump to 5; no member has value 4, so
      /// (EPDL_PDF_OPTION_ENCRYPTION)4 gives an unnamed value.
      /// </summary>
      KCPD_PDL_OPTIONS_PDF_ENCRYPTION_AES_256BIT = 5
    };

    public enum EPDL_PDF_OPTION_PRINTSAVE_AUTOSAVEMODE
    {
      /// <summary>
      /// OFF is zero and is the auto-save mode of a new PdlOption.
      /// </summary>
      KCPD_PDL_OPTIONS_PDF_PRINTSAVE_AUTOSAVEMODE_OFF = 0,
      KCPD_PDL_OPTIONS_PDF_PRINTSAVE_AUTOSAVEMODE_OVERWRITEDEFAULT,
      KCPD_PDL_OPTIONS_PDF_PRINTSAVE_AUTOSAVEMODE_DEFAULTDATETIME
    };

    public enum EPDL_PDF_OPTION_PRINTSAVE_SAVEMODE
    {
      /// <summary>
      /// OFF is zero and is the save mode of a new PdlOption.
      /// </summary>
      KCPD_PDL_OPTIONS_PDF_PRINTSAVE_SAVEMODE_OFF = 0,
      KCPD_PDL_OPTIONS_PDF_PRINTSAVE_SAVEMODE_SAVE,
      KCPD_PDL_OPTIONS_PDF_PRINTSAVE_SAVEMODE_PRINTANDSAVE
    };

    /// <summary>
    /// Starts false; nothing in this class changes it except the property setter.
    /// </summary>
    private bool gdiCompatibleMode;
    private bool disableMediaTypeSwitchingSupported;
    private EPDLType pdlType;
    /// <summary>
    /// Created with the object, so PDLList never returns null.
    /// </summary>
    private List<PdlValue> pdls = new List<PdlValue>();
    /// <summary>
    /// Created with the object, so PDLOptionList never returns null.
    /// </summary>
    private PdlOptionList pdlOptions = new PdlOptionList();

    /// <summary>
    /// Constructor
    /// </summary>
    public PdlSettingsObject()
      : base()
    {
      // XL is also the enum's zero value, so the result is the same as leaving the field
      // unassigned.
      this.pdlType = EPDLType.KCPD_PDL_ID_XL;
    }

    /// <summary>
    /// PDL Settings: GDI printing
    /// </summary>
    public bool GdiCompatibleMode
    {
      get
      {
        return gdiCompatibleMode;
      }
      set
      {
        gdiCompatibleMode = value;
      }
    }

    public bool DisableMediaTypeSwitchingSupported
    {
      get
      {
        return disableMediaTypeSwitchingSupported;
      }
      set
      {
        disableMediaTypeSwitchingSupported = value;
      }
    }

    /// <summary>
    /// The PDL Type to use
    /// </summary>
    public EPDLType PdlType
    {
      get
      {
        return this.pdlType;
      }
      set
      {
        this.pdlType = value;
      }
    }

    /// <summary>
    /// List of PDL supported
    /// </summary>
    public List<PdlValue> PDLList
    {
      get
      {
        // Returns the owned list itself, so additions and removals by callers change this object's
        // list.
        return pdls;
      }
    }

    /// <summary>
    /// Per PDL options within a printer
    /// </summary>
    public PdlOptionList PDLOptionList
    {
      get
      {
        // Returns the owned collection itself; entries added through it belong to this object.
        return this.pdlOptions;
      }
    }
  }

  /// <summary>
  /// A Pdl Value
  /// </summary>
  public class PdlValue
  {
    /// <summary>
    /// No initializer, so PDL reads null until set, unlike the item classes that start with "".
    /// </summary>
    string pdl;
    /// <summary>
    /// Also null until set.
    /// </summary>
    string id;

    public string PDL
    {
      get
      {
        return this.pdl;
      }
      set
      {
        this.pdl = value;
      }
    }

    public string ID
    {
      get
      {
        return this.id;
      }
      set
      {
        this.id = value;
      }
    }
  }

  /// <summary>
  /// A collection of PdlOption objects.
  /// </summary>
  public class PdlOptionList
  {
    /// <summary>
    /// Add the PDL Option
    /// </summary>
    public int Add(PdlOption pdloption)
    {
      // ArrayList.Add appends and returns the new index; the first call returns 0, the second 1.
      // Duplicates and null are not rejected.
      return m_list.Add(pdloption);
    }

    /// <summary>
    /// # of items
    /// </summary>
    public int Count
    {
      get
      {
        // Counts every entry added, including duplicates.
        return m_list.Count;
      }
    }

    /// <summary>
    /// Indexer
    /// </summary>
    public PdlOption this[int index]
    {
      get
      {
        // An index below 0 or at or above Count throws ArgumentOutOfRangeException. The cast holds
        // because Add is the only way in and it accepts only PdlOption.
        return (PdlOption)(m_list[index]);
      }
    }

    #region private variables 
    /// <summary>
    /// Reachable only through Add, Count and the indexer, so entries can be appended and read but
    /// not removed.
    /// </summary>
    private System.Collections.ArrayList m_list = new System.Collections.ArrayList();
    #endregion
  }

  /// <summary>
  /// Per PDL object
  /// </summary>
  public class PdlOption
  {
    /// <summary>
    /// No initializer, so a new option reports KCPD_PDL_ID_XL.
    /// </summary>
    private PdlSettingsObject.EPDLType pdlType;

    private bool skipPrintingBlankPages;
    private bool disableMediaTypeSwitching;
    private bool smartDuplex;
    private bool allowPassthrough;
    private bool printArea;
    // MGDI option
    private bool disableMediaType;
    // PDF option
    private bool embedFonts;
    /// <summary>
    /// Starts false, like the other bool options.
    /// </summary>
    private bool compressData;
    /// <summary>
    /// Defaults to ENCRYPTION_OFF, the zero member.
    /// </summary>
    private PdlSettingsObject.EPDL_PDF_OPTION_ENCRYPTION security_Encryption;
    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    private string security_OwnerPassword = "";
    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    private string security_UserPassword = "";
    /// <summary>
    /// Defaults to SAVEMODE_OFF.
    /// </summary>
    private PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_SAVEMODE printAndSave_SaveMode;
    /// <summary>
    /// Defaults to AUTOSAVEMODE_OFF.
    /// </summary>
    private PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_AUTOSAVEMODE printAndSave_AutoSaveMode;
    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    private string printAndSave_DefaultFilename = "";

    /// <summary>
    /// The printer's PDL type
    /// </summary>
    public PdlSettingsObject.EPDLType PdlType
    {
      get
      {
        return this.pdlType;
      }
      set
      {
        this.pdlType = value;
      }
    }

    /// <summary>
    /// PDL Option: Print Area
    /// </summary>
    public bool PrintArea
    {
      get
      {
        return this.printArea;
      }
      set
      {
        this.printArea = value;
      }
    }

    /// <summary>
    /// PDL Option: Skip printing Blank pages
    /// </summary>
    public bool SkipPrintingBlankPages
    {
      get
      {
        return this.skipPrintingBlankPages;
      }
      set
      {
        this.skipPrintingBlankPages = value;
      }
    }

    /// <summary>
    /// PDL Option: Disable Media selection
    /// </summary>
    public bool DisableMediaTypeSwitching
    {
      get
      {
        return this.disableMediaTypeSwitching;
      }
      set
      {
        this.disableMediaTypeSwitching = value;
      }
    }

    /// <summary>
    /// PDL Option: Smart Duplex
    /// </summary>
    public bool SmartDuplex
    {
      get
      {
        return this.smartDuplex;
      }
      set
      {
        this.smartDuplex = value;
      }
    }

    /// <summary>
    /// PDL Option: Pass Through
    /// </summary>
    public bool AllowPassthrough
    {
      get
      {
        return this.allowPassthrough;
      }
      set
      {
        this.allowPassthrough = value;
      }
    }

    public bool EmbedFonts
    {
      get
      {
        return this.embedFonts;
      }
      set
      {
        this.embedFonts = value;
      }
    }

    public bool CompressData
    {
      get
      {
        return this.compressData;
      }
      set
      {
        this.compressData = value;
      }
    }

    public PdlSettingsObject.EPDL_PDF_OPTION_ENCRYPTION Security_Encryption
    {
      get
      {
        return this.security_Encryption;
      }
      set
      {
        this.security_Encryption = value;
      }
    }

    public string Security_OwnerPassword
    {
      get
      {
        return this.security_OwnerPassword;
      }
      set
      {
        this.security_OwnerPassword = value;
      }
    }

    public string Security_UserPassword
    {
      get
      {
        return this.security_UserPassword;
      }
      set
      {
        this.security_UserPassword = value;
      }
    }

    public PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_SAVEMODE PrintAndSave_SaveMode
    {
      get
      {
        return this.printAndSave_SaveMode;
      }
      set
      {
        this.printAndSave_SaveMode = value;
      }
    }

    public PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_AUTOSAVEMODE PrintAndSave_AutoSaveMode
    {
      get
      {
        return this.printAndSave_AutoSaveMode;
      }
      set
      {
        this.printAndSave_AutoSaveMode = value;
      }
    }

    public string PrintAndSave_DefaultFilename
    {
      get
      {
        return this.printAndSave_DefaultFilename;
      }
      set
      {
        this.printAndSave_DefaultFilename = value;
      }
    }

    /// <summary>
    /// Copies the six general bool fields, including the private disableMediaType, which has no
    /// property and is set only here. pdlType and every PDF field keep this object's values, so
    /// copying between options for different PDLs does not change either option's type. A null
    /// source throws NullReferenceException.
    /// </summary>
    public void CopyFrom(PdlOption source)
    {
      this.skipPrintingBlankPages = source.skipPrintingBlankPages;
      this.disableMediaTypeSwitching = source.disableMediaTypeSwitching;
      this.smartDuplex = source.smartDuplex;
      this.allowPassthrough = source.allowPassthrough;
      this.printArea = source.printArea;
      this.disableMediaType = source.disableMediaType;
    }
  }
}
