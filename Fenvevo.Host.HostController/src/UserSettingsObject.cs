/*
 * Holds one user's name, department, measurement unit and language. Name and department start as
 * empty strings. Language starts as eEnglish, and unit starts as eInches, the enum's zero value.
 */
using System.Runtime.Serialization.Formatters;

namespace Fenvevo.Host.HostController
{
	public class UserSettingsObject 
	{
		/// <summary>
		/// No member has value 1, so (EUnit)1 gives an unnamed value that matches neither member.
		/// </summary>
		public enum EUnit {eInches = 0, eMillmeters = 2};
    /// <summary>
    /// Values are explicit and not sequential, so any integer converted to ELanguage must match one
    /// of these exact numbers; (ELanguage)1, for example, names no member.
    /// </summary>
    public enum ELanguage {eEnglishNeutral = 0x0009,
                            eEnglish = 0x0409,
                            eGerman = 0x0407,
                            eFrench = 0x040c,
                            eFrenchCanada = 0x0c0c,
                            eItalian = 0x0010,
                            eSpanish = 0x080a,
                            eSpanishCastilian = 0x040a,
							  eDutch = 0x0413,
				  ePortuguese = 0x0416,
						eSwedish = 0x041d,
						 eDanish = 0x0406,
					  eNorwegian = 0x0414,
						 ePolish = 0x0415,
						 eHebrew = 0x040d,
						 eArabic = 0x0401,
						eRussian = 0x0419,
						eFinnish = 0x40b,
						eCzech = 0x0405,
						eChineseSimplified = 0xC0,
						eChineseTraditional = 0xC1,
						eJapanese = 0x0411,
						eKorean = 0x0412,
						eHungarian = 0x040e,
						eTurkish = 0x041f,
						eFarsi = 0x0429,
						eLithuanian = 0x0427,
						eRomanian = 0x0418,
						eBulgarian = 0x0402,
						ePortuguesePortugal = 0x0816,
						eThai = 0x041e,
						eGreek = 0x0408,
						eCATALAN = 0x0003,
						eVIETNAMESE = 0x002A,
						eSLOVAK = 0x001b
    };

		string _sUserName = "";
		string _sDepartment = "";
    ELanguage _eLanguage = ELanguage.eEnglish;
    /// <summary>
    /// No initializer, so a new object reports eInches, value 0.
    /// </summary>
    EUnit _eUnit;

		public string UserName
		{
      get { return _sUserName;}
			set { _sUserName = value;}
		}

		public string Department
		{
      get { return _sDepartment;}
			set { _sDepartment = value;}
		}

		public EUnit Unit
		{
      get { return _eUnit; }
      set { _eUnit = value; }
		}

    public ELanguage Language
    {
      get { return _eLanguage; }
      set { _eLanguage = value; }
    }
	}
}
