namespace GalleRex.MESInterfaceUnit.AddinLayer.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.AddinLayer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The add-in data holds more than {0} add-ins.
        /// </summary>
        internal static string CsvImportErrMsg_AddinNumOverLimit {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_AddinNumOverLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following data addresses are duplicated.
        /// </summary>
        internal static string CsvImportErrMsg_DataAddressDuplication1 {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_DataAddressDuplication1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag ID {0} ({1}), component ID {2} ({3})
        /// </summary>
        internal static string CsvImportErrMsg_DataAddressDuplication2 {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_DataAddressDuplication2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: the data address of tag ID {1}, component ID {2} is not valid for {3}. 
        /// </summary>
        internal static string CsvImportErrMsg_DataAddressIncorrect {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_DataAddressIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: ID {1}: {2}
        /// </summary>
        internal static string CsvImportErrMsg_Info3_NoLineNumber {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_Info3_NoLineNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} (line {1}): ID {2}: {3}
        /// </summary>
        internal static string CsvImportErrMsg_Info4_NoItemName {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_Info4_NoItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} (line {1}, {2}): ID {3}: {4}
        /// </summary>
        internal static string CsvImportErrMsg_Info5_Full {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_Info5_Full", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The add-in data of device ID {1} (add-in ID {0}) is missing or does not match the project.
        /// </summary>
        internal static string CsvImportErrMsg_TargetDeviceNoIncorrect {
            get {
                return ResourceManager.GetString("CsvImportErrMsg_TargetDeviceNoIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag ID {0} ({1})
        /// </summary>
        internal static string ErrMsg_Target_DeviceTag {
            get {
                return ResourceManager.GetString("ErrMsg_Target_DeviceTag", resourceCulture);
            }
        }
    }
}
