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
    }
}

#pragma warning restore 1591
