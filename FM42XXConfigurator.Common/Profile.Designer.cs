#pragma warning disable 1591

namespace FM42XXConfigurator.Common {
    
    
    public partial class Profile : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableProfile = ((global::FM42XXConfigurator.Common.Profile.ProfileDataTable)(base.Tables["Profile"]));
            if ((initTable == true)) {
                if ((this.tableProfile != null)) {
                    this.tableProfile.InitVars();
                }
            }
            this.tableSys = ((global::FM42XXConfigurator.Common.Profile.SysDataTable)(base.Tables["Sys"]));
            if ((initTable == true)) {
                if ((this.tableSys != null)) {
                    this.tableSys.InitVars();
                }
            }
            this.tableGps = ((global::FM42XXConfigurator.Common.Profile.GpsDataTable)(base.Tables["Gps"]));
            if ((initTable == true)) {
                if ((this.tableGps != null)) {
                    this.tableGps.InitVars();
                }
            }
            this.tableGeofence = ((global::FM42XXConfigurator.Common.Profile.GeofenceDataTable)(base.Tables["Geofence"]));
            if ((initTable == true)) {
                if ((this.tableGeofence != null)) {
                    this.tableGeofence.InitVars();
                }
            }
            this.tableFrame = ((global::FM42XXConfigurator.Common.Profile.FrameDataTable)(base.Tables["Frame"]));
            if ((initTable == true)) {
                if ((this.tableFrame != null)) {
                    this.tableFrame.InitVars();
                }
            }
            this.tableGsm = ((global::FM42XXConfigurator.Common.Profile.GsmDataTable)(base.Tables["Gsm"]));
            if ((initTable == true)) {
                if ((this.tableGsm != null)) {
                    this.tableGsm.InitVars();
                }
            }
            this.tableGprs = ((global::FM42XXConfigurator.Common.Profile.GprsDataTable)(base.Tables["Gprs"]));
            if ((initTable == true)) {
                if ((this.tableGprs != null)) {
                    this.tableGprs.InitVars();
                }
            }
            this.tableSms = ((global::FM42XXConfigurator.Common.Profile.SmsDataTable)(base.Tables["Sms"]));
            if ((initTable == true)) {
                if ((this.tableSms != null)) {
                    this.tableSms.InitVars();
                }
            }
            this.tableSecurenum = ((global::FM42XXConfigurator.Common.Profile.SecurenumDataTable)(base.Tables["Securenum"]));
            if ((initTable == true)) {
                if ((this.tableSecurenum != null)) {
                    this.tableSecurenum.InitVars();
                }
            }
            this.tableOperator = ((global::FM42XXConfigurator.Common.Profile.OperatorDataTable)(base.Tables["Operator"]));
            if ((initTable == true)) {
                if ((this.tableOperator != null)) {
                    this.tableOperator.InitVars();
                }
            }
            this.tableOperatorCode = ((global::FM42XXConfigurator.Common.Profile.OperatorCodeDataTable)(base.Tables["OperatorCode"]));
            if ((initTable == true)) {
                if ((this.tableOperatorCode != null)) {
                    this.tableOperatorCode.InitVars();
                }
            }
            this.tableAccelerometer = ((global::FM42XXConfigurator.Common.Profile.AccelerometerDataTable)(base.Tables["Accelerometer"]));
            if ((initTable == true)) {
                if ((this.tableAccelerometer != null)) {
                    this.tableAccelerometer.InitVars();
                }
            }
            this.tableIO = ((global::FM42XXConfigurator.Common.Profile.IODataTable)(base.Tables["IO"]));
            if ((initTable == true)) {
                if ((this.tableIO != null)) {
                    this.tableIO.InitVars();
                }
            }
            this.tableServerNum = ((global::FM42XXConfigurator.Common.Profile.ServerNumDataTable)(base.Tables["ServerNum"]));
            if ((initTable == true)) {
                if ((this.tableServerNum != null)) {
                    this.tableServerNum.InitVars();
                }
            }
            this.tableCANConfig = ((global::FM42XXConfigurator.Common.Profile.CANConfigDataTable)(base.Tables["CANConfig"]));
            if ((initTable == true)) {
                if ((this.tableCANConfig != null)) {
                    this.tableCANConfig.InitVars();
                }
            }
            this.tableSendWeekDay = ((global::FM42XXConfigurator.Common.Profile.SendWeekDayDataTable)(base.Tables["SendWeekDay"]));
            if ((initTable == true)) {
                if ((this.tableSendWeekDay != null)) {
                    this.tableSendWeekDay.InitVars();
                }
            }
            this.tableSendDayTime = ((global::FM42XXConfigurator.Common.Profile.SendDayTimeDataTable)(base.Tables["SendDayTime"]));
            if ((initTable == true)) {
                if ((this.tableSendDayTime != null)) {
                    this.tableSendDayTime.InitVars();
                }
            }
            this.tableSmsWeekDay = ((global::FM42XXConfigurator.Common.Profile.SmsWeekDayDataTable)(base.Tables["SmsWeekDay"]));
            if ((initTable == true)) {
                if ((this.tableSmsWeekDay != null)) {
                    this.tableSmsWeekDay.InitVars();
                }
            }
            this.tableSmsDayTime = ((global::FM42XXConfigurator.Common.Profile.SmsDayTimeDataTable)(base.Tables["SmsDayTime"]));
            if ((initTable == true)) {
                if ((this.tableSmsDayTime != null)) {
                    this.tableSmsDayTime.InitVars();
                }
            }
            this.tableSendDayTimeUnused = ((global::FM42XXConfigurator.Common.Profile.SendDayTimeUnusedDataTable)(base.Tables["SendDayTimeUnused"]));
            if ((initTable == true)) {
                if ((this.tableSendDayTimeUnused != null)) {
                    this.tableSendDayTimeUnused.InitVars();
                }
            }
            this.tableSmsDayTimeUnused = ((global::FM42XXConfigurator.Common.Profile.SmsDayTimeUnusedDataTable)(base.Tables["SmsDayTimeUnused"]));
            if ((initTable == true)) {
                if ((this.tableSmsDayTimeUnused != null)) {
                    this.tableSmsDayTimeUnused.InitVars();
                }
            }
            this.tableGeofenceFrame_Hlp = ((global::FM42XXConfigurator.Common.Profile.GeofenceFrame_HlpDataTable)(base.Tables["GeofenceFrame_Hlp"]));
            if ((initTable == true)) {
                if ((this.tableGeofenceFrame_Hlp != null)) {
                    this.tableGeofenceFrame_Hlp.InitVars();
                }
            }
            this.tableSMovement = ((global::FM42XXConfigurator.Common.Profile.SMovementDataTable)(base.Tables["SMovement"]));
            if ((initTable == true)) {
                if ((this.tableSMovement != null)) {
                    this.tableSMovement.InitVars();
                }
            }
            this.tableSIgnition = ((global::FM42XXConfigurator.Common.Profile.SIgnitionDataTable)(base.Tables["SIgnition"]));
            if ((initTable == true)) {
                if ((this.tableSIgnition != null)) {
                    this.tableSIgnition.InitVars();
                }
            }
            this.relationFK_Profile_Sys = this.Relations["FK_Profile_Sys"];
            this.relationFK_Profile_Gps = this.Relations["FK_Profile_Gps"];
            this.relationFK_Profile_Geofence = this.Relations["FK_Profile_Geofence"];
            this.relationFK_Geofence_Frame = this.Relations["FK_Geofence_Frame"];
            this.relationFK_Profile_Gsm = this.Relations["FK_Profile_Gsm"];
            this.relationFK_Profile_Gprs = this.Relations["FK_Profile_Gprs"];
            this.relationFK_Profile_Sms = this.Relations["FK_Profile_Sms"];
            this.relationFK_ServerNum_Securenum = this.Relations["FK_ServerNum_Securenum"];
            this.relationFK_Profile_Operator = this.Relations["FK_Profile_Operator"];
            this.relationFK_Operator_OperatorCode = this.Relations["FK_Operator_OperatorCode"];
            this.relationFK_Profile_Accelerometer = this.Relations["FK_Profile_Accelerometer"];
            this.relationFK_Profile_IO = this.Relations["FK_Profile_IO"];
            this.relationFK_Profile_ServerNum = this.Relations["FK_Profile_ServerNum"];
            this.relationFK_Profile_CANConfig = this.Relations["FK_Profile_CANConfig"];
            this.relationFK_Operator_SendWeekDay = this.Relations["FK_Operator_SendWeekDay"];
            this.relationFK_Operator_SendDayTime = this.Relations["FK_Operator_SendDayTime"];
            this.relationFK_Operator_SmsWeekDay = this.Relations["FK_Operator_SmsWeekDay"];
            this.relationFK_Operator_SmsDayTime = this.Relations["FK_Operator_SmsDayTime"];
            this.relationFK_Operator_SendDayTimeUnused = this.Relations["FK_Operator_SendDayTimeUnused"];
            this.relationFK_Operator_SmsDayTimeUnused = this.Relations["FK_Operator_SmsDayTimeUnused"];
            this.relationFK_Profile_SMovement = this.Relations["FK_Profile_SMovement"];
            this.relationFK_Profile_SIgnition = this.Relations["FK_Profile_SIgnition"];
        }
        
        private ProfileDataTable tableProfile;
        private SysDataTable tableSys;
        private GpsDataTable tableGps;
        private GeofenceDataTable tableGeofence;
        private FrameDataTable tableFrame;
        private GsmDataTable tableGsm;
        private GprsDataTable tableGprs;
        private SmsDataTable tableSms;
        private SecurenumDataTable tableSecurenum;
        private OperatorDataTable tableOperator;
        private OperatorCodeDataTable tableOperatorCode;
        private AccelerometerDataTable tableAccelerometer;
        private IODataTable tableIO;
        private ServerNumDataTable tableServerNum;
        private CANConfigDataTable tableCANConfig;
        private SendWeekDayDataTable tableSendWeekDay;
        private SendDayTimeDataTable tableSendDayTime;
        private SmsWeekDayDataTable tableSmsWeekDay;
        private SmsDayTimeDataTable tableSmsDayTime;
        private SendDayTimeUnusedDataTable tableSendDayTimeUnused;
        private SmsDayTimeUnusedDataTable tableSmsDayTimeUnused;
        private GeofenceFrame_HlpDataTable tableGeofenceFrame_Hlp;
        private SMovementDataTable tableSMovement;
        private SIgnitionDataTable tableSIgnition;
        
        private global::System.Data.DataRelation relationFK_Profile_Sys;
        private global::System.Data.DataRelation relationFK_Profile_Gps;
        private global::System.Data.DataRelation relationFK_Profile_Geofence;
        private global::System.Data.DataRelation relationFK_Geofence_Frame;
        private global::System.Data.DataRelation relationFK_Profile_Gsm;
        private global::System.Data.DataRelation relationFK_Profile_Gprs;
        private global::System.Data.DataRelation relationFK_Profile_Sms;
        private global::System.Data.DataRelation relationFK_ServerNum_Securenum;
        private global::System.Data.DataRelation relationFK_Profile_Operator;
        private global::System.Data.DataRelation relationFK_Operator_OperatorCode;
        private global::System.Data.DataRelation relationFK_Profile_Accelerometer;
        private global::System.Data.DataRelation relationFK_Profile_IO;
        private global::System.Data.DataRelation relationFK_Profile_ServerNum;
        private global::System.Data.DataRelation relationFK_Profile_CANConfig;
        private global::System.Data.DataRelation relationFK_Operator_SendWeekDay;
        private global::System.Data.DataRelation relationFK_Operator_SendDayTime;
        private global::System.Data.DataRelation relationFK_Operator_SmsWeekDay;
        private global::System.Data.DataRelation relationFK_Operator_SmsDayTime;
        private global::System.Data.DataRelation relationFK_Operator_SendDayTimeUnused;
        private global::System.Data.DataRelation relationFK_Operator_SmsDayTimeUnused;
        private global::System.Data.DataRelation relationFK_Profile_SMovement;
        private global::System.Data.DataRelation relationFK_Profile_SIgnition;
        
        public Profile() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public ProfileDataTable _Profile {
            get { return this.tableProfile; }
        }
        
        public SysDataTable Sys {
            get { return this.tableSys; }
        }
        
        public GpsDataTable Gps {
            get { return this.tableGps; }
        }
        
        public GeofenceDataTable Geofence {
            get { return this.tableGeofence; }
        }
        
        public FrameDataTable Frame {
            get { return this.tableFrame; }
        }
        
        public GsmDataTable Gsm {
            get { return this.tableGsm; }
        }
        
        public GprsDataTable Gprs {
            get { return this.tableGprs; }
        }
        
        public SmsDataTable Sms {
            get { return this.tableSms; }
        }
        
        public SecurenumDataTable Securenum {
            get { return this.tableSecurenum; }
        }
        
        public OperatorDataTable Operator {
            get { return this.tableOperator; }
        }
        
        public OperatorCodeDataTable OperatorCode {
            get { return this.tableOperatorCode; }
        }
        
        public AccelerometerDataTable Accelerometer {
            get { return this.tableAccelerometer; }
        }
        
        public IODataTable IO {
            get { return this.tableIO; }
        }
        
        public ServerNumDataTable ServerNum {
            get { return this.tableServerNum; }
        }
        
        public CANConfigDataTable CANConfig {
            get { return this.tableCANConfig; }
        }
        
        public SendWeekDayDataTable SendWeekDay {
            get { return this.tableSendWeekDay; }
        }
        
        public SendDayTimeDataTable SendDayTime {
            get { return this.tableSendDayTime; }
        }
        
        public SmsWeekDayDataTable SmsWeekDay {
            get { return this.tableSmsWeekDay; }
        }
        
        public SmsDayTimeDataTable SmsDayTime {
            get { return this.tableSmsDayTime; }
        }
        
        public SendDayTimeUnusedDataTable SendDayTimeUnused {
            get { return this.tableSendDayTimeUnused; }
        }
        
        public SmsDayTimeUnusedDataTable SmsDayTimeUnused {
            get { return this.tableSmsDayTimeUnused; }
        }
        
        public GeofenceFrame_HlpDataTable GeofenceFrame_Hlp {
            get { return this.tableGeofenceFrame_Hlp; }
        }
        
        public SMovementDataTable SMovement {
            get { return this.tableSMovement; }
        }
        
        public SIgnitionDataTable SIgnition {
            get { return this.tableSIgnition; }
        }
        
        /// <summary>
        /// Copy() and Clone() build the tables anew from the schema; this points the typed fields at them.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            Profile cln = ((Profile)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        // In each table the id columns form the primary key, and SetProfileRequestBase sends only the
        // other columns, in the order below. Every other column has a default, so a new row holds no
        // DBNull there.
        public partial class ProfileDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnBaudrate;
            
            public ProfileDataTable() {
                this.TableName = "Profile";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn BaudrateColumn {
                get { return this.columnBaudrate; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ProfileRow this[int index] {
                get {
                    return ((ProfileRow)(this.Rows[index]));
                }
            }
            
            public ProfileRow NewProfileRow() {
                return ((ProfileRow)(this.NewRow()));
            }
            
            public void AddProfileRow(ProfileRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProfileDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnBaudrate = base.Columns["Baudrate"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnBaudrate = new global::System.Data.DataColumn("Baudrate", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnBaudrate.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnBaudrate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProfileRow(builder);
            }
        }
        
        public partial class SysDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnPowerMode;
            
            public SysDataTable() {
                this.TableName = "Sys";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn PowerModeColumn {
                get { return this.columnPowerMode; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SysRow this[int index] {
                get {
                    return ((SysRow)(this.Rows[index]));
                }
            }
            
            public SysRow NewSysRow() {
                return ((SysRow)(this.NewRow()));
            }
            
            public void AddSysRow(SysRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SysDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnPowerMode = base.Columns["PowerMode"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnPowerMode = new global::System.Data.DataColumn("PowerMode", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnPowerMode.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnPowerMode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SysRow(builder);
            }
        }
        
        public partial class GpsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnEnable;
            private global::System.Data.DataColumn columnMinPeriod;
            private global::System.Data.DataColumn columnMinDist;
            private global::System.Data.DataColumn columnMinAngle;
            
            public GpsDataTable() {
                this.TableName = "Gps";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn EnableColumn {
                get { return this.columnEnable; }
            }
            
            public global::System.Data.DataColumn MinPeriodColumn {
                get { return this.columnMinPeriod; }
            }
            
            public global::System.Data.DataColumn MinDistColumn {
                get { return this.columnMinDist; }
            }
            
            public global::System.Data.DataColumn MinAngleColumn {
                get { return this.columnMinAngle; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public GpsRow this[int index] {
                get {
                    return ((GpsRow)(this.Rows[index]));
                }
            }
            
            public GpsRow NewGpsRow() {
                return ((GpsRow)(this.NewRow()));
            }
            
            public void AddGpsRow(GpsRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GpsDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnEnable = base.Columns["Enable"];
                this.columnMinPeriod = base.Columns["MinPeriod"];
                this.columnMinDist = base.Columns["MinDist"];
                this.columnMinAngle = base.Columns["MinAngle"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnEnable.DefaultValue = false;
                base.Columns.Add(this.columnEnable);
                this.columnMinPeriod = new global::System.Data.DataColumn("MinPeriod", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnMinPeriod.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnMinPeriod);
                this.columnMinDist = new global::System.Data.DataColumn("MinDist", typeof(ushort), null, global::System.Data.MappingType.Element);
                this.columnMinDist.DefaultValue = ((ushort)(0));
                base.Columns.Add(this.columnMinDist);
                this.columnMinAngle = new global::System.Data.DataColumn("MinAngle", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnMinAngle.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnMinAngle);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GpsRow(builder);
            }
        }
        
        public partial class GeofenceDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnGeofenceId;
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnEnable;
            
            public GeofenceDataTable() {
                this.TableName = "Geofence";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn GeofenceIdColumn {
                get { return this.columnGeofenceId; }
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn EnableColumn {
                get { return this.columnEnable; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public GeofenceRow this[int index] {
                get {
                    return ((GeofenceRow)(this.Rows[index]));
                }
            }
            
            public GeofenceRow NewGeofenceRow() {
                return ((GeofenceRow)(this.NewRow()));
            }
            
            public void AddGeofenceRow(GeofenceRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GeofenceDataTable();
            }
            
            internal void InitVars() {
                this.columnGeofenceId = base.Columns["GeofenceId"];
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnEnable = base.Columns["Enable"];
            }
            
            private void InitClass() {
                this.columnGeofenceId = new global::System.Data.DataColumn("GeofenceId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeofenceId);
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnEnable.DefaultValue = false;
                base.Columns.Add(this.columnEnable);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnGeofenceId, this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GeofenceRow(builder);
            }
        }
        
        public partial class FrameDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnFrameId;
            private global::System.Data.DataColumn columnGeofenceId;
            private global::System.Data.DataColumn columnShapeType;
            private global::System.Data.DataColumn columnX1;
            private global::System.Data.DataColumn columnY1;
            private global::System.Data.DataColumn columnX2;
            private global::System.Data.DataColumn columnY2;
            
            public FrameDataTable() {
                this.TableName = "Frame";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn FrameIdColumn {
                get { return this.columnFrameId; }
            }
            
            public global::System.Data.DataColumn GeofenceIdColumn {
                get { return this.columnGeofenceId; }
            }
            
            public global::System.Data.DataColumn ShapeTypeColumn {
                get { return this.columnShapeType; }
            }
            
            public global::System.Data.DataColumn X1Column {
                get { return this.columnX1; }
            }
            
            public global::System.Data.DataColumn Y1Column {
                get { return this.columnY1; }
            }
            
            public global::System.Data.DataColumn X2Column {
                get { return this.columnX2; }
            }
            
            public global::System.Data.DataColumn Y2Column {
                get { return this.columnY2; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public FrameRow this[int index] {
                get {
                    return ((FrameRow)(this.Rows[index]));
                }
            }
            
            public FrameRow NewFrameRow() {
                return ((FrameRow)(this.NewRow()));
            }
            
            public void AddFrameRow(FrameRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FrameDataTable();
            }
            
            internal void InitVars() {
                this.columnFrameId = base.Columns["FrameId"];
                this.columnGeofenceId = base.Columns["GeofenceId"];
                this.columnShapeType = base.Columns["ShapeType"];
                this.columnX1 = base.Columns["X1"];
                this.columnY1 = base.Columns["Y1"];
                this.columnX2 = base.Columns["X2"];
                this.columnY2 = base.Columns["Y2"];
            }
            
            private void InitClass() {
                this.columnFrameId = new global::System.Data.DataColumn("FrameId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrameId);
                this.columnGeofenceId = new global::System.Data.DataColumn("GeofenceId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeofenceId);
                this.columnShapeType = new global::System.Data.DataColumn("ShapeType", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnShapeType.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnShapeType);
                this.columnX1 = new global::System.Data.DataColumn("X1", typeof(double), null, global::System.Data.MappingType.Element);
                this.columnX1.DefaultValue = 0D;
                base.Columns.Add(this.columnX1);
                this.columnY1 = new global::System.Data.DataColumn("Y1", typeof(double), null, global::System.Data.MappingType.Element);
                this.columnY1.DefaultValue = 0D;
                base.Columns.Add(this.columnY1);
                this.columnX2 = new global::System.Data.DataColumn("X2", typeof(double), null, global::System.Data.MappingType.Element);
                this.columnX2.DefaultValue = 0D;
                base.Columns.Add(this.columnX2);
                this.columnY2 = new global::System.Data.DataColumn("Y2", typeof(double), null, global::System.Data.MappingType.Element);
                this.columnY2.DefaultValue = 0D;
                base.Columns.Add(this.columnY2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnFrameId, this.columnGeofenceId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FrameRow(builder);
            }
        }
        
        public partial class GsmDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnGsmId;
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnMin;
            private global::System.Data.DataColumn columnMax;
            private global::System.Data.DataColumn columnPhoneNumber;
            
            public GsmDataTable() {
                this.TableName = "Gsm";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn GsmIdColumn {
                get { return this.columnGsmId; }
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn MinColumn {
                get { return this.columnMin; }
            }
            
            public global::System.Data.DataColumn MaxColumn {
                get { return this.columnMax; }
            }
            
            public global::System.Data.DataColumn PhoneNumberColumn {
                get { return this.columnPhoneNumber; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public GsmRow this[int index] {
                get {
                    return ((GsmRow)(this.Rows[index]));
                }
            }
            
            public GsmRow NewGsmRow() {
                return ((GsmRow)(this.NewRow()));
            }
            
            public void AddGsmRow(GsmRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GsmDataTable();
            }
            
            internal void InitVars() {
                this.columnGsmId = base.Columns["GsmId"];
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnPhoneNumber = base.Columns["PhoneNumber"];
            }
            
            private void InitClass() {
                this.columnGsmId = new global::System.Data.DataColumn("GsmId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGsmId);
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnMin = new global::System.Data.DataColumn("Min", typeof(ushort), null, global::System.Data.MappingType.Element);
                this.columnMin.DefaultValue = ((ushort)(0));
                base.Columns.Add(this.columnMin);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(ushort), null, global::System.Data.MappingType.Element);
                this.columnMax.DefaultValue = ((ushort)(0));
                base.Columns.Add(this.columnMax);
                this.columnPhoneNumber = new global::System.Data.DataColumn("PhoneNumber", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnPhoneNumber.DefaultValue = "";
                base.Columns.Add(this.columnPhoneNumber);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnGsmId, this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GsmRow(builder);
            }
        }
        
        public partial class GprsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnEnable;
            private global::System.Data.DataColumn columnApn;
            private global::System.Data.DataColumn columnUserName;
            private global::System.Data.DataColumn columnPassword;
            private global::System.Data.DataColumn columnIp;
            private global::System.Data.DataColumn columnPort;
            
            public GprsDataTable() {
                this.TableName = "Gprs";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn EnableColumn {
                get { return this.columnEnable; }
            }
            
            public global::System.Data.DataColumn ApnColumn {
                get { return this.columnApn; }
            }
            
            public global::System.Data.DataColumn UserNameColumn {
                get { return this.columnUserName; }
            }
            
            public global::System.Data.DataColumn PasswordColumn {
                get { return this.columnPassword; }
            }
            
            public global::System.Data.DataColumn IpColumn {
                get { return this.columnIp; }
            }
            
            public global::System.Data.DataColumn PortColumn {
                get { return this.columnPort; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public GprsRow this[int index] {
                get {
                    return ((GprsRow)(this.Rows[index]));
                }
            }
            
            public GprsRow NewGprsRow() {
                return ((GprsRow)(this.NewRow()));
            }
            
            public void AddGprsRow(GprsRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GprsDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnEnable = base.Columns["Enable"];
                this.columnApn = base.Columns["Apn"];
                this.columnUserName = base.Columns["UserName"];
                this.columnPassword = base.Columns["Password"];
                this.columnIp = base.Columns["Ip"];
                this.columnPort = base.Columns["Port"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnEnable.DefaultValue = false;
                base.Columns.Add(this.columnEnable);
                this.columnApn = new global::System.Data.DataColumn("Apn", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnApn.DefaultValue = "";
                base.Columns.Add(this.columnApn);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnUserName.DefaultValue = "";
                base.Columns.Add(this.columnUserName);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnPassword.DefaultValue = "";
                base.Columns.Add(this.columnPassword);
                this.columnIp = new global::System.Data.DataColumn("Ip", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnIp.DefaultValue = "";
                base.Columns.Add(this.columnIp);
                this.columnPort = new global::System.Data.DataColumn("Port", typeof(ushort), null, global::System.Data.MappingType.Element);
                this.columnPort.DefaultValue = ((ushort)(0));
                base.Columns.Add(this.columnPort);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GprsRow(builder);
            }
        }
        
        public partial class SmsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnEnable;
            private global::System.Data.DataColumn columnTimeout;
            private global::System.Data.DataColumn columnLogin;
            private global::System.Data.DataColumn columnPassword;
            
            public SmsDataTable() {
                this.TableName = "Sms";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn EnableColumn {
                get { return this.columnEnable; }
            }
            
            public global::System.Data.DataColumn TimeoutColumn {
                get { return this.columnTimeout; }
            }
            
            public global::System.Data.DataColumn LoginColumn {
                get { return this.columnLogin; }
            }
            
            public global::System.Data.DataColumn PasswordColumn {
                get { return this.columnPassword; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SmsRow this[int index] {
                get {
                    return ((SmsRow)(this.Rows[index]));
                }
            }
            
            public SmsRow NewSmsRow() {
                return ((SmsRow)(this.NewRow()));
            }
            
            public void AddSmsRow(SmsRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SmsDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnEnable = base.Columns["Enable"];
                this.columnTimeout = base.Columns["Timeout"];
                this.columnLogin = base.Columns["Login"];
                this.columnPassword = base.Columns["Password"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnEnable.DefaultValue = false;
                base.Columns.Add(this.columnEnable);
                this.columnTimeout = new global::System.Data.DataColumn("Timeout", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnTimeout.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnTimeout);
                this.columnLogin = new global::System.Data.DataColumn("Login", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnLogin.DefaultValue = "";
                base.Columns.Add(this.columnLogin);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnPassword.DefaultValue = "";
                base.Columns.Add(this.columnPassword);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SmsRow(builder);
            }
        }
        
        public partial class SecurenumDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnServerNumId;
            private global::System.Data.DataColumn columnNum;
            private global::System.Data.DataColumn columnSecureNum;
            
            public SecurenumDataTable() {
                this.TableName = "Securenum";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ServerNumIdColumn {
                get { return this.columnServerNumId; }
            }
            
            public global::System.Data.DataColumn NumColumn {
                get { return this.columnNum; }
            }
            
            public global::System.Data.DataColumn SecureNumColumn {
                get { return this.columnSecureNum; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SecurenumRow this[int index] {
                get {
                    return ((SecurenumRow)(this.Rows[index]));
                }
            }
            
            public SecurenumRow NewSecurenumRow() {
                return ((SecurenumRow)(this.NewRow()));
            }
            
            public void AddSecurenumRow(SecurenumRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SecurenumDataTable();
            }
            
            internal void InitVars() {
                this.columnServerNumId = base.Columns["ServerNumId"];
                this.columnNum = base.Columns["Num"];
                this.columnSecureNum = base.Columns["SecureNum"];
            }
            
            private void InitClass() {
                this.columnServerNumId = new global::System.Data.DataColumn("ServerNumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerNumId);
                this.columnNum = new global::System.Data.DataColumn("Num", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNum);
                this.columnSecureNum = new global::System.Data.DataColumn("SecureNum", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnSecureNum.DefaultValue = "";
                base.Columns.Add(this.columnSecureNum);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnServerNumId, this.columnNum}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SecurenumRow(builder);
            }
        }
        
        public partial class OperatorDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnSendPeriod;
            private global::System.Data.DataColumn columnTimeStep;
            
            public OperatorDataTable() {
                this.TableName = "Operator";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn SendPeriodColumn {
                get { return this.columnSendPeriod; }
            }
            
            public global::System.Data.DataColumn TimeStepColumn {
                get { return this.columnTimeStep; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public OperatorRow this[int index] {
                get {
                    return ((OperatorRow)(this.Rows[index]));
                }
            }
            
            public OperatorRow NewOperatorRow() {
                return ((OperatorRow)(this.NewRow()));
            }
            
            public void AddOperatorRow(OperatorRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new OperatorDataTable();
            }
            
            internal void InitVars() {
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnSendPeriod = base.Columns["SendPeriod"];
                this.columnTimeStep = base.Columns["TimeStep"];
            }
            
            private void InitClass() {
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnSendPeriod = new global::System.Data.DataColumn("SendPeriod", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnSendPeriod.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnSendPeriod);
                this.columnTimeStep = new global::System.Data.DataColumn("TimeStep", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnTimeStep.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnTimeStep);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnOperatorId, this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperatorRow(builder);
            }
        }
        
        public partial class OperatorCodeDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnOperatorCodeId;
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnCode;
            
            public OperatorCodeDataTable() {
                this.TableName = "OperatorCode";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn OperatorCodeIdColumn {
                get { return this.columnOperatorCodeId; }
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn CodeColumn {
                get { return this.columnCode; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public OperatorCodeRow this[int index] {
                get {
                    return ((OperatorCodeRow)(this.Rows[index]));
                }
            }
            
            public OperatorCodeRow NewOperatorCodeRow() {
                return ((OperatorCodeRow)(this.NewRow()));
            }
            
            public void AddOperatorCodeRow(OperatorCodeRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new OperatorCodeDataTable();
            }
            
            internal void InitVars() {
                this.columnOperatorCodeId = base.Columns["OperatorCodeId"];
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnCode = base.Columns["Code"];
            }
            
            private void InitClass() {
                this.columnOperatorCodeId = new global::System.Data.DataColumn("OperatorCodeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorCodeId);
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnCode.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnCode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnOperatorCodeId, this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperatorCodeRow(builder);
            }
        }
        
        public partial class AccelerometerDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnEnable;
            private global::System.Data.DataColumn columnLevelX;
            private global::System.Data.DataColumn columnLevelY;
            private global::System.Data.DataColumn columnLevelZ;
            private global::System.Data.DataColumn columnPar1;
            private global::System.Data.DataColumn columnPar2;
            
            public AccelerometerDataTable() {
                this.TableName = "Accelerometer";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn EnableColumn {
                get { return this.columnEnable; }
            }
            
            public global::System.Data.DataColumn LevelXColumn {
                get { return this.columnLevelX; }
            }
            
            public global::System.Data.DataColumn LevelYColumn {
                get { return this.columnLevelY; }
            }
            
            public global::System.Data.DataColumn LevelZColumn {
                get { return this.columnLevelZ; }
            }
            
            public global::System.Data.DataColumn Par1Column {
                get { return this.columnPar1; }
            }
            
            public global::System.Data.DataColumn Par2Column {
                get { return this.columnPar2; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public AccelerometerRow this[int index] {
                get {
                    return ((AccelerometerRow)(this.Rows[index]));
                }
            }
            
            public AccelerometerRow NewAccelerometerRow() {
                return ((AccelerometerRow)(this.NewRow()));
            }
            
            public void AddAccelerometerRow(AccelerometerRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new AccelerometerDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnEnable = base.Columns["Enable"];
                this.columnLevelX = base.Columns["LevelX"];
                this.columnLevelY = base.Columns["LevelY"];
                this.columnLevelZ = base.Columns["LevelZ"];
                this.columnPar1 = base.Columns["Par1"];
                this.columnPar2 = base.Columns["Par2"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnEnable.DefaultValue = false;
                base.Columns.Add(this.columnEnable);
                this.columnLevelX = new global::System.Data.DataColumn("LevelX", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnLevelX.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnLevelX);
                this.columnLevelY = new global::System.Data.DataColumn("LevelY", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnLevelY.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnLevelY);
                this.columnLevelZ = new global::System.Data.DataColumn("LevelZ", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnLevelZ.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnLevelZ);
                this.columnPar1 = new global::System.Data.DataColumn("Par1", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnPar1.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnPar1);
                this.columnPar2 = new global::System.Data.DataColumn("Par2", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnPar2.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnPar2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AccelerometerRow(builder);
            }
        }
        
        public partial class IODataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnIOId;
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnEnable;
            private global::System.Data.DataColumn columnPriority;
            private global::System.Data.DataColumn columnHighLevel;
            private global::System.Data.DataColumn columnLowLevel;
            private global::System.Data.DataColumn columnOperand;
            private global::System.Data.DataColumn columnAvgCounter;
            
            public IODataTable() {
                this.TableName = "IO";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn IOIdColumn {
                get { return this.columnIOId; }
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn EnableColumn {
                get { return this.columnEnable; }
            }
            
            public global::System.Data.DataColumn PriorityColumn {
                get { return this.columnPriority; }
            }
            
            public global::System.Data.DataColumn HighLevelColumn {
                get { return this.columnHighLevel; }
            }
            
            public global::System.Data.DataColumn LowLevelColumn {
                get { return this.columnLowLevel; }
            }
            
            public global::System.Data.DataColumn OperandColumn {
                get { return this.columnOperand; }
            }
            
            public global::System.Data.DataColumn AvgCounterColumn {
                get { return this.columnAvgCounter; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public IORow this[int index] {
                get {
                    return ((IORow)(this.Rows[index]));
                }
            }
            
            public IORow NewIORow() {
                return ((IORow)(this.NewRow()));
            }
            
            public void AddIORow(IORow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IODataTable();
            }
            
            internal void InitVars() {
                this.columnIOId = base.Columns["IOId"];
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnEnable = base.Columns["Enable"];
                this.columnPriority = base.Columns["Priority"];
                this.columnHighLevel = base.Columns["HighLevel"];
                this.columnLowLevel = base.Columns["LowLevel"];
                this.columnOperand = base.Columns["Operand"];
                this.columnAvgCounter = base.Columns["AvgCounter"];
            }
            
            private void InitClass() {
                this.columnIOId = new global::System.Data.DataColumn("IOId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIOId);
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnEnable.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnEnable);
                this.columnPriority = new global::System.Data.DataColumn("Priority", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnPriority.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnPriority);
                this.columnHighLevel = new global::System.Data.DataColumn("HighLevel", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnHighLevel.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnHighLevel);
                this.columnLowLevel = new global::System.Data.DataColumn("LowLevel", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnLowLevel.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnLowLevel);
                this.columnOperand = new global::System.Data.DataColumn("Operand", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnOperand.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnOperand);
                this.columnAvgCounter = new global::System.Data.DataColumn("AvgCounter", typeof(int), null, global::System.Data.MappingType.Element);
                this.columnAvgCounter.DefaultValue = ((int)(0));
                base.Columns.Add(this.columnAvgCounter);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnIOId, this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IORow(builder);
            }
        }
        
        public partial class ServerNumDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnServerNumId;
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnServerPhoneNum;
            
            public ServerNumDataTable() {
                this.TableName = "ServerNum";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ServerNumIdColumn {
                get { return this.columnServerNumId; }
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn ServerPhoneNumColumn {
                get { return this.columnServerPhoneNum; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ServerNumRow this[int index] {
                get {
                    return ((ServerNumRow)(this.Rows[index]));
                }
            }
            
            public ServerNumRow NewServerNumRow() {
                return ((ServerNumRow)(this.NewRow()));
            }
            
            public void AddServerNumRow(ServerNumRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerNumDataTable();
            }
            
            internal void InitVars() {
                this.columnServerNumId = base.Columns["ServerNumId"];
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnServerPhoneNum = base.Columns["ServerPhoneNum"];
            }
            
            private void InitClass() {
                this.columnServerNumId = new global::System.Data.DataColumn("ServerNumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerNumId);
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnServerPhoneNum = new global::System.Data.DataColumn("ServerPhoneNum", typeof(string), null, global::System.Data.MappingType.Element);
                this.columnServerPhoneNum.DefaultValue = "";
                base.Columns.Add(this.columnServerPhoneNum);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnServerNumId, this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerNumRow(builder);
            }
        }
        
        public partial class CANConfigDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnCANConfigId;
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnID_type;
            private global::System.Data.DataColumn columnOutput_Data_Mask;
            private global::System.Data.DataColumn columnCAN_ID;
            private global::System.Data.DataColumn columnMask_ID;
            
            public CANConfigDataTable() {
                this.TableName = "CANConfig";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn CANConfigIdColumn {
                get { return this.columnCANConfigId; }
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn ID_typeColumn {
                get { return this.columnID_type; }
            }
            
            public global::System.Data.DataColumn Output_Data_MaskColumn {
                get { return this.columnOutput_Data_Mask; }
            }
            
            public global::System.Data.DataColumn CAN_IDColumn {
                get { return this.columnCAN_ID; }
            }
            
            public global::System.Data.DataColumn Mask_IDColumn {
                get { return this.columnMask_ID; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public CANConfigRow this[int index] {
                get {
                    return ((CANConfigRow)(this.Rows[index]));
                }
            }
            
            public CANConfigRow NewCANConfigRow() {
                return ((CANConfigRow)(this.NewRow()));
            }
            
            public void AddCANConfigRow(CANConfigRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CANConfigDataTable();
            }
            
            internal void InitVars() {
                this.columnCANConfigId = base.Columns["CANConfigId"];
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnID_type = base.Columns["ID_type"];
                this.columnOutput_Data_Mask = base.Columns["Output_Data_Mask"];
                this.columnCAN_ID = base.Columns["CAN_ID"];
                this.columnMask_ID = base.Columns["Mask_ID"];
            }
            
            private void InitClass() {
                this.columnCANConfigId = new global::System.Data.DataColumn("CANConfigId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCANConfigId);
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnID_type = new global::System.Data.DataColumn("ID_type", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnID_type.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnID_type);
                this.columnOutput_Data_Mask = new global::System.Data.DataColumn("Output_Data_Mask", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnOutput_Data_Mask.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnOutput_Data_Mask);
                this.columnCAN_ID = new global::System.Data.DataColumn("CAN_ID", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnCAN_ID.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnCAN_ID);
                this.columnMask_ID = new global::System.Data.DataColumn("Mask_ID", typeof(uint), null, global::System.Data.MappingType.Element);
                this.columnMask_ID.DefaultValue = ((uint)(0));
                base.Columns.Add(this.columnMask_ID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCANConfigId, this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CANConfigRow(builder);
            }
        }
        
        public partial class SendWeekDayDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnSendWDay;
            
            public SendWeekDayDataTable() {
                this.TableName = "SendWeekDay";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn SendWDayColumn {
                get { return this.columnSendWDay; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SendWeekDayRow this[int index] {
                get {
                    return ((SendWeekDayRow)(this.Rows[index]));
                }
            }
            
            public SendWeekDayRow NewSendWeekDayRow() {
                return ((SendWeekDayRow)(this.NewRow()));
            }
            
            public void AddSendWeekDayRow(SendWeekDayRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SendWeekDayDataTable();
            }
            
            internal void InitVars() {
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnSendWDay = base.Columns["SendWDay"];
            }
            
            private void InitClass() {
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnSendWDay = new global::System.Data.DataColumn("SendWDay", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnSendWDay.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnSendWDay);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SendWeekDayRow(builder);
            }
        }
        
        public partial class SendDayTimeDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSendDayTimeId;
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnSendDTime;
            
            public SendDayTimeDataTable() {
                this.TableName = "SendDayTime";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn SendDayTimeIdColumn {
                get { return this.columnSendDayTimeId; }
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn SendDTimeColumn {
                get { return this.columnSendDTime; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SendDayTimeRow this[int index] {
                get {
                    return ((SendDayTimeRow)(this.Rows[index]));
                }
            }
            
            public SendDayTimeRow NewSendDayTimeRow() {
                return ((SendDayTimeRow)(this.NewRow()));
            }
            
            public void AddSendDayTimeRow(SendDayTimeRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SendDayTimeDataTable();
            }
            
            internal void InitVars() {
                this.columnSendDayTimeId = base.Columns["SendDayTimeId"];
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnSendDTime = base.Columns["SendDTime"];
            }
            
            private void InitClass() {
                this.columnSendDayTimeId = new global::System.Data.DataColumn("SendDayTimeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendDayTimeId);
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnSendDTime = new global::System.Data.DataColumn("SendDTime", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnSendDTime.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnSendDTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnSendDayTimeId, this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SendDayTimeRow(builder);
            }
        }
        
        public partial class SmsWeekDayDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnSmsWDay;
            
            public SmsWeekDayDataTable() {
                this.TableName = "SmsWeekDay";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn SmsWDayColumn {
                get { return this.columnSmsWDay; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SmsWeekDayRow this[int index] {
                get {
                    return ((SmsWeekDayRow)(this.Rows[index]));
                }
            }
            
            public SmsWeekDayRow NewSmsWeekDayRow() {
                return ((SmsWeekDayRow)(this.NewRow()));
            }
            
            public void AddSmsWeekDayRow(SmsWeekDayRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SmsWeekDayDataTable();
            }
            
            internal void InitVars() {
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnSmsWDay = base.Columns["SmsWDay"];
            }
            
            private void InitClass() {
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnSmsWDay = new global::System.Data.DataColumn("SmsWDay", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnSmsWDay.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnSmsWDay);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SmsWeekDayRow(builder);
            }
        }
        
        public partial class SmsDayTimeDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSmsDayTimeId;
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnSmsDTime;
            
            public SmsDayTimeDataTable() {
                this.TableName = "SmsDayTime";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn SmsDayTimeIdColumn {
                get { return this.columnSmsDayTimeId; }
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn SmsDTimeColumn {
                get { return this.columnSmsDTime; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SmsDayTimeRow this[int index] {
                get {
                    return ((SmsDayTimeRow)(this.Rows[index]));
                }
            }
            
            public SmsDayTimeRow NewSmsDayTimeRow() {
                return ((SmsDayTimeRow)(this.NewRow()));
            }
            
            public void AddSmsDayTimeRow(SmsDayTimeRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SmsDayTimeDataTable();
            }
            
            internal void InitVars() {
                this.columnSmsDayTimeId = base.Columns["SmsDayTimeId"];
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnSmsDTime = base.Columns["SmsDTime"];
            }
            
            private void InitClass() {
                this.columnSmsDayTimeId = new global::System.Data.DataColumn("SmsDayTimeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmsDayTimeId);
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnSmsDTime = new global::System.Data.DataColumn("SmsDTime", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnSmsDTime.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnSmsDTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnSmsDayTimeId, this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SmsDayTimeRow(builder);
            }
        }
        
        public partial class SendDayTimeUnusedDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSendDayTimeUnusedId;
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnSendDTimeUnused;
            
            public SendDayTimeUnusedDataTable() {
                this.TableName = "SendDayTimeUnused";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn SendDayTimeUnusedIdColumn {
                get { return this.columnSendDayTimeUnusedId; }
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn SendDTimeUnusedColumn {
                get { return this.columnSendDTimeUnused; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SendDayTimeUnusedRow this[int index] {
                get {
                    return ((SendDayTimeUnusedRow)(this.Rows[index]));
                }
            }
            
            public SendDayTimeUnusedRow NewSendDayTimeUnusedRow() {
                return ((SendDayTimeUnusedRow)(this.NewRow()));
            }
            
            public void AddSendDayTimeUnusedRow(SendDayTimeUnusedRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SendDayTimeUnusedDataTable();
            }
            
            internal void InitVars() {
                this.columnSendDayTimeUnusedId = base.Columns["SendDayTimeUnusedId"];
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnSendDTimeUnused = base.Columns["SendDTimeUnused"];
            }
            
            private void InitClass() {
                this.columnSendDayTimeUnusedId = new global::System.Data.DataColumn("SendDayTimeUnusedId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendDayTimeUnusedId);
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnSendDTimeUnused = new global::System.Data.DataColumn("SendDTimeUnused", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnSendDTimeUnused.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnSendDTimeUnused);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnSendDayTimeUnusedId, this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SendDayTimeUnusedRow(builder);
            }
        }
        
        public partial class SmsDayTimeUnusedDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSmsDayTimeUnusedId;
            private global::System.Data.DataColumn columnOperatorId;
            private global::System.Data.DataColumn columnSmsDTimeUnused;
            
            public SmsDayTimeUnusedDataTable() {
                this.TableName = "SmsDayTimeUnused";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn SmsDayTimeUnusedIdColumn {
                get { return this.columnSmsDayTimeUnusedId; }
            }
            
            public global::System.Data.DataColumn OperatorIdColumn {
                get { return this.columnOperatorId; }
            }
            
            public global::System.Data.DataColumn SmsDTimeUnusedColumn {
                get { return this.columnSmsDTimeUnused; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SmsDayTimeUnusedRow this[int index] {
                get {
                    return ((SmsDayTimeUnusedRow)(this.Rows[index]));
                }
            }
            
            public SmsDayTimeUnusedRow NewSmsDayTimeUnusedRow() {
                return ((SmsDayTimeUnusedRow)(this.NewRow()));
            }
            
            public void AddSmsDayTimeUnusedRow(SmsDayTimeUnusedRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SmsDayTimeUnusedDataTable();
            }
            
            internal void InitVars() {
                this.columnSmsDayTimeUnusedId = base.Columns["SmsDayTimeUnusedId"];
                this.columnOperatorId = base.Columns["OperatorId"];
                this.columnSmsDTimeUnused = base.Columns["SmsDTimeUnused"];
            }
            
            private void InitClass() {
                this.columnSmsDayTimeUnusedId = new global::System.Data.DataColumn("SmsDayTimeUnusedId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmsDayTimeUnusedId);
                this.columnOperatorId = new global::System.Data.DataColumn("OperatorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorId);
                this.columnSmsDTimeUnused = new global::System.Data.DataColumn("SmsDTimeUnused", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnSmsDTimeUnused.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnSmsDTimeUnused);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnSmsDayTimeUnusedId, this.columnOperatorId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SmsDayTimeUnusedRow(builder);
            }
        }
        
        public partial class GeofenceFrame_HlpDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnFrameId;
            private global::System.Data.DataColumn columnEnterEvent;
            private global::System.Data.DataColumn columnExitEvent;
            
            public GeofenceFrame_HlpDataTable() {
                this.TableName = "GeofenceFrame_Hlp";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn FrameIdColumn {
                get { return this.columnFrameId; }
            }
            
            public global::System.Data.DataColumn EnterEventColumn {
                get { return this.columnEnterEvent; }
            }
            
            public global::System.Data.DataColumn ExitEventColumn {
                get { return this.columnExitEvent; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public GeofenceFrame_HlpRow this[int index] {
                get {
                    return ((GeofenceFrame_HlpRow)(this.Rows[index]));
                }
            }
            
            public GeofenceFrame_HlpRow NewGeofenceFrame_HlpRow() {
                return ((GeofenceFrame_HlpRow)(this.NewRow()));
            }
            
            public void AddGeofenceFrame_HlpRow(GeofenceFrame_HlpRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GeofenceFrame_HlpDataTable();
            }
            
            internal void InitVars() {
                this.columnFrameId = base.Columns["FrameId"];
                this.columnEnterEvent = base.Columns["EnterEvent"];
                this.columnExitEvent = base.Columns["ExitEvent"];
            }
            
            private void InitClass() {
                this.columnFrameId = new global::System.Data.DataColumn("FrameId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrameId);
                this.columnEnterEvent = new global::System.Data.DataColumn("EnterEvent", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnEnterEvent.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnEnterEvent);
                this.columnExitEvent = new global::System.Data.DataColumn("ExitEvent", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnExitEvent.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnExitEvent);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnFrameId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GeofenceFrame_HlpRow(builder);
            }
        }
        
        public partial class SMovementDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnMovement;
            
            public SMovementDataTable() {
                this.TableName = "SMovement";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn MovementColumn {
                get { return this.columnMovement; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SMovementRow this[int index] {
                get {
                    return ((SMovementRow)(this.Rows[index]));
                }
            }
            
            public SMovementRow NewSMovementRow() {
                return ((SMovementRow)(this.NewRow()));
            }
            
            public void AddSMovementRow(SMovementRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SMovementDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnMovement = base.Columns["Movement"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnMovement = new global::System.Data.DataColumn("Movement", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnMovement.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnMovement);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SMovementRow(builder);
            }
        }
        
        public partial class SIgnitionDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnProfileId;
            private global::System.Data.DataColumn columnIgnition;
            
            public SIgnitionDataTable() {
                this.TableName = "SIgnition";
                this.InitClass();
            }
            
            public global::System.Data.DataColumn ProfileIdColumn {
                get { return this.columnProfileId; }
            }
            
            public global::System.Data.DataColumn IgnitionColumn {
                get { return this.columnIgnition; }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SIgnitionRow this[int index] {
                get {
                    return ((SIgnitionRow)(this.Rows[index]));
                }
            }
            
            public SIgnitionRow NewSIgnitionRow() {
                return ((SIgnitionRow)(this.NewRow()));
            }
            
            public void AddSIgnitionRow(SIgnitionRow row) {
                this.Rows.Add(row);
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SIgnitionDataTable();
            }
            
            internal void InitVars() {
                this.columnProfileId = base.Columns["ProfileId"];
                this.columnIgnition = base.Columns["Ignition"];
            }
            
            private void InitClass() {
                this.columnProfileId = new global::System.Data.DataColumn("ProfileId", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileId);
                this.columnIgnition = new global::System.Data.DataColumn("Ignition", typeof(byte), null, global::System.Data.MappingType.Element);
                this.columnIgnition.DefaultValue = ((byte)(0));
                base.Columns.Add(this.columnIgnition);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProfileId}, true));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SIgnitionRow(builder);
            }
        }
        
        public partial class ProfileRow : global::System.Data.DataRow {
            
            private ProfileDataTable tableProfile;
            
            internal ProfileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProfile = ((ProfileDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableProfile.ProfileIdColumn])); }
                set { this[this.tableProfile.ProfileIdColumn] = value; }
            }
            
            public uint Baudrate {
                get { return ((uint)(this[this.tableProfile.BaudrateColumn])); }
                set { this[this.tableProfile.BaudrateColumn] = value; }
            }
        }
        
        public partial class SysRow : global::System.Data.DataRow {
            
            private SysDataTable tableSys;
            
            internal SysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSys = ((SysDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableSys.ProfileIdColumn])); }
                set { this[this.tableSys.ProfileIdColumn] = value; }
            }
            
            public byte PowerMode {
                get { return ((byte)(this[this.tableSys.PowerModeColumn])); }
                set { this[this.tableSys.PowerModeColumn] = value; }
            }
        }
        
        public partial class GpsRow : global::System.Data.DataRow {
            
            private GpsDataTable tableGps;
            
            internal GpsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGps = ((GpsDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableGps.ProfileIdColumn])); }
                set { this[this.tableGps.ProfileIdColumn] = value; }
            }
            
            public bool Enable {
                get { return ((bool)(this[this.tableGps.EnableColumn])); }
                set { this[this.tableGps.EnableColumn] = value; }
            }
            
            public uint MinPeriod {
                get { return ((uint)(this[this.tableGps.MinPeriodColumn])); }
                set { this[this.tableGps.MinPeriodColumn] = value; }
            }
            
            public ushort MinDist {
                get { return ((ushort)(this[this.tableGps.MinDistColumn])); }
                set { this[this.tableGps.MinDistColumn] = value; }
            }
            
            public int MinAngle {
                get { return ((int)(this[this.tableGps.MinAngleColumn])); }
                set { this[this.tableGps.MinAngleColumn] = value; }
            }
        }
        
        public partial class GeofenceRow : global::System.Data.DataRow {
            
            private GeofenceDataTable tableGeofence;
            
            internal GeofenceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGeofence = ((GeofenceDataTable)(this.Table));
            }
            
            public int GeofenceId {
                get { return ((int)(this[this.tableGeofence.GeofenceIdColumn])); }
                set { this[this.tableGeofence.GeofenceIdColumn] = value; }
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableGeofence.ProfileIdColumn])); }
                set { this[this.tableGeofence.ProfileIdColumn] = value; }
            }
            
            public bool Enable {
                get { return ((bool)(this[this.tableGeofence.EnableColumn])); }
                set { this[this.tableGeofence.EnableColumn] = value; }
            }
        }
        
        public partial class FrameRow : global::System.Data.DataRow {
            
            private FrameDataTable tableFrame;
            
            internal FrameRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFrame = ((FrameDataTable)(this.Table));
            }
            
            public int FrameId {
                get { return ((int)(this[this.tableFrame.FrameIdColumn])); }
                set { this[this.tableFrame.FrameIdColumn] = value; }
            }
            
            public int GeofenceId {
                get { return ((int)(this[this.tableFrame.GeofenceIdColumn])); }
                set { this[this.tableFrame.GeofenceIdColumn] = value; }
            }
            
            public byte ShapeType {
                get { return ((byte)(this[this.tableFrame.ShapeTypeColumn])); }
                set { this[this.tableFrame.ShapeTypeColumn] = value; }
            }
            
            public double X1 {
                get { return ((double)(this[this.tableFrame.X1Column])); }
                set { this[this.tableFrame.X1Column] = value; }
            }
            
            public double Y1 {
                get { return ((double)(this[this.tableFrame.Y1Column])); }
                set { this[this.tableFrame.Y1Column] = value; }
            }
            
            public double X2 {
                get { return ((double)(this[this.tableFrame.X2Column])); }
                set { this[this.tableFrame.X2Column] = value; }
            }
            
            public double Y2 {
                get { return ((double)(this[this.tableFrame.Y2Column])); }
                set { this[this.tableFrame.Y2Column] = value; }
            }
        }
        
        public partial class GsmRow : global::System.Data.DataRow {
            
            private GsmDataTable tableGsm;
            
            internal GsmRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGsm = ((GsmDataTable)(this.Table));
            }
            
            public int GsmId {
                get { return ((int)(this[this.tableGsm.GsmIdColumn])); }
                set { this[this.tableGsm.GsmIdColumn] = value; }
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableGsm.ProfileIdColumn])); }
                set { this[this.tableGsm.ProfileIdColumn] = value; }
            }
            
            public ushort Min {
                get { return ((ushort)(this[this.tableGsm.MinColumn])); }
                set { this[this.tableGsm.MinColumn] = value; }
            }
            
            public ushort Max {
                get { return ((ushort)(this[this.tableGsm.MaxColumn])); }
                set { this[this.tableGsm.MaxColumn] = value; }
            }
            
            public string PhoneNumber {
                get { return ((string)(this[this.tableGsm.PhoneNumberColumn])); }
                set { this[this.tableGsm.PhoneNumberColumn] = value; }
            }
        }
        
        public partial class GprsRow : global::System.Data.DataRow {
            
            private GprsDataTable tableGprs;
            
            internal GprsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGprs = ((GprsDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableGprs.ProfileIdColumn])); }
                set { this[this.tableGprs.ProfileIdColumn] = value; }
            }
            
            public bool Enable {
                get { return ((bool)(this[this.tableGprs.EnableColumn])); }
                set { this[this.tableGprs.EnableColumn] = value; }
            }
            
            public string Apn {
                get { return ((string)(this[this.tableGprs.ApnColumn])); }
                set { this[this.tableGprs.ApnColumn] = value; }
            }
            
            public string UserName {
                get { return ((string)(this[this.tableGprs.UserNameColumn])); }
                set { this[this.tableGprs.UserNameColumn] = value; }
            }
            
            public string Password {
                get { return ((string)(this[this.tableGprs.PasswordColumn])); }
                set { this[this.tableGprs.PasswordColumn] = value; }
            }
            
            public string Ip {
                get { return ((string)(this[this.tableGprs.IpColumn])); }
                set { this[this.tableGprs.IpColumn] = value; }
            }
            
            public ushort Port {
                get { return ((ushort)(this[this.tableGprs.PortColumn])); }
                set { this[this.tableGprs.PortColumn] = value; }
            }
        }
        
        public partial class SmsRow : global::System.Data.DataRow {
            
            private SmsDataTable tableSms;
            
            internal SmsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSms = ((SmsDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableSms.ProfileIdColumn])); }
                set { this[this.tableSms.ProfileIdColumn] = value; }
            }
            
            public bool Enable {
                get { return ((bool)(this[this.tableSms.EnableColumn])); }
                set { this[this.tableSms.EnableColumn] = value; }
            }
            
            public int Timeout {
                get { return ((int)(this[this.tableSms.TimeoutColumn])); }
                set { this[this.tableSms.TimeoutColumn] = value; }
            }
            
            public string Login {
                get { return ((string)(this[this.tableSms.LoginColumn])); }
                set { this[this.tableSms.LoginColumn] = value; }
            }
            
            public string Password {
                get { return ((string)(this[this.tableSms.PasswordColumn])); }
                set { this[this.tableSms.PasswordColumn] = value; }
            }
        }
        
        public partial class SecurenumRow : global::System.Data.DataRow {
            
            private SecurenumDataTable tableSecurenum;
            
            internal SecurenumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSecurenum = ((SecurenumDataTable)(this.Table));
            }
            
            public int ServerNumId {
                get { return ((int)(this[this.tableSecurenum.ServerNumIdColumn])); }
                set { this[this.tableSecurenum.ServerNumIdColumn] = value; }
            }
            
            public short Num {
                get { return ((short)(this[this.tableSecurenum.NumColumn])); }
                set { this[this.tableSecurenum.NumColumn] = value; }
            }
            
            public string SecureNum {
                get { return ((string)(this[this.tableSecurenum.SecureNumColumn])); }
                set { this[this.tableSecurenum.SecureNumColumn] = value; }
            }
        }
        
        public partial class OperatorRow : global::System.Data.DataRow {
            
            private OperatorDataTable tableOperator;
            
            internal OperatorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOperator = ((OperatorDataTable)(this.Table));
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableOperator.OperatorIdColumn])); }
                set { this[this.tableOperator.OperatorIdColumn] = value; }
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableOperator.ProfileIdColumn])); }
                set { this[this.tableOperator.ProfileIdColumn] = value; }
            }
            
            public uint SendPeriod {
                get { return ((uint)(this[this.tableOperator.SendPeriodColumn])); }
                set { this[this.tableOperator.SendPeriodColumn] = value; }
            }
            
            public uint TimeStep {
                get { return ((uint)(this[this.tableOperator.TimeStepColumn])); }
                set { this[this.tableOperator.TimeStepColumn] = value; }
            }
        }
        
        public partial class OperatorCodeRow : global::System.Data.DataRow {
            
            private OperatorCodeDataTable tableOperatorCode;
            
            internal OperatorCodeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOperatorCode = ((OperatorCodeDataTable)(this.Table));
            }
            
            public int OperatorCodeId {
                get { return ((int)(this[this.tableOperatorCode.OperatorCodeIdColumn])); }
                set { this[this.tableOperatorCode.OperatorCodeIdColumn] = value; }
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableOperatorCode.OperatorIdColumn])); }
                set { this[this.tableOperatorCode.OperatorIdColumn] = value; }
            }
            
            public uint Code {
                get { return ((uint)(this[this.tableOperatorCode.CodeColumn])); }
                set { this[this.tableOperatorCode.CodeColumn] = value; }
            }
        }
        
        public partial class AccelerometerRow : global::System.Data.DataRow {
            
            private AccelerometerDataTable tableAccelerometer;
            
            internal AccelerometerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAccelerometer = ((AccelerometerDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableAccelerometer.ProfileIdColumn])); }
                set { this[this.tableAccelerometer.ProfileIdColumn] = value; }
            }
            
            public bool Enable {
                get { return ((bool)(this[this.tableAccelerometer.EnableColumn])); }
                set { this[this.tableAccelerometer.EnableColumn] = value; }
            }
            
            public int LevelX {
                get { return ((int)(this[this.tableAccelerometer.LevelXColumn])); }
                set { this[this.tableAccelerometer.LevelXColumn] = value; }
            }
            
            public int LevelY {
                get { return ((int)(this[this.tableAccelerometer.LevelYColumn])); }
                set { this[this.tableAccelerometer.LevelYColumn] = value; }
            }
            
            public int LevelZ {
                get { return ((int)(this[this.tableAccelerometer.LevelZColumn])); }
                set { this[this.tableAccelerometer.LevelZColumn] = value; }
            }
            
            public int Par1 {
                get { return ((int)(this[this.tableAccelerometer.Par1Column])); }
                set { this[this.tableAccelerometer.Par1Column] = value; }
            }
            
            public int Par2 {
                get { return ((int)(this[this.tableAccelerometer.Par2Column])); }
                set { this[this.tableAccelerometer.Par2Column] = value; }
            }
        }
        
        public partial class IORow : global::System.Data.DataRow {
            
            private IODataTable tableIO;
            
            internal IORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIO = ((IODataTable)(this.Table));
            }
            
            public int IOId {
                get { return ((int)(this[this.tableIO.IOIdColumn])); }
                set { this[this.tableIO.IOIdColumn] = value; }
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableIO.ProfileIdColumn])); }
                set { this[this.tableIO.ProfileIdColumn] = value; }
            }
            
            public byte Enable {
                get { return ((byte)(this[this.tableIO.EnableColumn])); }
                set { this[this.tableIO.EnableColumn] = value; }
            }
            
            public byte Priority {
                get { return ((byte)(this[this.tableIO.PriorityColumn])); }
                set { this[this.tableIO.PriorityColumn] = value; }
            }
            
            public int HighLevel {
                get { return ((int)(this[this.tableIO.HighLevelColumn])); }
                set { this[this.tableIO.HighLevelColumn] = value; }
            }
            
            public int LowLevel {
                get { return ((int)(this[this.tableIO.LowLevelColumn])); }
                set { this[this.tableIO.LowLevelColumn] = value; }
            }
            
            public byte Operand {
                get { return ((byte)(this[this.tableIO.OperandColumn])); }
                set { this[this.tableIO.OperandColumn] = value; }
            }
            
            public int AvgCounter {
                get { return ((int)(this[this.tableIO.AvgCounterColumn])); }
                set { this[this.tableIO.AvgCounterColumn] = value; }
            }
        }
        
        public partial class ServerNumRow : global::System.Data.DataRow {
            
            private ServerNumDataTable tableServerNum;
            
            internal ServerNumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableServerNum = ((ServerNumDataTable)(this.Table));
            }
            
            public int ServerNumId {
                get { return ((int)(this[this.tableServerNum.ServerNumIdColumn])); }
                set { this[this.tableServerNum.ServerNumIdColumn] = value; }
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableServerNum.ProfileIdColumn])); }
                set { this[this.tableServerNum.ProfileIdColumn] = value; }
            }
            
            public string ServerPhoneNum {
                get { return ((string)(this[this.tableServerNum.ServerPhoneNumColumn])); }
                set { this[this.tableServerNum.ServerPhoneNumColumn] = value; }
            }
        }
        
        public partial class CANConfigRow : global::System.Data.DataRow {
            
            private CANConfigDataTable tableCANConfig;
            
            internal CANConfigRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCANConfig = ((CANConfigDataTable)(this.Table));
            }
            
            public int CANConfigId {
                get { return ((int)(this[this.tableCANConfig.CANConfigIdColumn])); }
                set { this[this.tableCANConfig.CANConfigIdColumn] = value; }
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableCANConfig.ProfileIdColumn])); }
                set { this[this.tableCANConfig.ProfileIdColumn] = value; }
            }
            
            public byte ID_type {
                get { return ((byte)(this[this.tableCANConfig.ID_typeColumn])); }
                set { this[this.tableCANConfig.ID_typeColumn] = value; }
            }
            
            public byte Output_Data_Mask {
                get { return ((byte)(this[this.tableCANConfig.Output_Data_MaskColumn])); }
                set { this[this.tableCANConfig.Output_Data_MaskColumn] = value; }
            }
            
            public uint CAN_ID {
                get { return ((uint)(this[this.tableCANConfig.CAN_IDColumn])); }
                set { this[this.tableCANConfig.CAN_IDColumn] = value; }
            }
            
            public uint Mask_ID {
                get { return ((uint)(this[this.tableCANConfig.Mask_IDColumn])); }
                set { this[this.tableCANConfig.Mask_IDColumn] = value; }
            }
        }
        
        public partial class SendWeekDayRow : global::System.Data.DataRow {
            
            private SendWeekDayDataTable tableSendWeekDay;
            
            internal SendWeekDayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSendWeekDay = ((SendWeekDayDataTable)(this.Table));
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableSendWeekDay.OperatorIdColumn])); }
                set { this[this.tableSendWeekDay.OperatorIdColumn] = value; }
            }
            
            public byte SendWDay {
                get { return ((byte)(this[this.tableSendWeekDay.SendWDayColumn])); }
                set { this[this.tableSendWeekDay.SendWDayColumn] = value; }
            }
        }
        
        public partial class SendDayTimeRow : global::System.Data.DataRow {
            
            private SendDayTimeDataTable tableSendDayTime;
            
            internal SendDayTimeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSendDayTime = ((SendDayTimeDataTable)(this.Table));
            }
            
            public int SendDayTimeId {
                get { return ((int)(this[this.tableSendDayTime.SendDayTimeIdColumn])); }
                set { this[this.tableSendDayTime.SendDayTimeIdColumn] = value; }
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableSendDayTime.OperatorIdColumn])); }
                set { this[this.tableSendDayTime.OperatorIdColumn] = value; }
            }
            
            public byte SendDTime {
                get { return ((byte)(this[this.tableSendDayTime.SendDTimeColumn])); }
                set { this[this.tableSendDayTime.SendDTimeColumn] = value; }
            }
        }
        
        public partial class SmsWeekDayRow : global::System.Data.DataRow {
            
            private SmsWeekDayDataTable tableSmsWeekDay;
            
            internal SmsWeekDayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSmsWeekDay = ((SmsWeekDayDataTable)(this.Table));
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableSmsWeekDay.OperatorIdColumn])); }
                set { this[this.tableSmsWeekDay.OperatorIdColumn] = value; }
            }
            
            public byte SmsWDay {
                get { return ((byte)(this[this.tableSmsWeekDay.SmsWDayColumn])); }
                set { this[this.tableSmsWeekDay.SmsWDayColumn] = value; }
            }
        }
        
        public partial class SmsDayTimeRow : global::System.Data.DataRow {
            
            private SmsDayTimeDataTable tableSmsDayTime;
            
            internal SmsDayTimeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSmsDayTime = ((SmsDayTimeDataTable)(this.Table));
            }
            
            public int SmsDayTimeId {
                get { return ((int)(this[this.tableSmsDayTime.SmsDayTimeIdColumn])); }
                set { this[this.tableSmsDayTime.SmsDayTimeIdColumn] = value; }
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableSmsDayTime.OperatorIdColumn])); }
                set { this[this.tableSmsDayTime.OperatorIdColumn] = value; }
            }
            
            public byte SmsDTime {
                get { return ((byte)(this[this.tableSmsDayTime.SmsDTimeColumn])); }
                set { this[this.tableSmsDayTime.SmsDTimeColumn] = value; }
            }
        }
        
        public partial class SendDayTimeUnusedRow : global::System.Data.DataRow {
            
            private SendDayTimeUnusedDataTable tableSendDayTimeUnused;
            
            internal SendDayTimeUnusedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSendDayTimeUnused = ((SendDayTimeUnusedDataTable)(this.Table));
            }
            
            public int SendDayTimeUnusedId {
                get { return ((int)(this[this.tableSendDayTimeUnused.SendDayTimeUnusedIdColumn])); }
                set { this[this.tableSendDayTimeUnused.SendDayTimeUnusedIdColumn] = value; }
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableSendDayTimeUnused.OperatorIdColumn])); }
                set { this[this.tableSendDayTimeUnused.OperatorIdColumn] = value; }
            }
            
            public byte SendDTimeUnused {
                get { return ((byte)(this[this.tableSendDayTimeUnused.SendDTimeUnusedColumn])); }
                set { this[this.tableSendDayTimeUnused.SendDTimeUnusedColumn] = value; }
            }
        }
        
        public partial class SmsDayTimeUnusedRow : global::System.Data.DataRow {
            
            private SmsDayTimeUnusedDataTable tableSmsDayTimeUnused;
            
            internal SmsDayTimeUnusedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSmsDayTimeUnused = ((SmsDayTimeUnusedDataTable)(this.Table));
            }
            
            public int SmsDayTimeUnusedId {
                get { return ((int)(this[this.tableSmsDayTimeUnused.SmsDayTimeUnusedIdColumn])); }
                set { this[this.tableSmsDayTimeUnused.SmsDayTimeUnusedIdColumn] = value; }
            }
            
            public int OperatorId {
                get { return ((int)(this[this.tableSmsDayTimeUnused.OperatorIdColumn])); }
                set { this[this.tableSmsDayTimeUnused.OperatorIdColumn] = value; }
            }
            
            public byte SmsDTimeUnused {
                get { return ((byte)(this[this.tableSmsDayTimeUnused.SmsDTimeUnusedColumn])); }
                set { this[this.tableSmsDayTimeUnused.SmsDTimeUnusedColumn] = value; }
            }
        }
        
        public partial class GeofenceFrame_HlpRow : global::System.Data.DataRow {
            
            private GeofenceFrame_HlpDataTable tableGeofenceFrame_Hlp;
            
            internal GeofenceFrame_HlpRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGeofenceFrame_Hlp = ((GeofenceFrame_HlpDataTable)(this.Table));
            }
            
            public int FrameId {
                get { return ((int)(this[this.tableGeofenceFrame_Hlp.FrameIdColumn])); }
                set { this[this.tableGeofenceFrame_Hlp.FrameIdColumn] = value; }
            }
            
            public byte EnterEvent {
                get { return ((byte)(this[this.tableGeofenceFrame_Hlp.EnterEventColumn])); }
                set { this[this.tableGeofenceFrame_Hlp.EnterEventColumn] = value; }
            }
            
            public byte ExitEvent {
                get { return ((byte)(this[this.tableGeofenceFrame_Hlp.ExitEventColumn])); }
                set { this[this.tableGeofenceFrame_Hlp.ExitEventColumn] = value; }
            }
        }
        
        public partial class SMovementRow : global::System.Data.DataRow {
            
            private SMovementDataTable tableSMovement;
            
            internal SMovementRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSMovement = ((SMovementDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableSMovement.ProfileIdColumn])); }
                set { this[this.tableSMovement.ProfileIdColumn] = value; }
            }
            
            public byte Movement {
                get { return ((byte)(this[this.tableSMovement.MovementColumn])); }
                set { this[this.tableSMovement.MovementColumn] = value; }
            }
        }
        
        public partial class SIgnitionRow : global::System.Data.DataRow {
            
            private SIgnitionDataTable tableSIgnition;
            
            internal SIgnitionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSIgnition = ((SIgnitionDataTable)(this.Table));
            }
            
            public short ProfileId {
                get { return ((short)(this[this.tableSIgnition.ProfileIdColumn])); }
                set { this[this.tableSIgnition.ProfileIdColumn] = value; }
            }
            
            public byte Ignition {
                get { return ((byte)(this[this.tableSIgnition.IgnitionColumn])); }
                set { this[this.tableSIgnition.IgnitionColumn] = value; }
            }
        }
    }
}

#pragma warning restore 1591
