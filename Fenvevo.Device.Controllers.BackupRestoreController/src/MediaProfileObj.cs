/*
 * Holds one media profile's attributes and writes them as XML attributes onto a node the caller
 * supplies. The properties are plain get/set pairs over private fields. Serialize reads the fields
 * directly and sends each one through SetXmlAttributeValue, which creates the attribute from the
 * node's owning document and appends it. Clone gives a copy that can be edited without touching
 * the source profile. Serialize needs a node that already belongs to a document and can carry
 * attributes.
 */
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    /// Media profile class is used to compare and contains media profiles.
    /// </summary>
    public class MediaProfileObj : ICloneable
    {
        private const string MediaProfile = "media-profile";
        /// <summary>
        /// The constants from here on are the attribute names Serialize writes. Changing any of
        /// them changes the XML produced, so whatever reads that XML must change with it.
        /// </summary>
        private const string MediaProfileGroupInformationAttributeName = "MediaProfileName";
        private const string MediaProfileGroupInformationAttributeDescription = "Description";
        private const string MediaProfileGroupInformationAttributeWeight = "MediaWeight";
        private const string MediaProfileGroupInformationAttributeColorName = "ColorName";
        private const string MediaProfileGroupInformationAttributeTexture = "Texture";
        private const string MediaProfileGroupInformationAttributeHoleType = "HoleType";
        /// <summary>
        /// The attribute for the paper type is plain Type, and its detail goes in the separate
        /// TypeDetails attribute.
        /// </summary>
        private const string MediaProfileGroupInformationAttributePaperType = "Type";
        private const string MediaProfileGroupInformationAttributePaperTypeDetail = "TypeDetails";
        private const string MediaProfileGroupInformationAttributePrePrinted = "PrePrinted";
        private const string MediaProfileGroupInformationAttributeRecycledContent = "RecycledContent";
        private const string MediaProfileGroupInformationAttributeFrontCoating = "FrontCoating";
        private const string MediaProfileGroupInformationAttributeBackCoating = "BackCoating";
        /// <summary>
        /// Grain and feed direction use a MediaAttribute prefix rather than GroupInformation, but
        /// Serialize writes them onto the same node as the rest.
        /// </summary>
        private const string MediaProfileMediaAttributeGrainDirection = "GrainDirection";
        private const string MediaProfileMediaAttributeFeedDirection = "FeedDirection";
        string mediaProfileName;
        string description;
        /// <summary>
        /// Written with int.ToString(), so the attribute holds the number as decimal text.
        /// </summary>
        int mediaWeight;
        MEDIA_PROFILE_COLOR_NAME_TYPE colorName;
        MEDIA_PROFILE_PAPER_DETAIL_TYPE typeDetails;
        MEDIA_PROFILE_TEXTURE_TYPE texture;
        MEDIA_PROFILE_GRAIN_DIRECTION_TYPE grainDirection;
        MEDIA_PROFILE_HOLE_TYPE holeType;
        MEDIA_PROFILE_PAPER_TYPE type;
        MEDIA_PROFILE_FEED_DIRECTION_TYPE feedDirection;
        /// <summary>
        /// prePrinted and recycledContent are ints and are likewise written as decimal text.
        /// </summary>
        int prePrinted;
        int recycledContent;
        MEDIA_PROFILE_COATING_TYPE frontCoating;
        MEDIA_PROFILE_COATING_TYPE backCoating;
        /// <summary>
        /// The only field Serialize does not write.
        /// </summary>
        string dimensionalUnit;

        #region properties

        /// <summary>
        /// Getters and setters store and return values unchanged, with no range or null checks, so
        /// Serialize writes whatever was last set.
        /// </summary>
        public string MediaProfileName
        {
            get
            {
                return mediaProfileName;
            }
            set
            {
                mediaProfileName = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public int MediaWeight
        {
            get
            {
                return mediaWeight;
            }
            set
            {
                mediaWeight = value;
            }
        }

        public MEDIA_PROFILE_COLOR_NAME_TYPE ColorName
        {
            get
            {
                return colorName;
            }
            set
            {
                colorName = value;
            }
        }

        public MEDIA_PROFILE_PAPER_DETAIL_TYPE TypeDetails
        {
            get
            {
                return typeDetails;
            }
            set
            {
                typeDetails = value;
            }
        }

        public MEDIA_PROFILE_TEXTURE_TYPE Texture
        {
            get
            {
                return texture;
            }
            set
            {
                texture = value;
            }
        }

        public MEDIA_PROFILE_GRAIN_DIRECTION_TYPE GrainDirection
        {
            get
            {
                return grainDirection;
            }
            set
            {
                grainDirection = value;
            }
        }

        public MEDIA_PROFILE_HOLE_TYPE HoleType
        {
            get
            {
                return holeType;
            }
            set
            {
                holeType = value;
            }
        }

        public MEDIA_PROFILE_PAPER_TYPE Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public MEDIA_PROFILE_FEED_DIRECTION_TYPE FeedDirection
        {
            get
            {
                return feedDirection;
            }
            set
            {
                feedDirection = value;
            }
        }

        public int PrePrinted
        {
            get
            {
                return prePrinted;
            }
            set
            {
                prePrinted = value;
            }
        }

        public int RecycledContent
        {
            get
            {
                return recycledContent;
            }
            set
            {
                recycledContent = value;
            }
        }

        public MEDIA_PROFILE_COATING_TYPE FrontCoating
        {
            get
            {
                return frontCoating;
            }
            set
            {
                frontCoating = value;
            }
        }

        public MEDIA_PROFILE_COATING_TYPE BackCoating
        {
            get
            {
                return backCoating;
            }
            set
            {
                backCoating = value;
            }
        }
        public string DimensionalUnit
        {
            get
            {
                return dimensionalUnit;
            }
            set
            {
                dimensionalUnit = value;
            }
        }
        #endregion
        /// <summary>
        /// Writes fourteen attributes in a fixed order: name, description, weight, color name,
        /// texture, hole type, type, type details, pre-printed, recycled content, front coating,
        /// back coating, grain direction and feed direction. Non-string fields become text through
        /// ToString(). If the node already has an attribute of the same name,
        /// XmlAttributeCollection.Append replaces it. Calling Serialize twice on one node therefore
        /// leaves a single copy of each attribute, holding the latest values.
        /// </summary>
        public void Serialize(XmlNode node)
        {
            // Name and description are passed without ToString(), so an unset name reaches the
            // attribute as null.
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeName, mediaProfileName);
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeDescription, description);
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeWeight, mediaWeight.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeColorName, colorName.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeTexture, texture.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeHoleType, holeType.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributePaperType, type.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributePaperTypeDetail, typeDetails.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributePrePrinted, prePrinted.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeRecycledContent, recycledContent.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeFrontCoating, frontCoating.ToString());
            SetXmlAttributeValue(node, MediaProfileGroupInformationAttributeBackCoating, backCoating.ToString());
            SetXmlAttributeValue(node, MediaProfileMediaAttributeGrainDirection, grainDirection.ToString());
            SetXmlAttributeValue(node, MediaProfileMediaAttributeFeedDirection, feedDirection.ToString());
        }
        /// <summary>
        /// MemberwiseClone makes a new instance with every field copied. The setters only replace
        /// fields, so changing the clone's properties never alters this profile.
        /// </summary>
        public object Clone()
        {
            return (MediaProfileObj)MemberwiseClone();
        }
        /// <summary>
        /// Uses node.OwnerDocument to create the attribute, so node cannot be an XmlDocument
        /// itself, whose OwnerDocument is null. It must also be a node whose Attributes collection
        /// exists, such as an XmlElement, or a NullReferenceException is thrown. Returns the
        /// appended attribute so callers can adjust it further.
        /// </summary>
        public static XmlAttribute SetXmlAttributeValue(XmlNode node, string attributeName, string attributeValue)
        {
            // The attribute must come from the same document as the node, or Append would reject
            // it.
            XmlAttribute attr = node.OwnerDocument.CreateAttribute(attributeName);
            attr.Value = attributeValue;
            node.Attributes.Append(attr);
            return attr;
        }

    }


}
