/*
 * Holds the public header fields of a converted file: three string codes with fixed defaults and
 * five enum fields that start as UNKNOWN. HeaderAnalyzer returns one of these, and loaders such as
 * GroupAuthorizationInformation inspect the category and file type in it.
 */
namespace ObjectConverter
{
    public class HeaderInfo
    {
        /// <summary>
        /// The string defaults apply whenever a header never sets these fields; no format or length
        /// check is made on assignment.
        /// </summary>
        private string machine_code_ = "0000";
        public string machine_code
        {
            get { return machine_code_; }
            set { machine_code_ = value; }
        }

        private string project_code_ = "v";
        public string project_code
        {
            get { return project_code_; }
            set { project_code_ = value; }
        }

        /// <summary>
        /// The version is kept as text; no parsing or range check happens here, so an unsupported
        /// version has to be detected by the header converter.
        /// </summary>
        private string version_ = "200";
        public string version
        {
            get { return version_; }
            set { version_ = value; }
        }

        /// <summary>
        /// The enum fields start as UNKNOWN; each loader rejects a file unless the category and
        /// file type were set on save.
        /// </summary>
        private CATEGORY_TYPE category_type_ = CATEGORY_TYPE.UNKNOWN;
        public CATEGORY_TYPE category_type
        {
            get { return category_type_; }
            set { category_type_ = value; }
        }

        private FILE_TYPE file_type_ = FILE_TYPE.UNKNOWN;
        public FILE_TYPE file_type
        {
            get { return file_type_; }
            set { file_type_ = value; }
        }

        /// <summary>
        /// GroupAuthorizationInformation's header check ignores area, model and color, so a file
        /// whose values here are still UNKNOWN passes that check.
        /// </summary>
        private AREA_CODE area_code_ = AREA_CODE.UNKNOWN;
        public AREA_CODE area_code
        {
            get { return area_code_; }
            set { area_code_ = value; }
        }

        private MODEL_TYPE model_ = MODEL_TYPE.UNKNOWN;
        public MODEL_TYPE model
        {
            get { return model_; }
            set { model_ = value; }
        }

        private COLOR_TYPE color_type_ = COLOR_TYPE.UNKNOWN;
        public COLOR_TYPE color_type
        {
            get { return color_type_; }
            set { color_type_ = value; }
        }
    }
}
