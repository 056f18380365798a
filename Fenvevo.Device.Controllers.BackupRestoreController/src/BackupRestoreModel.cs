/*
 * Describes what a device model can store in its media and size profiles: a model name, three
 * integer limits on profile counts, and one flag per media-profile attribute. Every member is a
 * plain field behind a get/set property, with no validation and no link between members. A new
 * instance therefore reports a null name, zero for each limit and false for every flag until a
 * caller fills it in. The flag names match the attributes MediaProfileObj holds, but
 * MediaProfileObj.Serialize reads none of them.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    /// Backup Restore Model.
    /// </summary>
    public class BackupRestoreModel
    {
        /// <summary>
        /// Null until ModelName is assigned; nothing here derives or checks it.
        /// </summary>
        string modelName;
        /// <summary>
        /// The three limits below default to 0 and accept any int, negatives included, because the
        /// setters store the value unchanged.
        /// </summary>
        int maxSizeProfile;
        int maxMediaProfile;
        /// <summary>
        /// Kept separately from MaxSizeProfile; no code here relates the two or makes one stay
        /// within the other.
        /// </summary>
        int maxAssignedSizeProfile;
        /// <summary>
        /// Each flag from here to the end of the list pairs by name with one attribute of
        /// MediaProfileObj, and all of them start false.
        /// </summary>
        bool isMediaProfileNameSupported;
        bool isDescriptionSupported;
        bool isMediaWeightSupported;
        bool isColorNameSupported;
        bool isTypeDetailsSupported;
        bool isTextureSupported;
        bool isGrainDirectionSupported;
        bool isHoleTypeSupported;
        /// <summary>
        /// Pairs with MediaProfileObj.Type, which is written as the XML attribute Type.
        /// </summary>
        bool isTypeSupported;
        bool isFeedDirectionSupported;
        bool isPrePrintedSupported;
        bool isRecycledContentSupported;
        bool isFrontCoatingSupported;
        bool isBackCoatingSupported;
        /// <summary>
        /// Pairs with MediaProfileObj.DimensionalUnit, the one attribute that
        /// MediaProfileObj.Serialize does not write to XML.
        /// </summary>
        bool isMediaProfileDimensionalUnitSupported;
      

        /// <summary>
        /// This property holds the ModelName
        /// </summary>
        public string ModelName
        {
            // Returns the field as stored, so callers must handle null if the setter was never
            // called.
            get
            {
                return modelName;
            }
            set
            {
                modelName = value;
            }
        }
        /// <summary>
        /// This property holds MaxSizeProfile
        /// </summary>
        public int MaxSizeProfile
        {
            // An unset model also reports 0 here, so a 0 cannot tell a model with no size profiles
            // from one that was never filled in.
            get
            {
                return maxSizeProfile;
            }
            set
            {
                maxSizeProfile = value;
            }
        }
        /// <summary>
        /// This property holds MaxMediaProfile
        /// </summary>
        public int MaxMediaProfile
        {
            get
            {
                return maxMediaProfile;
            }
            set
            {
                maxMediaProfile = value;
            }
        }
        /// <summary>
        /// This property holds MaxAssignedSizeProfile
        /// </summary>
        public int MaxAssignedSizeProfile
        {
            get
            {
                return maxAssignedSizeProfile;
            }
            set
            {
                maxAssignedSizeProfile = value;
            }
        }
        /// <summary>
        /// This property indicates IsMediaProfileNameSupported
        /// </summary>
        public bool IsMediaProfileNameSupported
        {
            // The flag getters only report state. MediaProfileObj.Serialize writes every attribute
            // whatever these return, so a caller that honours them must check them itself.
            get
            {
                return isMediaProfileNameSupported;
            }
            set
            {
                isMediaProfileNameSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsDescriptionSupported
        /// </summary>
        public bool IsDescriptionSupported
        {
            get
            {
                return isDescriptionSupported;
            }
            set
            {
                isDescriptionSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsMediaWeightSupported
        /// </summary>
        public bool IsMediaWeightSupported
        {
            get
            {
                return isMediaWeightSupported;
            }
            set
            {
                isMediaWeightSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsColorNameSupported
        /// </summary>
        public bool IsColorNameSupported
        {
            get
            {
                return isColorNameSupported;
            }
            set
            {
                isColorNameSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsTypeDetailsSupported
        /// </summary>
        public bool IsTypeDetailsSupported
        {
            get
            {
                return isTypeDetailsSupported;
            }
            set
            {
                isTypeDetailsSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IstextureSupported
        /// </summary>
        public bool IsTextureSupported
        {
            get
            {
                return isTextureSupported;
            }
            set
            {
                isTextureSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsGrainDirectionSupported
        /// </summary>
        public bool IsGrainDirectionSupported
        {
            get
            {
                return isGrainDirectionSupported;
            }
            set
            {
                isGrainDirectionSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsHoleTypeSupported
        /// </summary>
        public bool IsHoleTypeSupported
        {
            get
            {
                return isHoleTypeSupported;
            }
            set
            {
                isHoleTypeSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsTypeSupported
        /// </summary>
        public bool IsTypeSupported
        {
            get
            {
                return isTypeSupported;
            }
            // Type here is the paper type, held in MediaProfileObj as MEDIA_PROFILE_PAPER_TYPE.
            // TypeDetails has its own flag, IsTypeDetailsSupported.
            set
            {
                isTypeSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsFeedDirectionSupported
        /// </summary>
        public bool IsFeedDirectionSupported
        {
            get
            {
                return isFeedDirectionSupported;
            }
            set
            {
                isFeedDirectionSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsPrePrintedSupported
        /// </summary>
        public bool IsPrePrintedSupported
        {
            // PrePrinted and RecycledContent are ints in MediaProfileObj rather than named types.
            // These flags only say whether the attribute is supported, not which values are
            // allowed.
            get
            {
                return isPrePrintedSupported;
            }
            set
            {
                isPrePrintedSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsRecycledContentSupported
        /// </summary>
        public bool IsRecycledContentSupported
        {
            get
            {
                return isRecycledContentSupported;
            }
            set
            {
                isRecycledContentSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsFrontCoatingSupported
        /// </summary>
        public bool IsFrontCoatingSupported
        {
            // Front and back coating are flagged independently, although both use
            // MEDIA_PROFILE_COATING_TYPE in MediaProfileObj.
            get
            {
                return isFrontCoatingSupported;
            }
            set
            {
                isFrontCoatingSupported = value;
            }
        }
        /// <summary>
        /// This property indicates IsBackCoatingSupported
        /// </summary>
        public bool IsBackCoatingSupported
        {
            get
            {
                return isBackCoatingSupported;
            }
            set
            {
                isBackCoatingSupported = value;
            }
        }
       
        /// <summary>
        /// This property indicates IsMediaProfileDimensionalUnitSupported
        /// </summary>
        public bool IsMediaProfileDimensionalUnitSupported
        {
            // DimensionalUnit is a string in MediaProfileObj and is left out of its XML output, so
            // this flag has no counterpart in Serialize.
            get
            {
                return isMediaProfileDimensionalUnitSupported;
            }
            set
            {
                isMediaProfileDimensionalUnitSupported = value;
            }
        }
    }
}
