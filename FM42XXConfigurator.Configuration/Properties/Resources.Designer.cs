namespace FM42XXConfigurator.Configuration.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FM42XXConfigurator.Configuration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        internal static string Autobaudrate {
            get {
                return ResourceManager.GetString("Autobaudrate", resourceCulture);
            }
        }
        
        internal static string BadLat {
            get {
                return ResourceManager.GetString("BadLat", resourceCulture);
            }
        }
        
        internal static string BadLong {
            get {
                return ResourceManager.GetString("BadLong", resourceCulture);
            }
        }
        
        internal static string ByteDescription_0 {
            get {
                return ResourceManager.GetString("ByteDescription_0", resourceCulture);
            }
        }
        
        internal static string ByteDescription_1 {
            get {
                return ResourceManager.GetString("ByteDescription_1", resourceCulture);
            }
        }
        
        internal static string ByteDescription_2 {
            get {
                return ResourceManager.GetString("ByteDescription_2", resourceCulture);
            }
        }
        
        internal static string ByteDescription_3 {
            get {
                return ResourceManager.GetString("ByteDescription_3", resourceCulture);
            }
        }
        
        internal static string ByteDescription_4 {
            get {
                return ResourceManager.GetString("ByteDescription_4", resourceCulture);
            }
        }
        
        internal static string ByteDescription_5 {
            get {
                return ResourceManager.GetString("ByteDescription_5", resourceCulture);
            }
        }
        
        internal static string ByteDescription_6 {
            get {
                return ResourceManager.GetString("ByteDescription_6", resourceCulture);
            }
        }
        
        internal static string ByteDescription_7 {
            get {
                return ResourceManager.GetString("ByteDescription_7", resourceCulture);
            }
        }
        
        internal static string CAN_ID {
            get {
                return ResourceManager.GetString("CAN_ID", resourceCulture);
            }
        }
        
        internal static string CANIdType {
            get {
                return ResourceManager.GetString("CANIdType", resourceCulture);
            }
        }
        
        internal static string CANIdType_11Bit {
            get {
                return ResourceManager.GetString("CANIdType_11Bit", resourceCulture);
            }
        }
        
        internal static string CANIdType_29Bit {
            get {
                return ResourceManager.GetString("CANIdType_29Bit", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap circ {
            get {
                object obj = ResourceManager.GetObject("circ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string Dallas_X {
            get {
                return ResourceManager.GetString("Dallas_X", resourceCulture);
            }
        }
        
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string HighLevelLowLevelWarning {
            get {
                return ResourceManager.GetString("HighLevelLowLevelWarning", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_0 {
            get {
                return ResourceManager.GetString("IOEnableValue_0", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_1 {
            get {
                return ResourceManager.GetString("IOEnableValue_1", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_10 {
            get {
                return ResourceManager.GetString("IOEnableValue_10", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_11 {
            get {
                return ResourceManager.GetString("IOEnableValue_11", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_2 {
            get {
                return ResourceManager.GetString("IOEnableValue_2", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_3 {
            get {
                return ResourceManager.GetString("IOEnableValue_3", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_4 {
            get {
                return ResourceManager.GetString("IOEnableValue_4", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_5 {
            get {
                return ResourceManager.GetString("IOEnableValue_5", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_6 {
            get {
                return ResourceManager.GetString("IOEnableValue_6", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_7 {
            get {
                return ResourceManager.GetString("IOEnableValue_7", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_8 {
            get {
                return ResourceManager.GetString("IOEnableValue_8", resourceCulture);
            }
        }
        
        internal static string IOEnableValue_9 {
            get {
                return ResourceManager.GetString("IOEnableValue_9", resourceCulture);
            }
        }
        
        internal static string IOType_AccelerationEvent {
            get {
                return ResourceManager.GetString("IOType_AccelerationEvent", resourceCulture);
            }
        }
        
        internal static string IOType_AnalogInput1 {
            get {
                return ResourceManager.GetString("IOType_AnalogInput1", resourceCulture);
            }
        }
        
        internal static string IOType_AnalogInput2 {
            get {
                return ResourceManager.GetString("IOType_AnalogInput2", resourceCulture);
            }
        }
        
        internal static string IOType_AnalogInput3 {
            get {
                return ResourceManager.GetString("IOType_AnalogInput3", resourceCulture);
            }
        }
        
        internal static string IOType_AnalogInput4 {
            get {
                return ResourceManager.GetString("IOType_AnalogInput4", resourceCulture);
            }
        }
        
        internal static string IOType_BatLevel {
            get {
                return ResourceManager.GetString("IOType_BatLevel", resourceCulture);
            }
        }
        
        internal static string IOType_BatVoltage {
            get {
                return ResourceManager.GetString("IOType_BatVoltage", resourceCulture);
            }
        }
        
        internal static string IOType_CurrentProfile {
            get {
                return ResourceManager.GetString("IOType_CurrentProfile", resourceCulture);
            }
        }
        
        internal static string IOType_Dallas_X {
            get {
                return ResourceManager.GetString("IOType_Dallas_X", resourceCulture);
            }
        }
        
        internal static string IOType_DallasIButton {
            get {
                return ResourceManager.GetString("IOType_DallasIButton", resourceCulture);
            }
        }
        
        internal static string IOType_DashDisplay {
            get {
                return ResourceManager.GetString("IOType_DashDisplay", resourceCulture);
            }
        }
        
        internal static string IOType_DigitalInput1 {
            get {
                return ResourceManager.GetString("IOType_DigitalInput1", resourceCulture);
            }
        }
        
        internal static string IOType_DigitalInput2 {
            get {
                return ResourceManager.GetString("IOType_DigitalInput2", resourceCulture);
            }
        }
        
        internal static string IOType_DigitalInput3 {
            get {
                return ResourceManager.GetString("IOType_DigitalInput3", resourceCulture);
            }
        }
        
        internal static string IOType_DigitalInput4 {
            get {
                return ResourceManager.GetString("IOType_DigitalInput4", resourceCulture);
            }
        }
        
        internal static string IOType_EngineHour {
            get {
                return ResourceManager.GetString("IOType_EngineHour", resourceCulture);
            }
        }
        
        internal static string IOType_FuelConsumtion {
            get {
                return ResourceManager.GetString("IOType_FuelConsumtion", resourceCulture);
            }
        }
        
        internal static string IOType_FuelCount {
            get {
                return ResourceManager.GetString("IOType_FuelCount", resourceCulture);
            }
        }
        
        internal static string IOType_GPSPower {
            get {
                return ResourceManager.GetString("IOType_GPSPower", resourceCulture);
            }
        }
        
        internal static string IOType_GSMSignalStrength {
            get {
                return ResourceManager.GetString("IOType_GSMSignalStrength", resourceCulture);
            }
        }
        
        internal static string IOType_Movement {
            get {
                return ResourceManager.GetString("IOType_Movement", resourceCulture);
            }
        }
        
        internal static string IOType_MoveSensor {
            get {
                return ResourceManager.GetString("IOType_MoveSensor", resourceCulture);
            }
        }
        
        internal static string IOType_Odometer {
            get {
                return ResourceManager.GetString("IOType_Odometer", resourceCulture);
            }
        }
        
        internal static string IOType_OperatorCode {
            get {
                return ResourceManager.GetString("IOType_OperatorCode", resourceCulture);
            }
        }
        
        internal static string IOType_PCBTemp {
            get {
                return ResourceManager.GetString("IOType_PCBTemp", resourceCulture);
            }
        }
        
        internal static string IOType_PowVoltage {
            get {
                return ResourceManager.GetString("IOType_PowVoltage", resourceCulture);
            }
        }
        
        internal static string IOType_RPM {
            get {
                return ResourceManager.GetString("IOType_RPM", resourceCulture);
            }
        }
        
        internal static string IOType_Speed {
            get {
                return ResourceManager.GetString("IOType_Speed", resourceCulture);
            }
        }
        
        internal static string IOType_VehicleDist {
            get {
                return ResourceManager.GetString("IOType_VehicleDist", resourceCulture);
            }
        }
        
        internal static string LatRange {
            get {
                return ResourceManager.GetString("LatRange", resourceCulture);
            }
        }
        
        internal static string LongRange {
            get {
                return ResourceManager.GetString("LongRange", resourceCulture);
            }
        }
        
        internal static string LSB {
            get {
                return ResourceManager.GetString("LSB", resourceCulture);
            }
        }
        
        internal static string Mask_ID {
            get {
                return ResourceManager.GetString("Mask_ID", resourceCulture);
            }
        }
        
        internal static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        internal static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        internal static string MinAngleCorrectionFormat {
            get {
                return ResourceManager.GetString("MinAngleCorrectionFormat", resourceCulture);
            }
        }
        
        internal static string MSB {
            get {
                return ResourceManager.GetString("MSB", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NoNumberEntered {
            get {
                return ResourceManager.GetString("NoNumberEntered", resourceCulture);
            }
        }
        
        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        internal static string NotEnoughSpace {
            get {
                return ResourceManager.GetString("NotEnoughSpace", resourceCulture);
            }
        }
        
        internal static string NoValidNumberEntered {
            get {
                return ResourceManager.GetString("NoValidNumberEntered", resourceCulture);
            }
        }
        
        internal static string Num {
            get {
                return ResourceManager.GetString("Num", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string OnBoth {
            get {
                return ResourceManager.GetString("OnBoth", resourceCulture);
            }
        }
        
        internal static string OnHysteresis {
            get {
                return ResourceManager.GetString("OnHysteresis", resourceCulture);
            }
        }
        
        internal static string OnMonitoring {
            get {
                return ResourceManager.GetString("OnMonitoring", resourceCulture);
            }
        }
        
        internal static string OnRangeEntrance {
            get {
                return ResourceManager.GetString("OnRangeEntrance", resourceCulture);
            }
        }
        
        internal static string OnRangeExit {
            get {
                return ResourceManager.GetString("OnRangeExit", resourceCulture);
            }
        }
        
        internal static string OperandErrorWhenSW2X {
            get {
                return ResourceManager.GetString("OperandErrorWhenSW2X", resourceCulture);
            }
        }
        
        internal static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        internal static string Output_Data_Mask {
            get {
                return ResourceManager.GetString("Output_Data_Mask", resourceCulture);
            }
        }
        
        internal static string Priority_High {
            get {
                return ResourceManager.GetString("Priority_High", resourceCulture);
            }
        }
        
        internal static string Priority_Low {
            get {
                return ResourceManager.GetString("Priority_Low", resourceCulture);
            }
        }
        
        internal static string Priority_Panic {
            get {
                return ResourceManager.GetString("Priority_Panic", resourceCulture);
            }
        }
        
        internal static string Priority_Reserved {
            get {
                return ResourceManager.GetString("Priority_Reserved", resourceCulture);
            }
        }
        
        internal static string Priority_SW21 {
            get {
                return ResourceManager.GetString("Priority_SW21", resourceCulture);
            }
        }
        
        internal static string Priority_SW22 {
            get {
                return ResourceManager.GetString("Priority_SW22", resourceCulture);
            }
        }
        
        internal static string Priority_SW23 {
            get {
                return ResourceManager.GetString("Priority_SW23", resourceCulture);
            }
        }
        
        internal static string Priority_SW24 {
            get {
                return ResourceManager.GetString("Priority_SW24", resourceCulture);
            }
        }
        
        internal static string Proto_TCP {
            get {
                return ResourceManager.GetString("Proto_TCP", resourceCulture);
            }
        }
        
        internal static string Proto_UDP {
            get {
                return ResourceManager.GetString("Proto_UDP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap rect {
            get {
                object obj = ResourceManager.GetObject("rect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ShapeType_Circ {
            get {
                return ResourceManager.GetString("ShapeType_Circ", resourceCulture);
            }
        }
        
        internal static string ShapeType_Rect {
            get {
                return ResourceManager.GetString("ShapeType_Rect", resourceCulture);
            }
        }
        
        internal static string Source_Device {
            get {
                return ResourceManager.GetString("Source_Device", resourceCulture);
            }
        }
        
        internal static string Source_File {
            get {
                return ResourceManager.GetString("Source_File", resourceCulture);
            }
        }
        
        internal static string Source_NotLoaded {
            get {
                return ResourceManager.GetString("Source_NotLoaded", resourceCulture);
            }
        }
        
        internal static string X1_X2 {
            get {
                return ResourceManager.GetString("X1_X2", resourceCulture);
            }
        }
        
        internal static string X2_X1 {
            get {
                return ResourceManager.GetString("X2_X1", resourceCulture);
            }
        }
        
        internal static string Y1_Y2 {
            get {
                return ResourceManager.GetString("Y1_Y2", resourceCulture);
            }
        }
        
        internal static string Y2_Y1 {
            get {
                return ResourceManager.GetString("Y2_Y1", resourceCulture);
            }
        }
    }
}
