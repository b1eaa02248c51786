namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties {


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Icons {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Icons() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons", typeof(Icons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap AccessDevice_16 {
            get {
                object obj = ResourceManager.GetObject("AccessDevice_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessDevice_32 {
            get {
                object obj = ResourceManager.GetObject("AccessDevice_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessDeviceBW_16 {
            get {
                object obj = ResourceManager.GetObject("AccessDeviceBW_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessServer_16 {
            get {
                object obj = ResourceManager.GetObject("AccessServer_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessServer_32 {
            get {
                object obj = ResourceManager.GetObject("AccessServer_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessServerBW_16 {
            get {
                object obj = ResourceManager.GetObject("AccessServerBW_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessTable_16 {
            get {
                object obj = ResourceManager.GetObject("AccessTable_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessTable_32 {
            get {
                object obj = ResourceManager.GetObject("AccessTable_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AccessTableBW_16 {
            get {
                object obj = ResourceManager.GetObject("AccessTableBW_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AddItem_24 {
            get {
                object obj = ResourceManager.GetObject("AddItem_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap App_48 {
            get {
                object obj = ResourceManager.GetObject("App_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon App_multi {
            get {
                object obj = ResourceManager.GetObject("App_multi", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ArrowBack_32 {
            get {
                object obj = ResourceManager.GetObject("ArrowBack_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ArrowDown_32 {
            get {
                object obj = ResourceManager.GetObject("ArrowDown_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ArrowNext_32 {
            get {
                object obj = ResourceManager.GetObject("ArrowNext_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ArrowUp_32 {
            get {
                object obj = ResourceManager.GetObject("ArrowUp_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar1Act {
            get {
                object obj = ResourceManager.GetObject("Bar1Act", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar1ActCheck {
            get {
                object obj = ResourceManager.GetObject("Bar1ActCheck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar1NonAct {
            get {
                object obj = ResourceManager.GetObject("Bar1NonAct", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar1Select {
            get {
                object obj = ResourceManager.GetObject("Bar1Select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar1SelectCheck {
            get {
                object obj = ResourceManager.GetObject("Bar1SelectCheck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar2Act {
            get {
                object obj = ResourceManager.GetObject("Bar2Act", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar2ActCheck {
            get {
                object obj = ResourceManager.GetObject("Bar2ActCheck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar2NonAct {
            get {
                object obj = ResourceManager.GetObject("Bar2NonAct", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar2Select {
            get {
                object obj = ResourceManager.GetObject("Bar2Select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Bar2SelectCheck {
            get {
                object obj = ResourceManager.GetObject("Bar2SelectCheck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Basic_16 {
            get {
                object obj = ResourceManager.GetObject("Basic_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BasicSetting {
            get {
                object obj = ResourceManager.GetObject("BasicSetting", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Connection_16 {
            get {
                object obj = ResourceManager.GetObject("Connection_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBBuffer_16 {
            get {
                object obj = ResourceManager.GetObject("DBBuffer_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBBuffer_32 {
            get {
                object obj = ResourceManager.GetObject("DBBuffer_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBDelete {
            get {
                object obj = ResourceManager.GetObject("DBDelete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBFieldBrowse {
            get {
                object obj = ResourceManager.GetObject("DBFieldBrowse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBInsert {
            get {
                object obj = ResourceManager.GetObject("DBInsert", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBMultiSelect {
            get {
                object obj = ResourceManager.GetObject("DBMultiSelect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBProcedure {
            get {
                object obj = ResourceManager.GetObject("DBProcedure", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBSelect {
            get {
                object obj = ResourceManager.GetObject("DBSelect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBTableBrowse {
            get {
                object obj = ResourceManager.GetObject("DBTableBrowse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DBUpdate {
            get {
                object obj = ResourceManager.GetObject("DBUpdate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DeformUnit {
            get {
                object obj = ResourceManager.GetObject("DeformUnit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DeleteItem_24 {
            get {
                object obj = ResourceManager.GetObject("DeleteItem_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DeviceTag_16 {
            get {
                object obj = ResourceManager.GetObject("DeviceTag_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DeviceTag_32 {
            get {
                object obj = ResourceManager.GetObject("DeviceTag_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DeviceTagBW_16 {
            get {
                object obj = ResourceManager.GetObject("DeviceTagBW_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Diagnose_24 {
            get {
                object obj = ResourceManager.GetObject("Diagnose_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gx3 {
            get {
                object obj = ResourceManager.GetObject("gx3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Help_24 {
            get {
                object obj = ResourceManager.GetObject("Help_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Home_16 {
            get {
                object obj = ResourceManager.GetObject("Home_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Home_32 {
            get {
                object obj = ResourceManager.GetObject("Home_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ImportAdd_32 {
            get {
                object obj = ResourceManager.GetObject("ImportAdd_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ImportDelete_32 {
            get {
                object obj = ResourceManager.GetObject("ImportDelete_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ImportDeleteAll_32 {
            get {
                object obj = ResourceManager.GetObject("ImportDeleteAll_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Job_16 {
            get {
                object obj = ResourceManager.GetObject("Job_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Job_32 {
            get {
                object obj = ResourceManager.GetObject("Job_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JobBase {
            get {
                object obj = ResourceManager.GetObject("JobBase", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JobBW_16 {
            get {
                object obj = ResourceManager.GetObject("JobBW_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap JobExtend {
            get {
                object obj = ResourceManager.GetObject("JobExtend", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Manage_24 {
            get {
                object obj = ResourceManager.GetObject("Manage_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MatrixLED_16 {
            get {
                object obj = ResourceManager.GetObject("MatrixLED_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MatrixLED_32 {
            get {
                object obj = ResourceManager.GetObject("MatrixLED_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Network_16 {
            get {
                object obj = ResourceManager.GetObject("Network_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Network_32 {
            get {
                object obj = ResourceManager.GetObject("Network_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NetworkBW_16 {
            get {
                object obj = ResourceManager.GetObject("NetworkBW_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap New_24 {
            get {
                object obj = ResourceManager.GetObject("New_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OneShot_24 {
            get {
                object obj = ResourceManager.GetObject("OneShot_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Open_24 {
            get {
                object obj = ResourceManager.GetObject("Open_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Option_16 {
            get {
                object obj = ResourceManager.GetObject("Option_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PortCH1 {
            get {
                object obj = ResourceManager.GetObject("PortCH1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PortCH2 {
            get {
                object obj = ResourceManager.GetObject("PortCH2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PortCHBoth {
            get {
                object obj = ResourceManager.GetObject("PortCHBoth", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseDown {
            get {
                object obj = ResourceManager.GetObject("PulseDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseOFF {
            get {
                object obj = ResourceManager.GetObject("PulseOFF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseON {
            get {
                object obj = ResourceManager.GetObject("PulseON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUP {
            get {
                object obj = ResourceManager.GetObject("PulseUP", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUPDown1 {
            get {
                object obj = ResourceManager.GetObject("PulseUPDown1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUpDown2 {
            get {
                object obj = ResourceManager.GetObject("PulseUpDown2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUpDown3 {
            get {
                object obj = ResourceManager.GetObject("PulseUpDown3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUpDown4 {
            get {
                object obj = ResourceManager.GetObject("PulseUpDown4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUpDown5 {
            get {
                object obj = ResourceManager.GetObject("PulseUpDown5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUpDown6 {
            get {
                object obj = ResourceManager.GetObject("PulseUpDown6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PulseUpDown7 {
            get {
                object obj = ResourceManager.GetObject("PulseUpDown7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Read_24 {
            get {
                object obj = ResourceManager.GetObject("Read_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Restart_24 {
            get {
                object obj = ResourceManager.GetObject("Restart_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route01 {
            get {
                object obj = ResourceManager.GetObject("Route01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route02 {
            get {
                object obj = ResourceManager.GetObject("Route02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route03 {
            get {
                object obj = ResourceManager.GetObject("Route03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route04 {
            get {
                object obj = ResourceManager.GetObject("Route04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route05 {
            get {
                object obj = ResourceManager.GetObject("Route05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route06 {
            get {
                object obj = ResourceManager.GetObject("Route06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route07 {
            get {
                object obj = ResourceManager.GetObject("Route07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route08 {
            get {
                object obj = ResourceManager.GetObject("Route08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route09 {
            get {
                object obj = ResourceManager.GetObject("Route09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route10 {
            get {
                object obj = ResourceManager.GetObject("Route10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route11 {
            get {
                object obj = ResourceManager.GetObject("Route11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route12 {
            get {
                object obj = ResourceManager.GetObject("Route12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route13 {
            get {
                object obj = ResourceManager.GetObject("Route13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route14 {
            get {
                object obj = ResourceManager.GetObject("Route14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route15 {
            get {
                object obj = ResourceManager.GetObject("Route15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route16 {
            get {
                object obj = ResourceManager.GetObject("Route16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route17 {
            get {
                object obj = ResourceManager.GetObject("Route17", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route18 {
            get {
                object obj = ResourceManager.GetObject("Route18", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route19 {
            get {
                object obj = ResourceManager.GetObject("Route19", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route20 {
            get {
                object obj = ResourceManager.GetObject("Route20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route21 {
            get {
                object obj = ResourceManager.GetObject("Route21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route22 {
            get {
                object obj = ResourceManager.GetObject("Route22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route23 {
            get {
                object obj = ResourceManager.GetObject("Route23", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route24 {
            get {
                object obj = ResourceManager.GetObject("Route24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route25 {
            get {
                object obj = ResourceManager.GetObject("Route25", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route26 {
            get {
                object obj = ResourceManager.GetObject("Route26", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route27 {
            get {
                object obj = ResourceManager.GetObject("Route27", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route28 {
            get {
                object obj = ResourceManager.GetObject("Route28", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route29 {
            get {
                object obj = ResourceManager.GetObject("Route29", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Route30 {
            get {
                object obj = ResourceManager.GetObject("Route30", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Save_24 {
            get {
                object obj = ResourceManager.GetObject("Save_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Security_16 {
            get {
                object obj = ResourceManager.GetObject("Security_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Security_32 {
            get {
                object obj = ResourceManager.GetObject("Security_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ServerApp {
            get {
                object obj = ResourceManager.GetObject("ServerApp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ServerDB {
            get {
                object obj = ResourceManager.GetObject("ServerDB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Stop_24 {
            get {
                object obj = ResourceManager.GetObject("Stop_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Structure_16 {
            get {
                object obj = ResourceManager.GetObject("Structure_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TimeBase {
            get {
                object obj = ResourceManager.GetObject("TimeBase", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerAND {
            get {
                object obj = ResourceManager.GetObject("TriggerAND", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerANDMulti {
            get {
                object obj = ResourceManager.GetObject("TriggerANDMulti", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerControlCPU {
            get {
                object obj = ResourceManager.GetObject("TriggerControlCPU", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerMulti {
            get {
                object obj = ResourceManager.GetObject("TriggerMulti", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerMultiHandshake {
            get {
                object obj = ResourceManager.GetObject("TriggerMultiHandshake", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerOR {
            get {
                object obj = ResourceManager.GetObject("TriggerOR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerORMulti {
            get {
                object obj = ResourceManager.GetObject("TriggerORMulti", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerPremise1stLimit {
            get {
                object obj = ResourceManager.GetObject("TriggerPremise1stLimit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerSingle {
            get {
                object obj = ResourceManager.GetObject("TriggerSingle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerSingleHandshake {
            get {
                object obj = ResourceManager.GetObject("TriggerSingleHandshake", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TriggerUniversal {
            get {
                object obj = ResourceManager.GetObject("TriggerUniversal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Update_24 {
            get {
                object obj = ResourceManager.GetObject("Update_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Variable_16 {
            get {
                object obj = ResourceManager.GetObject("Variable_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Variable_32 {
            get {
                object obj = ResourceManager.GetObject("Variable_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Verify_24 {
            get {
                object obj = ResourceManager.GetObject("Verify_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Write_24 {
            get {
                object obj = ResourceManager.GetObject("Write_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
