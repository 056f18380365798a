namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DISPLAY_ITEM_TYPE {
        
        COLOR_SELECTION,
        
        ORIGINAL_SIZE_MIXED,
        
        ORIGINAL_SIZE,
        
        ORIGINAL_ORIENTATION,
        
        DUPLEX_SEPARATION,
        
        CONTINUOUS_SCAN,
        
        COMBINE_MODE,
        
        MARGIN_SETTING,
        
        PAPER_SELECTION,
        
        ZOOM,
        
        AUTO_IMAGE_ROTATION,
        
        ORIGINAL_IMAGE,
        
        DENSITY,
        
        BACKGROUND_EXPOSURE,
        
        PREVENT_BLEED_THROUGH,
        
        ECOPRINT,
        
        HUE_ADJUSTMENT,
        
        COLOR_BALANCE,
        
        SHARPNESS,
        
        SATURATION_ADJUSTMENT,
        
        STAPLE,
        
        SORT,
        
        OUTPUT_BIN,
        
        COPIES,
        
        JOB_END_REPORT,
        
        INPUT_DOCUMENT_NAME,
        
        PRIORITY_OVERRIDE,
        
        ONE_TOUCH,
        
        ADDRESS_BOOK,
        
        EXT_ADDRESS_BOOK,
        
        NEW_MAIL,
        
        NEW_FOLDER,
        
        NEW_FAX,
        
        WSD_SCAN,
        
        FAX_POLLING_RECEPTION,
        
        FAX_DIRECT_TRANSMISSION,
        
        FAX_TIMER_SEND,
        
        FTP_ENCRYPT_SEND,
        
        DUPLEX_BOOKLET,
        
        SENDING_SIZE,
        
        SCAN_RESOLUTION,
        
        FAX_RESOLUTION,
        
        FILE_FORMAT,
        
        FILE_SEPARATION,
        
        MAIL_INFORMATION,
        
        SEND_RESULT_REPORT,
        
        QUIET_MODE,
        
        BLANK_PAGE_SKIP,
        
        CONTRAST,
        
        ID_CARD_COPY,
        
        AUTO_FILE_DELETION,
        
        AUTO_FILE_DELETION_FOR_SEND,
        
        FAX_SERVER,
        
        STORING_SIZE_SELECT,
        
        LONG_ORIGINAL,
        
        CHINA_RED,
        
        CLIPPING_OUTSIDE_ERASE,
        
        BOX_FILE_SELECTION,
        
        BINARIZATION,
        
        PAPER_FOLD_DETECT,
        
        BORDER_ERASE,
        
        MAIL_ENCRYPTED,
        
        MAIL_SIGNED,
        
        MULTI_FEED_DETECT,
        
        ERASE_COLORS,
        
        IMAGE_DETECT_DETECTION,
        
        DOCUMENT_PATH,
        
        BUSINESS_CARD_MODE,
    }
}
