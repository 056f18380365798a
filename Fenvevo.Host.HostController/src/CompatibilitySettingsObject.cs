/*
 * Holds compatibility options read from a plugin: four boolean flags with get/set properties and a
 * list of BINITEM entries exposed only through a getter, so callers edit that list in place.
 * CopyValuesFrom transfers another instance's state into this one.
 */
using System.Collections.Generic;

namespace Fenvevo.Host.HostController
{
    //This class is for the object used to store the information from the plugin 
    public class CompatibilitySettingsObject
    {
        private bool _DisableFaceUp = false;
        private bool _IgnoreAppCollate = false;
        private bool _CombineSourceMediaList = false;
        private bool _ResetToDefault = false;
        private List<BINITEM> bins = new List<BINITEM> { };

        public CompatibilitySettingsObject()
        {
        }

        /// <summary>
        /// Overwrites the four flags but appends the incoming bins after any already present, so
        /// calling it twice with the same source lists each bin twice; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void CopyValuesFrom(CompatibilitySettingsObject incoming)
        {
            _DisableFaceUp = incoming.DisableFaceUp;
            _IgnoreAppCollate = incoming.IgnoreAppCollate;
            _CombineSourceMediaList = incoming.CombineSourceMediaList;
            _ResetToDefault = incoming.ResetToDefault;
            foreach (BINITEM nextbin in incoming.BinList)
            {
                bins.Add(nextbin);
            }
        }

        public List<BINITEM> BinList
        {
            get { return bins; }
        }

        public bool DisableFaceUp
        {
            get { return _DisableFaceUp; }
            set { _DisableFaceUp = value; }
        }

        public bool IgnoreAppCollate
        {
            get { return _IgnoreAppCollate; }
            set { _IgnoreAppCollate = value; }
        }

        public bool CombineSourceMediaList
        {
            get { return _CombineSourceMediaList; }
            set { _CombineSourceMediaList = value; }
        }

        public bool ResetToDefault
        {
            get { return _ResetToDefault; }
            set { _ResetToDefault = value; }
        }

    }
}
