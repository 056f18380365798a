/*
 * Reads per-model capability data from an XML configuration held in the base handler's document,
 * and caches one model object per name. A lookup finds the model element by its name attribute and
 * climbs two levels to the group element that holds the shared limits. It then turns those limit
 * attributes, and the children of the group's media-profile element, into numbers and support
 * flags. Each name is loaded at most once, and later calls return the cached object, including a
 * cached null for an unknown name. The document must be loaded before the first lookup.
 */
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling
{
    /// <summary>
    /// The document field, the HANDLER_FILENAME field and ThrowNotInitedException used here are not
    /// declared in this class and come from BaseHandler, and ModelHandler calls Init on it.
    /// </summary>
    public class BackupRestoreModelGroupHandler : BaseHandler
    {
        /// <summary>
        /// Cache keyed by model name using the default case-sensitive ordinal comparison, so "A"
        /// and "a" are separate entries; a value is null when that name was not found in the
        /// document.
        /// </summary>
        private Dictionary<string, BackupRestoreModel> modelDictionary;

        private const string ModelTypeAttibute = "name";

        private const string SearchModelString = "//model[@name='{0}']";

        private const string model_list = "model-list";
        /// <summary>
        /// Attribute names read from the shared group element and parsed as integer limits.
        /// </summary>
        private const string SizeProfileMax = "size-profile-max";
        private const string MediaProfileMax = "media-profile-max";
        private const string AssignedSizeProfileToMediaProfile = "assigned-size-profile-to-media-profile-max";

        /// <summary>
        /// Element names that may appear under the group's media-profile element; only some of them
        /// are matched when the support flags are computed.
        /// </summary>
        private const string MediaProfile = "media-profile";
        private const string MediaProfileState = "media-profile-state";
        private const string MediaProfileGroupInformationList = "media-profile-group-information-list";
        private const string MediaProfileGroupInformationId = "media-profile-group-information-id";
        private const string MediaProfileGroupInformationAttributes = "media-profile-group-information-attributes";
        private const string MediaProfileGroupInformationAttributeName = "media-profile-group-information-attribute-name";
        private const string MediaProfileGroupInformationAttributeDescription = "media-profile-group-information-attribute-description";
        private const string MediaProfileGroupInformationAttributeWeight = "media-profile-group-information-attribute-weight";
        private const string MediaProfileGroupInformationAttributeColorName = "media-profile-group-information-attribute-color-name";
        private const string MediaProfileGroupInformationAttributeCustomColorName = "media-profile-group-information-attribute-custom-color-name";
        private const string MediaProfileGroupInformationAttributeTabCollationOrder = "media-profile-group-information-attribute-tab-collation-order";
        private const string MediaProfileGroupInformationAttributeTabWidth = "media-profile-group-information-attribute-tab-width";
        private const string MediaProfileGroupInformationAttributeTabEdge = "media-profile-group-information-attribute-tab-edge";
        private const string MediaProfileGroupInformationAttributeTabExtensionDistance = "media-profile-group-information-attribute-tab-extension-distance";
        private const string MediaProfileGroupInformationAttributeTabOffset = "media-profile-group-information-attribute-tab-offset";
        private const string MediaProfileGroupInformationAttributeTabPerBank = "media-profile-group-information-attribute-tab-per-bank";
        private const string MediaProfileGroupInformationAttributeTexture = "media-profile-group-information-attribute-texture";
        private const string MediaProfileGroupInformationAttributeBrightness = "media-profile-group-information-attribute-brightness";
        private const string MediaProfileGroupInformationAttributeHoleType = "media-profile-group-information-attribute-hole-type";
        private const string MediaProfileGroupInformationAttributePaperType = "media-profile-group-information-attribute-paper-type";
        private const string MediaProfileGroupInformationAttributePaperTypeDetail = "media-profile-group-information-attribute-paper-type-detail";
        private const string MediaProfileGroupInformationAttributePrintingTechnology = "media-profile-group-information-attribute-printing-technology";
        private const string MediaProfileGroupInformationAttributeSetCount = "media-profile-group-information-attribute-set-count";
        private const string MediaProfileGroupInformationAttributeMediaFrontColorProfile = "media-profile-group-information-attribute-media-front-color-profile";
        private const string MediaProfileGroupInformationAttributeMediaBackColorProfile = "media-profile-group-information-attribute-media-back-color-profile";
        private const string MediaProfileGroupInformationAttributeThickness = "media-profile-group-information-attribute-thickness";
        private const string MediaProfileGroupInformationAttributeInTray = "media-profile-group-information-attribute-in-tray";
        private const string MediaProfileGroupInformationAttributeUsBasicSize = "media-profile-group-information-attribute-us-basic-size";
        private const string MediaProfileGroupInformationAttributeImageableSides = "media-profile-group-information-attribute-imageable-sides";
        private const string MediaProfileGroupInformationAttributeGrade = "media-profile-group-information-attribute-grade";
        private const string MediaProfileGroupInformationAttributeOpacity = "media-profile-group-information-attribute-opacity";
        private const string MediaProfileGroupInformationAttributeOpacityLevel = "media-profile-group-information-attribute-opacity-level";
        private const string MediaProfileGroupInformationAttributePrePrinted = "media-profile-group-information-attribute-pre-printed";
        private const string MediaProfileGroupInformationAttributeRecycledContent = "media-profile-group-information-attribute-recycled-content";
        private const string MediaProfileGroupInformationAttributeFrontCoating = "media-profile-group-information-attribute-front-coating";
        private const string MediaProfileGroupInformationAttributeBackCoating = "media-profile-group-information-attribute-back-coating";
        private const string MediaProfileGroupInformationAttributeCieTint = "media-profile-group-information-attribute-cie-tint";
        private const string MediaProfileGroupInformationAttributeCieWhiteness = "media-profile-group-information-attribute-cie-whiteness";
        private const string MediaProfileGroupInformationAttributeFrontGlossValue = "media-profile-group-information-attribute-front-gloss-value";
        private const string MediaProfileGroupInformationAttributeBackGlossValue = "media-profile-group-information-attribute-back-gloss-value";
        private const string MediaProfileGroupInformationAttributeCieLabColorL = "media-profile-group-information-attribute-cie-lab-color-l";
        private const string MediaProfileGroupInformationAttributeCieLabColorA = "media-profile-group-information-attribute-cie-lab-color-a";
        private const string MediaProfileGroupInformationAttributeCieLabColorB = "media-profile-group-information-attribute-cie-lab-color-b";
        private const string MediaProfileGroupInformationAttributeMediaUnit = "media-profile-group-information-attribute-media-unit";
        private const string MediaProfileGroupInformationXjmfAttribute = "media-profile-group-information-xjmf-attribute";
        private const string MediaProfileSizeAttributes = "media-profile-size-attributes";
        private const string MediaProfileSizeAttributeSizeName = "media-profile-size-attribute-size-name";
        private const string MediaProfileSizeAttributeDimensionX = "media-profile-size-attribute-dimension-x";
        private const string MediaProfileSizeAttributeDimensionY = "media-profile-size-attribute-dimension-y";
        private const string MediaProfileSizeAttributeDimensionUnit = "media-profile-size-attribute-dimension-unit";
        private const string MediaProfileMediaAttributes = "media-profile-media-attributes";
        private const string MediaProfileMediaAttributeName = "media-profile-media-attribute-name";
        private const string MediaProfileMediaAttributePaperSize = "media-profile-media-attribute-paper-size";
        private const string MediaProfileMediaAttributeGrainDirection = "media-profile-media-attribute-grain-direction";
        private const string MediaProfileMediaAttributeProductId = "media-profile-media-attribute-product-id";
        private const string MediaProfileMediaAttributeFeedDirection = "media-profile-media-attribute-feed-direction";
        private const string MediaProfileXjmfAttribute = "media-profile-xjmf-attribute";
        private const string MediaProfileEngineAttributes = "media-profile-engine-attributes";
        private const string MediaProfileEngineAttributeFrontAdjust1 = "media-profile-engine-attribute-front-adjust-1";
        private const string MediaProfileEngineAttributeFrontAdjust2 = "media-profile-engine-attribute-front-adjust-2";
        private const string MediaProfileEngineAttributeLeftAdjust1 = "media-profile-engine-attribute-left-adjust-1";
        private const string MediaProfileEngineAttributeLeftAdjust2 = "media-profile-engine-attribute-left-adjust-2";
        private const string MediaProfileEngineAttributeCurlCorrectFu = "media-profile-engine-attribute-curl-correct-fu";
        private const string MediaProfileEngineAttributeCurlCorrectFd = "media-profile-engine-attribute-curl-correct-fd";
        private const string MediaProfileEngineAttributeAirVolume = "media-profile-engine-attribute-air-volume";
        private const string MediaProfileEngineAttributeGlossAdjust = "media-profile-engine-attribute-gloss-adjust";
        private const string MediaProfileEngineAttributeFrontMargineAdjust = "media-profile-engine-attribute-front-margine-adjust";
        private const string MediaProfileEngineAttributeBackMargineAdjust = "media-profile-engine-attribute-back-margine-adjust";
        private const string MediaProfileEngineAttributeWrinkleCorrect1 = "media-profile-engine-attribute-wrinkle-corrent-1";
        private const string MediaProfileEngineAttributeWrinkleCorrect2 = "media-profile-engine-attribute-wrinkle-corrent-2";
        private const string MediaProfileEngineAttributeTransVoltage1 = "media-profile-engine-attribute-trans-voltage-1";
        private const string MediaProfileEngineAttributeTransVoltage2 = "media-profile-engine-attribute-trans-voltage-2";
        private const string MediaProfileEngineAttributeTonerLimitMode = "media-profile-engine-attribute-toner-limit-mode";
        private const string MediaProfileEngineAttributeEmbossDepth = "media-profile-engine-attribute-emboss-depth";

        private const string SizeProfile = "size-profile";
        private const string SizeProfileId = "size-profile-id";
        private const string SizeProfileState = "size-profile-state";
        private const string SizeProfileSizeAttributes = "size-profile-size-attributes";
        private const string SizeProfileSizeAttributeSizeName = "size-profile-size-attribute-size-name";
        private const string SizeProfileSizeAttributeDimensionX = "size-profile-size-attribute-dimension-x";
        private const string SizeProfileSizeAttributeDimensionY = "size-profile-size-attribute-dimension-y";
        private const string SizeProfileSizeAttributeDimensionUnit = "size-profile-size-attribute-dimension-unit";


        /// <summary>
        /// Starts with an empty cache and names the configuration file in the base class. No XML is
        /// read here, so the document must be loaded before the first lookup; ModelHandler calls
        /// Init right after construction.
        /// </summary>
        public BackupRestoreModelGroupHandler()
        {
            modelDictionary = new Dictionary<string, BackupRestoreModel>();
            HANDLER_FILENAME = "Conf\\BackupRestoreModelGroup.xml";
        }

        /// <summary>
        /// Returns the cached model for the name and loads it on the first request. An unknown name
        /// is cached as null, so the XML is not searched for it again and every later call also
        /// returns null. A null name makes the dictionary throw ArgumentNullException before any
        /// lookup.
        /// </summary>
        public BackupRestoreModel GetBackupRestoreModel(string modelName)
        {
            if (!modelDictionary.ContainsKey(modelName))
            {
                // Stored only after loading returns normally; if loading throws, for example on a
                // bad number or a missing grandparent, nothing is cached and the next call tries
                // again.
                modelDictionary[modelName] = LoadBackupRestoreModel(modelName);
            }
            return modelDictionary[modelName];
        }

        /// <summary>
        /// Builds a model from the configuration, or returns null when no model element has the
        /// given name. Limits come from attributes of the model's grandparent. Support flags come
        /// from the direct children of that grandparent's first media-profile child. So every model
        /// listed under the same group gets identical limits and flags.
        /// </summary>
        private BackupRestoreModel LoadBackupRestoreModel(string modelName)
        {
            // Stays null unless the search below finds a matching element.
            BackupRestoreModel device = null;
            // Guard for a document that was never loaded, because the lookup after it needs a
            // non-null document.
            if (document == null)
            {
                ThrowNotInitedException(this);
            }

            // SelectSingleNode returns null rather than throwing when nothing matches, which leads
            // to the null return below.
            XmlNode mdlNode = document.SelectSingleNode(
                string.Format(SearchModelString, modelName)
            );

            if (mdlNode != null)
            {
                device = new BackupRestoreModel();
                device.ModelName = modelName;

                // Climbs from the model element to the group that holds the limits, e.g. group >
                // list > model. The grandparent must be an element. For a model that is the root
                // or sits directly under it, the grandparent is null or the document itself, whose
                // Attributes is null, and the next line throws NullReferenceException.
                XmlNode modelNodeData = mdlNode.ParentNode.ParentNode;
                // Each limit is optional, and a missing attribute leaves the model's own default.
                // A present one is parsed by Convert.ToInt32 with the current culture:
                // size-profile-max="20" gives MaxSizeProfile 20. An empty or non-numeric value
                // throws FormatException, and one outside the Int32 range throws
                // OverflowException.
                XmlAttribute valSizeProfileMax = modelNodeData.Attributes[SizeProfileMax];
                if (valSizeProfileMax != null)
                {
                    device.MaxSizeProfile = System.Convert.ToInt32(valSizeProfileMax.Value);
                }
                XmlAttribute valMediaProfileMax = modelNodeData.Attributes[MediaProfileMax];
                if (valMediaProfileMax != null)
                {
                    device.MaxMediaProfile = System.Convert.ToInt32(valMediaProfileMax.Value);
                }
                XmlAttribute valMaxAssignedSizeProfile = modelNodeData.Attributes[AssignedSizeProfileToMediaProfile];
                if (valMaxAssignedSizeProfile != null)
                {
                    device.MaxAssignedSizeProfile = System.Convert.ToInt32(valMaxAssignedSizeProfile.Value);
                }
                
                // A relative name selects only the first media-profile child element of the group,
                // so further media-profile elements are ignored. When there is none, every flag
                // keeps its default.
                XmlNode xmlNodeMedia = modelNodeData.SelectSingleNode(MediaProfile);
                if (xmlNodeMedia != null)
                {
                    // Only direct children are inspected. An element nested deeper, such as one
                    // inside media-profile-media-attributes, sets no flag even if its name matches
                    // a case below.
                    foreach (XmlNode childMdlNode in xmlNodeMedia.ChildNodes)
                    {
                        // Matching is on the exact element name, including any prefix. Presence
                        // alone sets the flag: the element's content and attributes are not read,
                        // and a repeated element just sets the same flag again. Flags are only
                        // ever set to true here, never cleared.
                        switch (childMdlNode.Name)
                        {
                            case MediaProfileGroupInformationAttributeName:
                                device.IsMediaProfileNameSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeDescription:
                                device.IsDescriptionSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeWeight:
                                device.IsMediaWeightSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeColorName:
                                device.IsColorNameSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeTexture:
                                device.IsTextureSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeHoleType:
                                device.IsHoleTypeSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributePaperType:
                                device.IsTypeSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributePaperTypeDetail:
                                device.IsTypeDetailsSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributePrePrinted:
                                device.IsPrePrintedSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeRecycledContent:
                                device.IsRecycledContentSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeFrontCoating:
                                device.IsFrontCoatingSupported = true;
                                break;
                            case MediaProfileGroupInformationAttributeBackCoating:
                                device.IsBackCoatingSupported = true;
                                break;
                            // The dimension-unit, feed-direction and grain-direction cases use
                            // size- and media-attribute names, yet they still match only when
                            // those elements sit directly under media-profile.
                            case MediaProfileSizeAttributeDimensionUnit:
                                device.IsMediaProfileDimensionalUnitSupported = true;
                                break;
                            case MediaProfileMediaAttributeFeedDirection:
                                device.IsFeedDirectionSupported = true;
                                break;
                            case MediaProfileMediaAttributeGrainDirection:
                                device.IsGrainDirectionSupported = true;
                                break;
                            // Only the fifteen names listed in this switch set a flag. Every other
                            // child leaves the model unchanged, including the remaining attribute
                            // constants, size-profile entries and text or comment nodes such as
                            // #text.
                            default: break;
                        }
                    }
                }
            }

            // Null when the name was not found; GetBackupRestoreModel caches that null like any
            // other result.
            return device;
        }

    }
}
