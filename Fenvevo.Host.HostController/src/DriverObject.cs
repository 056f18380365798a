using System;

namespace Fenvevo.Host.HostController
{
	public class DriverObject
	{
        /// <summary>
        /// Members before eOTHER take the implicit values 0 to 7; eOTHER is pinned to 10.
        /// </summary>
        public enum EDriverCategory
        {
            eKX,
            eMINIPCL,
            eMINIKPDL,
            eKXPS,
            eMINIXPS,
            eFAX,
            eGX,
            eGXXPS,
            eOTHER = 10,
        }


        private string _sDriverName = "";
        private string _sHardwareID = "";
        private string _sManufacturer = "";
        private string _sInfFile = "";
        private int _nConfigFlag = 0;
        private string _sVersion = "0.0.0.0";
        private string _sDisplayVersion = "0.0.0.0";
        private string _sDataFile = "";

        public int ConfigFlag
        {
            get { return _nConfigFlag; }
            set { _nConfigFlag = value; }
        }

        public string Version
        {
            get { return _sVersion; }
            set { _sVersion = value; }
        }

        public string DisplayVersion
        {
            get { return _sDisplayVersion; }
            set { _sDisplayVersion = value; }
        }

        public string DriverName
        {
            get { return _sDriverName; }
            set { _sDriverName = value; }
        }

        public string HardwareID
        {
            get { return _sHardwareID; }
            set { _sHardwareID = value; }
        }

        public string Manufacturer
        {
            get { return _sManufacturer; }
            set { _sManufacturer = value; }
        }

        public string InfFile
        {
            get { return _sInfFile; }
            set { _sInfFile = value; }
        }

        public string DataFile
        {
            get { return _sDataFile; }
            set { _sDataFile = value; }
        }

        /// <summary>
        /// Tests run in sequence and a later match overwrites an earlier one, all by
        /// case-insensitive substring, so "drv.mdx.gpd" matches both and ends as eMINIPCL.
        /// </summary>
        public EDriverCategory DriverCategory
        {
            get
            {
                EDriverCategory ret = EDriverCategory.eOTHER;
                if (DataFile != "")
                {
                    // Example: DataFile "a.mdx" with DriverName "Office XPS Fax" gives eKX, then
                    // eKXPS, then eFAX, since the fax test runs last; if KxInf.IsMdxGx reports the
                    // file as GX, the result becomes eGX, or eGXXPS when the name contains "xps".
                    if (DataFile.ToLower().Contains(".mdx"))
                    {
                        ret = EDriverCategory.eKX;
                        if (DriverName.ToLower().Contains("xps"))
                            ret = EDriverCategory.eKXPS;
                        if (DriverName.ToLower().Contains("fax"))
                            ret = EDriverCategory.eFAX;
                        KxInf inf = new KxInf();
                        if (inf.IsMdxGx(DataFile))
                        {
                            ret = EDriverCategory.eGX;
                            if (DriverName.ToLower().Contains("xps"))
                                ret = EDriverCategory.eGXXPS;
                        }
                    }
                    // A .dat file becomes eGX only for two specific model names; any other .dat
                    // driver keeps the earlier result, which is eOTHER unless another extension
                    // matched.
                    if (DataFile.ToLower().Contains(".dat"))
                    {
                        // it is dat either XL or GX
                        if (DriverName.ToUpper().Contains("FS-1016MFP") || DriverName.ToUpper().Contains("FS-1116MFP"))
                                ret = EDriverCategory.eGX;
                    }
                    if (DataFile.ToLower().Contains(".gpd"))
                    {
                        ret = EDriverCategory.eMINIPCL;
                    }
                    if (DataFile.ToLower().Contains(".ppd"))
                    {
                        ret = EDriverCategory.eMINIKPDL;
                    }
                    // Example: DataFile "x.ppd" with DriverName "Model XPS" becomes eMINIKPDL and
                    // then eMINIXPS here; eKX-family results are untouched by this test.
                    if( (ret == EDriverCategory.eMINIPCL || ret == EDriverCategory.eMINIKPDL ) && DriverName.ToLower().Contains("xps") )
                        ret = EDriverCategory.eMINIXPS;
                    
                }
                else
                {
                    // With no data file, only the same two model names are recognised, as eGX;
                    // everything else stays eOTHER.
                    if (DriverName.ToUpper().Contains("FS-1016MFP") || DriverName.ToUpper().Contains("FS-1116MFP"))
                        ret = EDriverCategory.eGX;
                }
                return ret;
            }
        }
	}
}
