/*
 * Describes one XML file to write: its file name, the object to serialize, its root type and,
 * optionally, the namespaces to emit. Loaders add these to the list passed to
 * act_setSerializationInfo, one per output file; GroupAuthorizationInformation uses the
 * four-argument constructor to attach its namespace set.
 */
using System;
using System.Xml.Serialization;

namespace ObjectConverter
{
    public class SerializeInfo
    {
        public SerializeInfo()
        {
        }
        /// <summary>
        /// Leaves xml_namespace null; only the four-argument overload or the setter fills it.
        /// </summary>
        public SerializeInfo(String xml_file_name, Object class_obj, Type root_type)
        {
            xml_file_name_ = xml_file_name;
            class_obj_ = class_obj;
            xml_root_type_ = root_type;
        }
        public SerializeInfo(String xml_file_name, Object class_obj, Type root_type, XmlSerializerNamespaces ns)
        {
            xml_file_name_ = xml_file_name;
            class_obj_ = class_obj;
            xml_root_type_ = root_type;
            xml_namespace_ = ns;
        }
        public String xml_file_name
        {
            get { return xml_file_name_; }
            set { xml_file_name_ = value; }
        }

        public Object class_obj
        {
            get { return class_obj_; }
            set { class_obj_ = value; }
        }

        public Type xml_root_type
        {
            get { return xml_root_type_; }
            set { xml_root_type_ = value; }
        }	

        public XmlSerializerNamespaces xml_namespace
        {
            get { return xml_namespace_; }
            set { xml_namespace_ = value; }
        }

        /// <summary>
        /// No defaults here, so after the parameterless constructor every field is null until its
        /// property is set.
        /// </summary>
        private String xml_file_name_;
        private Object class_obj_;
        private Type xml_root_type_;	
        private XmlSerializerNamespaces xml_namespace_;
    }
}
