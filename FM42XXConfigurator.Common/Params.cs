namespace FM42XXConfigurator.Common
{
    #region Enums

    /// <summary>
    /// Member order sets the numeric value, so inserting or reordering shifts every later code.
    /// </summary>
    public enum IOType
    {
        AInput1,
        AInput2,
        AInput3,
        AInput4,
        DInput1,
        DInput2,
        DInput3,
        DInput4,
        AccelerationEvent,
        Dallas_0,
        iButton,
        BatteryVoltage,
        BatteryLevel,
        PowerVoltage,
        PCBTemperature,
        GPSPower,
        FuelCounter,
        GSMSignalStrength,
        CurrentProfile,
        Speed_KmPerHour,
        Odometer,
        Movement,
		Dallas_1,
        Dallas_2,
        OperatorCode,
        VehicleDistance,
        FuelConsumption,
        DashDisplay,
        RPM,
        EngineHour
    }

    /// <summary>
    /// The IO elements under the names the settings pages use. Each is the IOType of the same place,
    /// which is also the IOId of its row in the IO table; the pages offer no element at 25 to 29.
    /// </summary>
    public enum ConfigurationItem
    {
        AnalogInput1 = IOType.AInput1,
        AnalogInput2 = IOType.AInput2,
        AnalogInput3 = IOType.AInput3,
        AnalogInput4 = IOType.AInput4,
        DigitalInput1 = IOType.DInput1,
        DigitalInput2 = IOType.DInput2,
        DigitalInput3 = IOType.DInput3,
        DigitalInput4 = IOType.DInput4,
        AccelerationEvent = IOType.AccelerationEvent,
        DallasTemp0 = IOType.Dallas_0,
        DallasIButton = IOType.iButton,
        BatVoltage = IOType.BatteryVoltage,
        BatLevel = IOType.BatteryLevel,
        PowVoltage = IOType.PowerVoltage,
        PCBTemp = IOType.PCBTemperature,
        GPSPower = IOType.GPSPower,
        FuelCount = IOType.FuelCounter,
        GSMSignalStrength = IOType.GSMSignalStrength,
        CurrentProfile = IOType.CurrentProfile,
        Speed = IOType.Speed_KmPerHour,
        Odometer = IOType.Odometer,
        Movement = IOType.Movement,
        DallasTemp1 = IOType.Dallas_1,
        DallasTemp2 = IOType.Dallas_2,
        OperatorCode = IOType.OperatorCode,
        None = IOType.VehicleDistance,
        None_26 = IOType.FuelConsumption,
        None_27 = IOType.DashDisplay,
        None_28 = IOType.RPM,
        None_29 = IOType.EngineHour
    }

    /// <summary>
    /// Each value is a size keyed by name, not by the IOType number; None_25 to None_29 give size
    /// 0.
    /// </summary>
    public enum IOSize
    {
        AInput1 = 3,

        AInput2 = 3,

        AInput3 = 3,

        AInput4 = 3,

        DInput1 = 2,

        DInput2 = 2,

        DInput3 = 2,

        DInput4 = 2,

        AccelerationEvent = 5,

        Dallas_0 = 5,

        iButton = 9,

        BatteryVoltage = 3,

        BatteryLevel = 3,

        PowerVoltage = 3,

        PCBTemperature = 5,

        GPSPower = 3,

        FuelCounter = 5,

        GSMSignalStrength = 2,

        CurrentProfile = 2,

        Speed_KmPerHour = 3,

        Odometer = 5,

        Movement = 2,

        Dallas_1 = 5,

        Dallas_2 = 5,

        OperatorCode = 5,

        /// <summary>
        /// These share the value 0, so Enum.GetName or ToString on a size of 0 can return any of
        /// them.
        /// </summary>
        None_25 = 0,

        None_26 = 0,

        None_27 = 0,

        None_28 = 0,

        None_29 = 0
    }

    /// <summary>
    /// Values run from 0 in declared order, so OnRangeExit is 0 and OnHysteresis is 4.
    /// </summary>
    public enum IOEventGenerating
    {
        OnRangeExit,
        OnRangeEntrance,
        OnBoth,
        OnMonitoring,
        OnHysteresis
    }

    public enum IOOperand
    {
        Or,
        And
    }

    /// <summary>
    /// Codes run from 0 to 7 in declared order, so Low is 0 and Panic is 2.
    /// </summary>
    public enum IOPriority
    {
        Low,
        High,
        Panic,
        Reserved,
        SW21,
        SW22,
        SW23,
        SW24
    }

    /// <summary>
    /// Stored in one byte: Disabled is 0, Enabled is 1, and CAN0 to CAN9 are 2 to 11.
    /// </summary>
    public enum IOEnableValue : byte
    {
        Disabled,
        Enabled,
        CAN0,
        CAN1,
        CAN2,
        CAN3,
        CAN4,
        CAN5,
        CAN6,
        CAN7,
        CAN8,
        CAN9
    }

    /// <summary>
    /// Stored in one byte, with 11-bit identifiers as 0 and 29-bit identifiers as 1.
    /// </summary>
    public enum CANIdType : byte
    {
        Type_11BitID,
        Type_29BitID
    }

    public enum RecordSearch : byte
    {
        StartFromNewest,
        StartFromOldest
    }

    /// <summary>
    /// Where the temperature sensors are read from: Flash sends S:read_TSensor, Ram sends
    /// S:get_TSensorRam.
    /// </summary>
    public enum SensorsSource
    {
        Flash,
        Ram
    }

    /// <summary>
    /// Defines a result of reading data.
    /// </summary>
    public enum ProfileReaderResult
    {
        /// <summary>
        /// Data is valid and ok.
        /// </summary>
        OK,

        /// <summary>
        /// File is missing or syntax is incorrect.
        /// </summary>
        Failed,

        /// <summary>
        /// No new sensors data.
        /// </summary>
        NoData,
    }
    #endregion
}
