/*
 * Gathers every table of a profile set behind one interface. It offers a concrete parameters
 * table, the general table collection, and typed interface views such as OP, PCMatrix,
 * PhoneNumber, ProfileData and Sms. Callers can therefore reach a table either through its typed
 * property or through Tables.
 */
namespace Jalterex.ModuleConfiguration.AT1000 {
    
    
    public interface IProfileSet {
        /// <summary>
        /// Unlike the other table properties, this returns the concrete nested ProfileSet type
        /// rather than an interface.
        /// </summary>
        ProfileSet.ParametersDataTable Parameters {
            get;
        }
        /// <summary>
        /// Gives untyped access to the tables through the standard collection.
        /// </summary>
        System.Data.DataTableCollection Tables {
            get;
        }
        IGeofenceDataTable Geofence {
            get;
        }
        IGeofencingZoneDataTable GeofencingZone {
            get;
        }
        IGprsDataTable Gprs {
            get;
        }
        IGpsDataTable Gps {
            get;
        }
        IGPSAqTimeoutDataTable GPSAqTimeout {
            get;
        }
        IIOeventDataTable IOevent {
            get;
        }
        IMovementSensorDataTable MovementSensor {
            get;
        }
        IOPDataTable OP {
            get;
        }
        IPCMatrixDataTable PCMatrix {
            get;
        }
        IPhoneNumberDataTable PhoneNumber {
            get;
        }
        IProfileDataDataTable ProfileData {
            get;
        }
        ISmsDataTable Sms {
            get;
        }
        ICounterDataTable Counter {
            get;
        }
        IAuthonomousStateDataTable AuthonomousState {
            get;
        }
    }
}
